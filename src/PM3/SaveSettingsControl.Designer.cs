namespace PM3
{
    public partial class SaveSettingsControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        protected System.Windows.Forms.Button buttonSave;
        protected System.Windows.Forms.Button buttonSaveDisconnect;
        protected System.Windows.Forms.Button buttonSaveProfile;
        protected System.Windows.Forms.Button buttonDisconnect;
        protected System.Windows.Forms.Button buttonSwapApps;
        protected System.Windows.Forms.Button buttonCancel;
        protected System.Windows.Forms.Panel panelStatus;
        protected System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label label1;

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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonSaveDisconnect = new System.Windows.Forms.Button();
            this.buttonSaveProfile = new System.Windows.Forms.Button();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.buttonSwapApps = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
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
            this.panel1.Size = new System.Drawing.Size(420, 25);
            this.panel1.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Save Settings";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackColor = System.Drawing.Color.Cornsilk;
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttonClose.Location = new System.Drawing.Point(396, 2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(21, 20);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "X";
            this.buttonClose.UseVisualStyleBackColor = false;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonSave.Font = new System.Drawing.Font("Verdana", 9F);
            this.buttonSave.Location = new System.Drawing.Point(95, 40);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(230, 25);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "Save";
            // 
            // buttonSaveDisconnect
            // 
            this.buttonSaveDisconnect.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonSaveDisconnect.Font = new System.Drawing.Font("Verdana", 9F);
            this.buttonSaveDisconnect.Location = new System.Drawing.Point(95, 72);
            this.buttonSaveDisconnect.Name = "buttonSaveDisconnect";
            this.buttonSaveDisconnect.Size = new System.Drawing.Size(230, 25);
            this.buttonSaveDisconnect.TabIndex = 3;
            this.buttonSaveDisconnect.Text = "Save + Disconnect";
            // 
            // buttonSaveProfile
            // 
            this.buttonSaveProfile.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonSaveProfile.Font = new System.Drawing.Font("Verdana", 9F);
            this.buttonSaveProfile.Location = new System.Drawing.Point(95, 104);
            this.buttonSaveProfile.Name = "buttonSaveProfile";
            this.buttonSaveProfile.Size = new System.Drawing.Size(230, 25);
            this.buttonSaveProfile.TabIndex = 4;
            this.buttonSaveProfile.Text = "Save Profile + Disconnect";
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonDisconnect.Font = new System.Drawing.Font("Verdana", 9F);
            this.buttonDisconnect.Location = new System.Drawing.Point(95, 136);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Size = new System.Drawing.Size(230, 25);
            this.buttonDisconnect.TabIndex = 5;
            this.buttonDisconnect.Text = "Disconnect";
            // 
            // buttonSwapApps
            // 
            this.buttonSwapApps.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonSwapApps.Font = new System.Drawing.Font("Verdana", 9F);
            this.buttonSwapApps.Location = new System.Drawing.Point(95, 168);
            this.buttonSwapApps.Name = "buttonSwapApps";
            this.buttonSwapApps.Size = new System.Drawing.Size(230, 25);
            this.buttonSwapApps.TabIndex = 6;
            this.buttonSwapApps.Text = "Swap Applications + Disconnect";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonCancel.Font = new System.Drawing.Font("Verdana", 9F);
            this.buttonCancel.Location = new System.Drawing.Point(95, 200);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(230, 25);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            // 
            // panelStatus
            // 
            this.panelStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelStatus.Controls.Add(this.label1);
            this.panelStatus.Controls.Add(this.labelStatus);
            this.panelStatus.Location = new System.Drawing.Point(10, 236);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(400, 60);
            this.panelStatus.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(4, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Status:";
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(60, 6);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(336, 48);
            this.labelStatus.TabIndex = 1;
            // 
            // SaveSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(420, 306);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonSaveDisconnect);
            this.Controls.Add(this.buttonSaveProfile);
            this.Controls.Add(this.buttonDisconnect);
            this.Controls.Add(this.buttonSwapApps);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.panelStatus);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveSettingsControl";
            this.Text = "Save Settings";
            this.panel1.ResumeLayout(false);
            this.panelStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
