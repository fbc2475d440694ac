namespace PM3
{
	public partial class LoadConfigControl
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        protected System.Windows.Forms.Label labelStatus;
        protected System.Windows.Forms.TextBox textBoxFileData;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Panel panelStatus;
        protected System.Windows.Forms.Button buttonDisconnectClose;
		
		/// <summary>
		/// Disposes resources used by this control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.buttonDisconnectClose = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            this.textBoxFileData = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panelStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.BackColor = System.Drawing.Color.Cornsilk;
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(378, 25);
            this.panel1.TabIndex = 1;
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(9, 5);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(241, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Load Configuration File";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonClose.Location = new System.Drawing.Point(198, 258);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(136, 22);
            this.buttonClose.TabIndex = 13;
            this.buttonClose.Text = "Close";
            // 
            // panelStatus
            // 
            this.panelStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelStatus.Controls.Add(this.buttonDisconnectClose);
            this.panelStatus.Controls.Add(this.labelStatus);
            this.panelStatus.Controls.Add(this.textBoxFileData);
            this.panelStatus.Controls.Add(this.label2);
            this.panelStatus.Controls.Add(this.buttonClose);
            this.panelStatus.Location = new System.Drawing.Point(8, 31);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(353, 291);
            this.panelStatus.TabIndex = 2;
            // 
            // buttonDisconnectClose
            // 
            this.buttonDisconnectClose.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonDisconnectClose.Location = new System.Drawing.Point(16, 258);
            this.buttonDisconnectClose.Name = "buttonDisconnectClose";
            this.buttonDisconnectClose.Size = new System.Drawing.Size(136, 22);
            this.buttonDisconnectClose.TabIndex = 18;
            this.buttonDisconnectClose.Text = "Disconnect + Close";
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelStatus.Location = new System.Drawing.Point(69, 11);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(167, 20);
            this.labelStatus.TabIndex = 0;
            this.labelStatus.Text = "labelStatus";
            // 
            // textBoxFileData
            // 
            this.textBoxFileData.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxFileData.Location = new System.Drawing.Point(16, 38);
            this.textBoxFileData.Multiline = true;
            this.textBoxFileData.Name = "textBoxFileData";
            this.textBoxFileData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxFileData.Size = new System.Drawing.Size(318, 210);
            this.textBoxFileData.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(13, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 20);
            this.label2.TabIndex = 17;
            this.label2.Text = "Status:";
            // 
            // LoadConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(369, 338);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelStatus);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoadConfigControl";
            this.ShowInTaskbar = false;
            this.Text = "VectorPC";
            this.panel1.ResumeLayout(false);
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
