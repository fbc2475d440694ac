namespace PM3
{
    partial class AboutControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBoxHemisphereLogo = new System.Windows.Forms.PictureBox();
            this.pictureBoxPocketMaxBean = new System.Windows.Forms.PictureBox();
            this.labelPocketMaxVersionInfo = new System.Windows.Forms.Label();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.labelReceiverEngine = new System.Windows.Forms.Label();
            this.textBoxReceiverEngine = new System.Windows.Forms.TextBox();
            this.labelSysver = new System.Windows.Forms.Label();
            this.textBoxSysver = new System.Windows.Forms.TextBox();
            this.labelApplication1 = new System.Windows.Forms.Label();
            this.textBoxApplication1 = new System.Windows.Forms.TextBox();
            this.labelApplication2 = new System.Windows.Forms.Label();
            this.textBoxApplication2 = new System.Windows.Forms.TextBox();
            this.labelDeviceVersion = new System.Windows.Forms.Label();
            this.textBoxControlSoftware = new System.Windows.Forms.TextBox();
            this.labelDSPVersion = new System.Windows.Forms.Label();
            this.textBoxDSPVersion = new System.Windows.Forms.TextBox();
            this.labelBeaconEngine = new System.Windows.Forms.Label();
            this.textBoxBeaconEngine = new System.Windows.Forms.TextBox();
            this.labelRxSubscriptions = new System.Windows.Forms.Label();
            this.textBoxRxSubscriptions = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHemisphereLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPocketMaxBean)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Cornsilk;
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 25);
            this.panel1.TabIndex = 121;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "About";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackColor = System.Drawing.Color.Cornsilk;
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttonClose.Location = new System.Drawing.Point(676, 2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(21, 20);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "X";
            this.buttonClose.UseVisualStyleBackColor = false;
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.pictureBoxHemisphereLogo);
            this.panel2.Controls.Add(this.pictureBoxPocketMaxBean);
            this.panel2.Controls.Add(this.labelPocketMaxVersionInfo);
            this.panel2.Controls.Add(this.labelSerialNumber);
            this.panel2.Controls.Add(this.textBoxSerialNumber);
            this.panel2.Controls.Add(this.labelReceiverEngine);
            this.panel2.Controls.Add(this.textBoxReceiverEngine);
            this.panel2.Controls.Add(this.labelSysver);
            this.panel2.Controls.Add(this.textBoxSysver);
            this.panel2.Controls.Add(this.labelApplication1);
            this.panel2.Controls.Add(this.textBoxApplication1);
            this.panel2.Controls.Add(this.labelApplication2);
            this.panel2.Controls.Add(this.textBoxApplication2);
            this.panel2.Controls.Add(this.labelDeviceVersion);
            this.panel2.Controls.Add(this.textBoxControlSoftware);
            this.panel2.Controls.Add(this.labelDSPVersion);
            this.panel2.Controls.Add(this.textBoxDSPVersion);
            this.panel2.Controls.Add(this.labelBeaconEngine);
            this.panel2.Controls.Add(this.textBoxBeaconEngine);
            this.panel2.Controls.Add(this.labelRxSubscriptions);
            this.panel2.Controls.Add(this.textBoxRxSubscriptions);
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 469);
            this.panel2.TabIndex = 122;
            // 
            // pictureBoxHemisphereLogo
            // 
            this.pictureBoxHemisphereLogo.Location = new System.Drawing.Point(40, 10);
            this.pictureBoxHemisphereLogo.Name = "pictureBoxHemisphereLogo";
            this.pictureBoxHemisphereLogo.Size = new System.Drawing.Size(200, 80);
            this.pictureBoxHemisphereLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxHemisphereLogo.TabIndex = 1;
            this.pictureBoxHemisphereLogo.TabStop = false;
            // 
            // pictureBoxPocketMaxBean
            // 
            this.pictureBoxPocketMaxBean.Location = new System.Drawing.Point(460, 10);
            this.pictureBoxPocketMaxBean.Name = "pictureBoxPocketMaxBean";
            this.pictureBoxPocketMaxBean.Size = new System.Drawing.Size(200, 80);
            this.pictureBoxPocketMaxBean.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPocketMaxBean.TabIndex = 2;
            this.pictureBoxPocketMaxBean.TabStop = false;
            // 
            // labelPocketMaxVersionInfo
            // 
            this.labelPocketMaxVersionInfo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.labelPocketMaxVersionInfo.Location = new System.Drawing.Point(40, 98);
            this.labelPocketMaxVersionInfo.Name = "labelPocketMaxVersionInfo";
            this.labelPocketMaxVersionInfo.Size = new System.Drawing.Size(620, 20);
            this.labelPocketMaxVersionInfo.TabIndex = 3;
            this.labelPocketMaxVersionInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelSerialNumber.Location = new System.Drawing.Point(110, 132);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Size = new System.Drawing.Size(180, 20);
            this.labelSerialNumber.TabIndex = 4;
            this.labelSerialNumber.Text = "Serial Number:";
            this.labelSerialNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxSerialNumber
            // 
            this.textBoxSerialNumber.BackColor = System.Drawing.Color.White;
            this.textBoxSerialNumber.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxSerialNumber.Location = new System.Drawing.Point(295, 130);
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.ReadOnly = true;
            this.textBoxSerialNumber.Size = new System.Drawing.Size(300, 20);
            this.textBoxSerialNumber.TabIndex = 5;
            // 
            // labelReceiverEngine
            // 
            this.labelReceiverEngine.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelReceiverEngine.Location = new System.Drawing.Point(110, 158);
            this.labelReceiverEngine.Name = "labelReceiverEngine";
            this.labelReceiverEngine.Size = new System.Drawing.Size(180, 20);
            this.labelReceiverEngine.TabIndex = 6;
            this.labelReceiverEngine.Text = "Receiver Engine:";
            this.labelReceiverEngine.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxReceiverEngine
            // 
            this.textBoxReceiverEngine.BackColor = System.Drawing.Color.White;
            this.textBoxReceiverEngine.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxReceiverEngine.Location = new System.Drawing.Point(295, 156);
            this.textBoxReceiverEngine.Name = "textBoxReceiverEngine";
            this.textBoxReceiverEngine.ReadOnly = true;
            this.textBoxReceiverEngine.Size = new System.Drawing.Size(300, 20);
            this.textBoxReceiverEngine.TabIndex = 7;
            // 
            // labelSysver
            // 
            this.labelSysver.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelSysver.Location = new System.Drawing.Point(110, 184);
            this.labelSysver.Name = "labelSysver";
            this.labelSysver.Size = new System.Drawing.Size(180, 20);
            this.labelSysver.TabIndex = 8;
            this.labelSysver.Text = "System Version:";
            this.labelSysver.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxSysver
            // 
            this.textBoxSysver.BackColor = System.Drawing.Color.White;
            this.textBoxSysver.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxSysver.Location = new System.Drawing.Point(295, 182);
            this.textBoxSysver.Name = "textBoxSysver";
            this.textBoxSysver.ReadOnly = true;
            this.textBoxSysver.Size = new System.Drawing.Size(300, 20);
            this.textBoxSysver.TabIndex = 9;
            // 
            // labelApplication1
            // 
            this.labelApplication1.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelApplication1.Location = new System.Drawing.Point(110, 210);
            this.labelApplication1.Name = "labelApplication1";
            this.labelApplication1.Size = new System.Drawing.Size(180, 20);
            this.labelApplication1.TabIndex = 10;
            this.labelApplication1.Text = "Application 1:";
            this.labelApplication1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxApplication1
            // 
            this.textBoxApplication1.BackColor = System.Drawing.Color.White;
            this.textBoxApplication1.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxApplication1.Location = new System.Drawing.Point(295, 208);
            this.textBoxApplication1.Name = "textBoxApplication1";
            this.textBoxApplication1.ReadOnly = true;
            this.textBoxApplication1.Size = new System.Drawing.Size(300, 20);
            this.textBoxApplication1.TabIndex = 11;
            // 
            // labelApplication2
            // 
            this.labelApplication2.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelApplication2.Location = new System.Drawing.Point(110, 236);
            this.labelApplication2.Name = "labelApplication2";
            this.labelApplication2.Size = new System.Drawing.Size(180, 20);
            this.labelApplication2.TabIndex = 12;
            this.labelApplication2.Text = "Application 2:";
            this.labelApplication2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxApplication2
            // 
            this.textBoxApplication2.BackColor = System.Drawing.Color.White;
            this.textBoxApplication2.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxApplication2.Location = new System.Drawing.Point(295, 234);
            this.textBoxApplication2.Name = "textBoxApplication2";
            this.textBoxApplication2.ReadOnly = true;
            this.textBoxApplication2.Size = new System.Drawing.Size(300, 20);
            this.textBoxApplication2.TabIndex = 13;
            // 
            // labelDeviceVersion
            // 
            this.labelDeviceVersion.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelDeviceVersion.Location = new System.Drawing.Point(110, 262);
            this.labelDeviceVersion.Name = "labelDeviceVersion";
            this.labelDeviceVersion.Size = new System.Drawing.Size(180, 20);
            this.labelDeviceVersion.TabIndex = 14;
            this.labelDeviceVersion.Text = "Control Software:";
            this.labelDeviceVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxControlSoftware
            // 
            this.textBoxControlSoftware.BackColor = System.Drawing.Color.White;
            this.textBoxControlSoftware.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxControlSoftware.Location = new System.Drawing.Point(295, 260);
            this.textBoxControlSoftware.Name = "textBoxControlSoftware";
            this.textBoxControlSoftware.ReadOnly = true;
            this.textBoxControlSoftware.Size = new System.Drawing.Size(300, 20);
            this.textBoxControlSoftware.TabIndex = 15;
            // 
            // labelDSPVersion
            // 
            this.labelDSPVersion.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelDSPVersion.Location = new System.Drawing.Point(110, 288);
            this.labelDSPVersion.Name = "labelDSPVersion";
            this.labelDSPVersion.Size = new System.Drawing.Size(180, 20);
            this.labelDSPVersion.TabIndex = 16;
            this.labelDSPVersion.Text = "DSP Version:";
            this.labelDSPVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxDSPVersion
            // 
            this.textBoxDSPVersion.BackColor = System.Drawing.Color.White;
            this.textBoxDSPVersion.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxDSPVersion.Location = new System.Drawing.Point(295, 286);
            this.textBoxDSPVersion.Name = "textBoxDSPVersion";
            this.textBoxDSPVersion.ReadOnly = true;
            this.textBoxDSPVersion.Size = new System.Drawing.Size(300, 20);
            this.textBoxDSPVersion.TabIndex = 17;
            // 
            // labelBeaconEngine
            // 
            this.labelBeaconEngine.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelBeaconEngine.Location = new System.Drawing.Point(110, 314);
            this.labelBeaconEngine.Name = "labelBeaconEngine";
            this.labelBeaconEngine.Size = new System.Drawing.Size(180, 20);
            this.labelBeaconEngine.TabIndex = 18;
            this.labelBeaconEngine.Text = "Beacon Engine:";
            this.labelBeaconEngine.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxBeaconEngine
            // 
            this.textBoxBeaconEngine.BackColor = System.Drawing.Color.White;
            this.textBoxBeaconEngine.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxBeaconEngine.Location = new System.Drawing.Point(295, 312);
            this.textBoxBeaconEngine.Name = "textBoxBeaconEngine";
            this.textBoxBeaconEngine.ReadOnly = true;
            this.textBoxBeaconEngine.Size = new System.Drawing.Size(300, 20);
            this.textBoxBeaconEngine.TabIndex = 19;
            // 
            // labelRxSubscriptions
            // 
            this.labelRxSubscriptions.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelRxSubscriptions.Location = new System.Drawing.Point(110, 340);
            this.labelRxSubscriptions.Name = "labelRxSubscriptions";
            this.labelRxSubscriptions.Size = new System.Drawing.Size(180, 20);
            this.labelRxSubscriptions.TabIndex = 20;
            this.labelRxSubscriptions.Text = "Subscriptions:";
            this.labelRxSubscriptions.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxRxSubscriptions
            // 
            this.textBoxRxSubscriptions.BackColor = System.Drawing.Color.White;
            this.textBoxRxSubscriptions.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxRxSubscriptions.Location = new System.Drawing.Point(295, 338);
            this.textBoxRxSubscriptions.Multiline = true;
            this.textBoxRxSubscriptions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxRxSubscriptions.Name = "textBoxRxSubscriptions";
            this.textBoxRxSubscriptions.ReadOnly = true;
            this.textBoxRxSubscriptions.Size = new System.Drawing.Size(300, 96);
            this.textBoxRxSubscriptions.TabIndex = 21;
            // 
            // AboutControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "AboutControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHemisphereLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPocketMaxBean)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.PictureBox pictureBoxHemisphereLogo;
        protected System.Windows.Forms.PictureBox pictureBoxPocketMaxBean;
        protected System.Windows.Forms.Label labelPocketMaxVersionInfo;
        private System.Windows.Forms.Label labelSerialNumber;
        protected System.Windows.Forms.TextBox textBoxSerialNumber;
        private System.Windows.Forms.Label labelReceiverEngine;
        protected System.Windows.Forms.TextBox textBoxReceiverEngine;
        private System.Windows.Forms.Label labelSysver;
        protected System.Windows.Forms.TextBox textBoxSysver;
        protected System.Windows.Forms.Label labelApplication1;
        protected System.Windows.Forms.TextBox textBoxApplication1;
        protected System.Windows.Forms.Label labelApplication2;
        protected System.Windows.Forms.TextBox textBoxApplication2;
        protected System.Windows.Forms.Label labelDeviceVersion;
        protected System.Windows.Forms.TextBox textBoxControlSoftware;
        protected System.Windows.Forms.Label labelDSPVersion;
        protected System.Windows.Forms.TextBox textBoxDSPVersion;
        protected System.Windows.Forms.Label labelBeaconEngine;
        protected System.Windows.Forms.TextBox textBoxBeaconEngine;
        private System.Windows.Forms.Label labelRxSubscriptions;
        protected System.Windows.Forms.TextBox textBoxRxSubscriptions;
    }
}
