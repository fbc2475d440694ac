namespace PM3
{
    partial class RTKControl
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
            this.labelDistanceToBase = new System.Windows.Forms.Label();
            this.textBoxDistanceToBase = new System.Windows.Forms.TextBox();
            this.comboBoxDistance = new System.Windows.Forms.ComboBox();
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
            this.labelTitle.Text = "RTK";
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
            this.panel2.Controls.Add(this.labelDistanceToBase);
            this.panel2.Controls.Add(this.textBoxDistanceToBase);
            this.panel2.Controls.Add(this.comboBoxDistance);
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 469);
            this.panel2.TabIndex = 122;
            // 
            // labelDistanceToBase
            // 
            this.labelDistanceToBase.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelDistanceToBase.Location = new System.Drawing.Point(110, 42);
            this.labelDistanceToBase.Name = "labelDistanceToBase";
            this.labelDistanceToBase.Size = new System.Drawing.Size(180, 20);
            this.labelDistanceToBase.TabIndex = 1;
            this.labelDistanceToBase.Text = "Distance to Base:";
            this.labelDistanceToBase.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxDistanceToBase
            // 
            this.textBoxDistanceToBase.BackColor = System.Drawing.Color.White;
            this.textBoxDistanceToBase.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxDistanceToBase.Location = new System.Drawing.Point(295, 40);
            this.textBoxDistanceToBase.Name = "textBoxDistanceToBase";
            this.textBoxDistanceToBase.ReadOnly = true;
            this.textBoxDistanceToBase.Size = new System.Drawing.Size(143, 20);
            this.textBoxDistanceToBase.TabIndex = 2;
            this.textBoxDistanceToBase.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // comboBoxDistance
            // 
            this.comboBoxDistance.BackColor = System.Drawing.Color.White;
            this.comboBoxDistance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDistance.Font = new System.Drawing.Font("Verdana", 9F);
            this.comboBoxDistance.Items.AddRange(new object[] {
            "m",
            "ft"});
            this.comboBoxDistance.Location = new System.Drawing.Point(444, 40);
            this.comboBoxDistance.Name = "comboBoxDistance";
            this.comboBoxDistance.Size = new System.Drawing.Size(71, 22);
            this.comboBoxDistance.TabIndex = 3;
            // 
            // RTKControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "RTKControl";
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
        private System.Windows.Forms.Label labelDistanceToBase;
        protected System.Windows.Forms.TextBox textBoxDistanceToBase;
        protected System.Windows.Forms.ComboBox comboBoxDistance;
    }
}
