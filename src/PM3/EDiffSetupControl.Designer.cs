namespace PM3
{
    using System;
    
    
    public partial class EDiffSetupControl : System.Windows.Forms.UserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EDiffSetupControl));
            this.labelStatusInformation = new System.Windows.Forms.Label();
            this.pictureBoxeDifLED = new System.Windows.Forms.PictureBox();
            this.labeleDifStatus = new System.Windows.Forms.Label();
            this.buttonSRInitialize = new System.Windows.Forms.Button();
            this.labelSingleRun = new System.Windows.Forms.Label();
            this.buttonMRKCPRecalibrate = new System.Windows.Forms.Button();
            this.buttonMRKCPInitialize = new System.Windows.Forms.Button();
            this.textBoxHgt = new System.Windows.Forms.TextBox();
            this.textBoxLon = new System.Windows.Forms.TextBox();
            this.textBoxLat = new System.Windows.Forms.TextBox();
            this.labelHeight = new System.Windows.Forms.Label();
            this.labelLon = new System.Windows.Forms.Label();
            this.labelLat = new System.Windows.Forms.Label();
            this.labelMultipleRunKnownControlPoint = new System.Windows.Forms.Label();
            this.buttonMRUCPRecalibrate = new System.Windows.Forms.Button();
            this.buttonMRUCPInitialize = new System.Windows.Forms.Button();
            this.labelMultipleRunUnknownControlPoint = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxeDifLED)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelStatusInformation
            // 
            this.labelStatusInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.labelStatusInformation.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelStatusInformation.Location = new System.Drawing.Point(221, 366);
            this.labelStatusInformation.Name = "labelStatusInformation";
            this.labelStatusInformation.Size = new System.Drawing.Size(247, 18);
            this.labelStatusInformation.TabIndex = 0;
            this.labelStatusInformation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBoxeDifLED
            // 
            this.pictureBoxeDifLED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.pictureBoxeDifLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxeDifLED.Image")));
            this.pictureBoxeDifLED.Location = new System.Drawing.Point(302, 344);
            this.pictureBoxeDifLED.Name = "pictureBoxeDifLED";
            this.pictureBoxeDifLED.Size = new System.Drawing.Size(12, 12);
            this.pictureBoxeDifLED.TabIndex = 1;
            this.pictureBoxeDifLED.TabStop = false;
            // 
            // labeleDifStatus
            // 
            this.labeleDifStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.labeleDifStatus.Font = new System.Drawing.Font("Verdana", 9F);
            this.labeleDifStatus.Location = new System.Drawing.Point(218, 342);
            this.labeleDifStatus.Name = "labeleDifStatus";
            this.labeleDifStatus.Size = new System.Drawing.Size(81, 18);
            this.labeleDifStatus.TabIndex = 2;
            this.labeleDifStatus.Text = "eDif Status:";
            // 
            // buttonSRInitialize
            // 
            this.buttonSRInitialize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.buttonSRInitialize.Font = new System.Drawing.Font("Verdana", 9F);
            this.buttonSRInitialize.Location = new System.Drawing.Point(232, 268);
            this.buttonSRInitialize.Name = "buttonSRInitialize";
            this.buttonSRInitialize.Size = new System.Drawing.Size(121, 26);
            this.buttonSRInitialize.TabIndex = 35;
            this.buttonSRInitialize.Text = "Initialize";
            // 
            // labelSingleRun
            // 
            this.labelSingleRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.labelSingleRun.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSingleRun.Location = new System.Drawing.Point(229, 242);
            this.labelSingleRun.Name = "labelSingleRun";
            this.labelSingleRun.Size = new System.Drawing.Size(226, 18);
            this.labelSingleRun.TabIndex = 36;
            this.labelSingleRun.Text = "Single Run";
            // 
            // buttonMRKCPRecalibrate
            // 
            this.buttonMRKCPRecalibrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.buttonMRKCPRecalibrate.Font = new System.Drawing.Font("Verdana", 9F);
            this.buttonMRKCPRecalibrate.Location = new System.Drawing.Point(395, 189);
            this.buttonMRKCPRecalibrate.Name = "buttonMRKCPRecalibrate";
            this.buttonMRKCPRecalibrate.Size = new System.Drawing.Size(121, 26);
            this.buttonMRKCPRecalibrate.TabIndex = 34;
            this.buttonMRKCPRecalibrate.Text = "Recalibrate";
            // 
            // buttonMRKCPInitialize
            // 
            this.buttonMRKCPInitialize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.buttonMRKCPInitialize.Font = new System.Drawing.Font("Verdana", 9F);
            this.buttonMRKCPInitialize.Location = new System.Drawing.Point(395, 153);
            this.buttonMRKCPInitialize.Name = "buttonMRKCPInitialize";
            this.buttonMRKCPInitialize.Size = new System.Drawing.Size(121, 26);
            this.buttonMRKCPInitialize.TabIndex = 33;
            this.buttonMRKCPInitialize.Text = "Initialize";
            // 
            // textBoxHgt
            // 
            this.textBoxHgt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.textBoxHgt.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxHgt.Location = new System.Drawing.Point(221, 195);
            this.textBoxHgt.Multiline = true;
            this.textBoxHgt.Name = "textBoxHgt";
            this.textBoxHgt.Size = new System.Drawing.Size(168, 19);
            this.textBoxHgt.TabIndex = 32;
            this.textBoxHgt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxLon
            // 
            this.textBoxLon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.textBoxLon.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxLon.Location = new System.Drawing.Point(221, 174);
            this.textBoxLon.Multiline = true;
            this.textBoxLon.Name = "textBoxLon";
            this.textBoxLon.Size = new System.Drawing.Size(168, 19);
            this.textBoxLon.TabIndex = 31;
            this.textBoxLon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxLat
            // 
            this.textBoxLat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.textBoxLat.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxLat.Location = new System.Drawing.Point(221, 153);
            this.textBoxLat.Multiline = true;
            this.textBoxLat.Name = "textBoxLat";
            this.textBoxLat.Size = new System.Drawing.Size(168, 19);
            this.textBoxLat.TabIndex = 30;
            this.textBoxLat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelHeight
            // 
            this.labelHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.labelHeight.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelHeight.Location = new System.Drawing.Point(185, 197);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(32, 18);
            this.labelHeight.TabIndex = 37;
            this.labelHeight.Text = "Hgt";
            // 
            // labelLon
            // 
            this.labelLon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.labelLon.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelLon.Location = new System.Drawing.Point(185, 176);
            this.labelLon.Name = "labelLon";
            this.labelLon.Size = new System.Drawing.Size(32, 18);
            this.labelLon.TabIndex = 38;
            this.labelLon.Text = "Lon";
            // 
            // labelLat
            // 
            this.labelLat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.labelLat.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelLat.Location = new System.Drawing.Point(185, 155);
            this.labelLat.Name = "labelLat";
            this.labelLat.Size = new System.Drawing.Size(32, 18);
            this.labelLat.TabIndex = 39;
            this.labelLat.Text = "Lat";
            // 
            // labelMultipleRunKnownControlPoint
            // 
            this.labelMultipleRunKnownControlPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.labelMultipleRunKnownControlPoint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMultipleRunKnownControlPoint.Location = new System.Drawing.Point(229, 122);
            this.labelMultipleRunKnownControlPoint.Name = "labelMultipleRunKnownControlPoint";
            this.labelMultipleRunKnownControlPoint.Size = new System.Drawing.Size(226, 18);
            this.labelMultipleRunKnownControlPoint.TabIndex = 40;
            this.labelMultipleRunKnownControlPoint.Text = "Multiple Run - Known Control Point";
            // 
            // buttonMRUCPRecalibrate
            // 
            this.buttonMRUCPRecalibrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.buttonMRUCPRecalibrate.Font = new System.Drawing.Font("Verdana", 9F);
            this.buttonMRUCPRecalibrate.Location = new System.Drawing.Point(347, 67);
            this.buttonMRUCPRecalibrate.Name = "buttonMRUCPRecalibrate";
            this.buttonMRUCPRecalibrate.Size = new System.Drawing.Size(121, 26);
            this.buttonMRUCPRecalibrate.TabIndex = 27;
            this.buttonMRUCPRecalibrate.Text = "Recalibrate";
            // 
            // buttonMRUCPInitialize
            // 
            this.buttonMRUCPInitialize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.buttonMRUCPInitialize.Font = new System.Drawing.Font("Verdana", 9F);
            this.buttonMRUCPInitialize.Location = new System.Drawing.Point(216, 67);
            this.buttonMRUCPInitialize.Name = "buttonMRUCPInitialize";
            this.buttonMRUCPInitialize.Size = new System.Drawing.Size(121, 26);
            this.buttonMRUCPInitialize.TabIndex = 25;
            this.buttonMRUCPInitialize.Text = "Initialize";
            // 
            // labelMultipleRunUnknownControlPoint
            // 
            this.labelMultipleRunUnknownControlPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.labelMultipleRunUnknownControlPoint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMultipleRunUnknownControlPoint.Location = new System.Drawing.Point(229, 34);
            this.labelMultipleRunUnknownControlPoint.Name = "labelMultipleRunUnknownControlPoint";
            this.labelMultipleRunUnknownControlPoint.Size = new System.Drawing.Size(226, 18);
            this.labelMultipleRunUnknownControlPoint.TabIndex = 41;
            this.labelMultipleRunUnknownControlPoint.Text = "Multiple Run - Unknown Control Point";
            // 
            // panel1
            // 
            this.panel1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right));
            this.panel1.BackColor = System.Drawing.Color.Cornsilk;
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 25);
            this.panel1.TabIndex = 122;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "EDIFF - Setup";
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
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.labelStatusInformation);
            this.panel2.Controls.Add(this.pictureBoxeDifLED);
            this.panel2.Controls.Add(this.labeleDifStatus);
            this.panel2.Controls.Add(this.buttonSRInitialize);
            this.panel2.Controls.Add(this.labelSingleRun);
            this.panel2.Controls.Add(this.buttonMRKCPRecalibrate);
            this.panel2.Controls.Add(this.buttonMRKCPInitialize);
            this.panel2.Controls.Add(this.textBoxHgt);
            this.panel2.Controls.Add(this.textBoxLon);
            this.panel2.Controls.Add(this.textBoxLat);
            this.panel2.Controls.Add(this.labelHeight);
            this.panel2.Controls.Add(this.labelLon);
            this.panel2.Controls.Add(this.labelLat);
            this.panel2.Controls.Add(this.labelMultipleRunKnownControlPoint);
            this.panel2.Controls.Add(this.buttonMRUCPRecalibrate);
            this.panel2.Controls.Add(this.buttonMRUCPInitialize);
            this.panel2.Controls.Add(this.labelMultipleRunUnknownControlPoint);
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 469);
            this.panel2.TabIndex = 123;
            // 
            // EDiffSetupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "EDiffSetupControl";
            this.Size = new System.Drawing.Size(700, 500);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxeDifLED)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        
        protected System.Windows.Forms.Label labelStatusInformation;
        protected System.Windows.Forms.PictureBox pictureBoxeDifLED;
        protected System.Windows.Forms.Label labeleDifStatus;
        protected System.Windows.Forms.Button buttonSRInitialize;
        protected System.Windows.Forms.Label labelSingleRun;
        protected System.Windows.Forms.Button buttonMRKCPRecalibrate;
        protected System.Windows.Forms.Button buttonMRKCPInitialize;
        protected System.Windows.Forms.TextBox textBoxHgt;
        protected System.Windows.Forms.TextBox textBoxLon;
        protected System.Windows.Forms.TextBox textBoxLat;
        protected System.Windows.Forms.Label labelHeight;
        protected System.Windows.Forms.Label labelLon;
        protected System.Windows.Forms.Label labelLat;
        protected System.Windows.Forms.Label labelMultipleRunKnownControlPoint;
        protected System.Windows.Forms.Button buttonMRUCPRecalibrate;
        protected System.Windows.Forms.Button buttonMRUCPInitialize;
        protected System.Windows.Forms.Label labelMultipleRunUnknownControlPoint;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Panel panel2;
    }
}
