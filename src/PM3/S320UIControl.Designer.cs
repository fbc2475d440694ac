namespace PM3
{
    public partial class S320UIControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        protected System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Label labelSetup;
        protected System.Windows.Forms.ComboBox comboBoxSetup;
        protected System.Windows.Forms.Button buttonSetup;
        protected System.Windows.Forms.Panel panelStatus;
        protected System.Windows.Forms.Label labelStatus;
        protected CustomControls.PropertiesControlView propertiesControlView1;
        protected System.Windows.Forms.Label labelRecipient;
        protected System.Windows.Forms.ComboBox comboBoxRecipientSMS;
        protected System.Windows.Forms.Label labelMessage;
        protected System.Windows.Forms.ComboBox comboBoxSendSMS;
        protected System.Windows.Forms.Button buttonSendSMS;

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
            this.labelSetup = new System.Windows.Forms.Label();
            this.comboBoxSetup = new System.Windows.Forms.ComboBox();
            this.buttonSetup = new System.Windows.Forms.Button();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.labelStatus = new System.Windows.Forms.Label();
            this.propertiesControlView1 = new CustomControls.PropertiesControlView();
            this.labelRecipient = new System.Windows.Forms.Label();
            this.comboBoxRecipientSMS = new System.Windows.Forms.ComboBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.comboBoxSendSMS = new System.Windows.Forms.ComboBox();
            this.buttonSendSMS = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelStatus.SuspendLayout();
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
            this.labelTitle.Text = "S320 - UI";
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
            this.panel2.Controls.Add(this.labelSetup);
            this.panel2.Controls.Add(this.comboBoxSetup);
            this.panel2.Controls.Add(this.buttonSetup);
            this.panel2.Controls.Add(this.panelStatus);
            this.panel2.Controls.Add(this.propertiesControlView1);
            this.panel2.Controls.Add(this.labelRecipient);
            this.panel2.Controls.Add(this.comboBoxRecipientSMS);
            this.panel2.Controls.Add(this.labelMessage);
            this.panel2.Controls.Add(this.comboBoxSendSMS);
            this.panel2.Controls.Add(this.buttonSendSMS);
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 469);
            this.panel2.TabIndex = 122;
            // 
            // labelSetup
            // 
            this.labelSetup.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelSetup.Location = new System.Drawing.Point(47, 11);
            this.labelSetup.Name = "labelSetup";
            this.labelSetup.Size = new System.Drawing.Size(45, 20);
            this.labelSetup.TabIndex = 10;
            this.labelSetup.Text = "Mode:";
            // 
            // comboBoxSetup
            // 
            this.comboBoxSetup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSetup.Font = new System.Drawing.Font("Verdana", 8F);
            this.comboBoxSetup.Items.AddRange(new object[] {
            "GSM - Direct (Base)",
            "GSM - Direct (Rover)",
            "GSM - Idle",
            "GSM - Link",
            "GSM - NTRIP Server",
            "GSM - NTRIP Client",
            "UHF Radio",
            "UHF Radio + Bluetooth"});
            this.comboBoxSetup.Location = new System.Drawing.Point(96, 8);
            this.comboBoxSetup.Name = "comboBoxSetup";
            this.comboBoxSetup.Size = new System.Drawing.Size(180, 21);
            this.comboBoxSetup.TabIndex = 1;
            // 
            // buttonSetup
            // 
            this.buttonSetup.Font = new System.Drawing.Font("Verdana", 8F);
            this.buttonSetup.Location = new System.Drawing.Point(284, 7);
            this.buttonSetup.Name = "buttonSetup";
            this.buttonSetup.Size = new System.Drawing.Size(86, 23);
            this.buttonSetup.TabIndex = 2;
            this.buttonSetup.Text = "Setup";
            this.buttonSetup.UseVisualStyleBackColor = true;
            // 
            // panelStatus
            // 
            this.panelStatus.BackColor = System.Drawing.Color.Cornsilk;
            this.panelStatus.Controls.Add(this.labelStatus);
            this.panelStatus.Location = new System.Drawing.Point(378, 7);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(281, 23);
            this.panelStatus.TabIndex = 11;
            this.panelStatus.Visible = false;
            // 
            // labelStatus
            // 
            this.labelStatus.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelStatus.Location = new System.Drawing.Point(4, 4);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(273, 16);
            this.labelStatus.TabIndex = 0;
            // 
            // propertiesControlView1
            // 
            this.propertiesControlView1.button1_Text = "Browse";
            this.propertiesControlView1.button1_Visible = false;
            this.propertiesControlView1.comboBox1_DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.propertiesControlView1.comboBox1_Text = "";
            this.propertiesControlView1.comboBox1_Visible = false;
            this.propertiesControlView1.label1_Text = "Title";
            this.propertiesControlView1.label1_Visible = false;
            this.propertiesControlView1.ListViewFont = new System.Drawing.Font("Tahoma", 9F);
            this.propertiesControlView1.Location = new System.Drawing.Point(47, 38);
            this.propertiesControlView1.Name = "propertiesControlView1";
            this.propertiesControlView1.Size = new System.Drawing.Size(612, 340);
            this.propertiesControlView1.TabIndex = 3;
            this.propertiesControlView1.textBox1_Text = "";
            this.propertiesControlView1.textBox1_Visible = false;
            // 
            // labelRecipient
            // 
            this.labelRecipient.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelRecipient.Location = new System.Drawing.Point(47, 391);
            this.labelRecipient.Name = "labelRecipient";
            this.labelRecipient.Size = new System.Drawing.Size(70, 20);
            this.labelRecipient.TabIndex = 12;
            this.labelRecipient.Text = "Recipient:";
            // 
            // comboBoxRecipientSMS
            // 
            this.comboBoxRecipientSMS.Font = new System.Drawing.Font("Verdana", 8F);
            this.comboBoxRecipientSMS.Location = new System.Drawing.Point(120, 388);
            this.comboBoxRecipientSMS.Name = "comboBoxRecipientSMS";
            this.comboBoxRecipientSMS.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRecipientSMS.TabIndex = 4;
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelMessage.Location = new System.Drawing.Point(47, 420);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(70, 20);
            this.labelMessage.TabIndex = 13;
            this.labelMessage.Text = "Message:";
            // 
            // comboBoxSendSMS
            // 
            this.comboBoxSendSMS.Font = new System.Drawing.Font("Verdana", 8F);
            this.comboBoxSendSMS.Location = new System.Drawing.Point(120, 417);
            this.comboBoxSendSMS.Name = "comboBoxSendSMS";
            this.comboBoxSendSMS.Size = new System.Drawing.Size(445, 21);
            this.comboBoxSendSMS.TabIndex = 5;
            // 
            // buttonSendSMS
            // 
            this.buttonSendSMS.Font = new System.Drawing.Font("Verdana", 8F);
            this.buttonSendSMS.Location = new System.Drawing.Point(573, 416);
            this.buttonSendSMS.Name = "buttonSendSMS";
            this.buttonSendSMS.Size = new System.Drawing.Size(86, 23);
            this.buttonSendSMS.TabIndex = 6;
            this.buttonSendSMS.Text = "Send SMS";
            this.buttonSendSMS.UseVisualStyleBackColor = true;
            // 
            // S320UIControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "S320UIControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.panel1.ResumeLayout(false);
            this.panelStatus.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
