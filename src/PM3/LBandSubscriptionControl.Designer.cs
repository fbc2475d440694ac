namespace PM3
{
    partial class LBandSubscriptionControl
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
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.labelOmnistarType = new System.Windows.Forms.Label();
            this.textBoxOmnistarType = new System.Windows.Forms.TextBox();
            this.labelBeginDate = new System.Windows.Forms.Label();
            this.textBoxBeginDate = new System.Windows.Forms.TextBox();
            this.labelEndDate = new System.Windows.Forms.Label();
            this.textBoxEndDate = new System.Windows.Forms.TextBox();
            this.labelLibraryVersion = new System.Windows.Forms.Label();
            this.textBoxLibraryVersion = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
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
            this.labelTitle.Text = "L-Band - Subscription";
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
            this.panel2.Controls.Add(this.labelSerialNumber);
            this.panel2.Controls.Add(this.textBoxSerialNumber);
            this.panel2.Controls.Add(this.labelOmnistarType);
            this.panel2.Controls.Add(this.textBoxOmnistarType);
            this.panel2.Controls.Add(this.labelBeginDate);
            this.panel2.Controls.Add(this.textBoxBeginDate);
            this.panel2.Controls.Add(this.labelEndDate);
            this.panel2.Controls.Add(this.textBoxEndDate);
            this.panel2.Controls.Add(this.labelLibraryVersion);
            this.panel2.Controls.Add(this.textBoxLibraryVersion);
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 469);
            this.panel2.TabIndex = 122;
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelSerialNumber.Location = new System.Drawing.Point(110, 42);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Size = new System.Drawing.Size(180, 20);
            this.labelSerialNumber.TabIndex = 1;
            this.labelSerialNumber.Text = "Serial Number:";
            this.labelSerialNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxSerialNumber
            // 
            this.textBoxSerialNumber.BackColor = System.Drawing.Color.White;
            this.textBoxSerialNumber.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxSerialNumber.Location = new System.Drawing.Point(295, 40);
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.ReadOnly = true;
            this.textBoxSerialNumber.Size = new System.Drawing.Size(240, 20);
            this.textBoxSerialNumber.TabIndex = 2;
            // 
            // labelOmnistarType
            // 
            this.labelOmnistarType.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelOmnistarType.Location = new System.Drawing.Point(110, 68);
            this.labelOmnistarType.Name = "labelOmnistarType";
            this.labelOmnistarType.Size = new System.Drawing.Size(180, 20);
            this.labelOmnistarType.TabIndex = 3;
            this.labelOmnistarType.Text = "Subscription Type:";
            this.labelOmnistarType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxOmnistarType
            // 
            this.textBoxOmnistarType.BackColor = System.Drawing.Color.White;
            this.textBoxOmnistarType.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxOmnistarType.Location = new System.Drawing.Point(295, 66);
            this.textBoxOmnistarType.Name = "textBoxOmnistarType";
            this.textBoxOmnistarType.ReadOnly = true;
            this.textBoxOmnistarType.Size = new System.Drawing.Size(240, 20);
            this.textBoxOmnistarType.TabIndex = 4;
            // 
            // labelBeginDate
            // 
            this.labelBeginDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelBeginDate.Location = new System.Drawing.Point(110, 94);
            this.labelBeginDate.Name = "labelBeginDate";
            this.labelBeginDate.Size = new System.Drawing.Size(180, 20);
            this.labelBeginDate.TabIndex = 5;
            this.labelBeginDate.Text = "Begin Date:";
            this.labelBeginDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxBeginDate
            // 
            this.textBoxBeginDate.BackColor = System.Drawing.Color.White;
            this.textBoxBeginDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxBeginDate.Location = new System.Drawing.Point(295, 92);
            this.textBoxBeginDate.Name = "textBoxBeginDate";
            this.textBoxBeginDate.ReadOnly = true;
            this.textBoxBeginDate.Size = new System.Drawing.Size(240, 20);
            this.textBoxBeginDate.TabIndex = 6;
            // 
            // labelEndDate
            // 
            this.labelEndDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelEndDate.Location = new System.Drawing.Point(110, 120);
            this.labelEndDate.Name = "labelEndDate";
            this.labelEndDate.Size = new System.Drawing.Size(180, 20);
            this.labelEndDate.TabIndex = 7;
            this.labelEndDate.Text = "End Date:";
            this.labelEndDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxEndDate
            // 
            this.textBoxEndDate.BackColor = System.Drawing.Color.White;
            this.textBoxEndDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxEndDate.Location = new System.Drawing.Point(295, 118);
            this.textBoxEndDate.Name = "textBoxEndDate";
            this.textBoxEndDate.ReadOnly = true;
            this.textBoxEndDate.Size = new System.Drawing.Size(240, 20);
            this.textBoxEndDate.TabIndex = 8;
            // 
            // labelLibraryVersion
            // 
            this.labelLibraryVersion.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelLibraryVersion.Location = new System.Drawing.Point(110, 146);
            this.labelLibraryVersion.Name = "labelLibraryVersion";
            this.labelLibraryVersion.Size = new System.Drawing.Size(180, 20);
            this.labelLibraryVersion.TabIndex = 9;
            this.labelLibraryVersion.Text = "Library Version:";
            this.labelLibraryVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxLibraryVersion
            // 
            this.textBoxLibraryVersion.BackColor = System.Drawing.Color.White;
            this.textBoxLibraryVersion.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxLibraryVersion.Location = new System.Drawing.Point(295, 144);
            this.textBoxLibraryVersion.Name = "textBoxLibraryVersion";
            this.textBoxLibraryVersion.ReadOnly = true;
            this.textBoxLibraryVersion.Size = new System.Drawing.Size(240, 20);
            this.textBoxLibraryVersion.TabIndex = 10;
            // 
            // LBandSubscriptionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "LBandSubscriptionControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelSerialNumber;
        protected System.Windows.Forms.TextBox textBoxSerialNumber;
        private System.Windows.Forms.Label labelOmnistarType;
        protected System.Windows.Forms.TextBox textBoxOmnistarType;
        private System.Windows.Forms.Label labelBeginDate;
        protected System.Windows.Forms.TextBox textBoxBeginDate;
        private System.Windows.Forms.Label labelEndDate;
        protected System.Windows.Forms.TextBox textBoxEndDate;
        private System.Windows.Forms.Label labelLibraryVersion;
        protected System.Windows.Forms.TextBox textBoxLibraryVersion;
    }
}
