using System.Drawing;
using System.Windows.Forms;

namespace PM3
{
	public class PositionControl : System.Windows.Forms.UserControl
	{
		public PositionControl()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
		  if ( disposing && components != null )
		  {
		  	components.Dispose();
		  }
		  base.Dispose( disposing );
		}

		#region Component Designer generated code
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PositionControl));
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.propertiesControlView1 = new CustomControls.PropertiesControlView();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelBottomControls = new System.Windows.Forms.Panel();
			this.pictureBoxCommsLED = new System.Windows.Forms.PictureBox();
			this.pictureBoxGPSLED = new System.Windows.Forms.PictureBox();
			this.pictureBoxDiffLED = new System.Windows.Forms.PictureBox();
			this.labelCommunicationsStatus = new System.Windows.Forms.Label();
			this.labelGPSStatus = new System.Windows.Forms.Label();
			this.labelDifferentialStatus = new System.Windows.Forms.Label();
			this.pictureBoxHeadingLED = new System.Windows.Forms.PictureBox();
			this.labelHeadingStatus = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panelBottomControls.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCommsLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGPSLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDiffLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeadingLED)).BeginInit();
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
			this.panel1.TabIndex = 120;
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.labelTitle.Location = new System.Drawing.Point(4, 6);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(208, 14);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "GNSS - Position";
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
			// propertiesControlView1
			// 
			this.propertiesControlView1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top);
			this.propertiesControlView1.button1_Text = "Browse";
			this.propertiesControlView1.button1_Visible = false;
			this.propertiesControlView1.comboBox1_DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.propertiesControlView1.comboBox1_Text = "";
			this.propertiesControlView1.comboBox1_Visible = false;
			this.propertiesControlView1.Font = new System.Drawing.Font("Tahoma", 9F);
			this.propertiesControlView1.label1_Text = "Title";
			this.propertiesControlView1.label1_Visible = false;
			this.propertiesControlView1.ListViewFont = new System.Drawing.Font("Tahoma", 9F);
			this.propertiesControlView1.Location = new System.Drawing.Point(151, 3);
			this.propertiesControlView1.Name = "propertiesControlView1";
			this.propertiesControlView1.Size = new System.Drawing.Size(406, 381);
			this.propertiesControlView1.TabIndex = 1;
			this.propertiesControlView1.textBox1_Text = "";
			this.propertiesControlView1.textBox1_Visible = false;
			// 
			// panel2
			// 
			this.panel2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top);
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Controls.Add(this.panelBottomControls);
			this.panel2.Controls.Add(this.propertiesControlView1);
			this.panel2.Location = new System.Drawing.Point(0, 31);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(699, 468);
			this.panel2.TabIndex = 121;
			// 
			// panelBottomControls
			// 
			this.panelBottomControls.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top);
			this.panelBottomControls.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottomControls.Controls.Add(this.pictureBoxCommsLED);
			this.panelBottomControls.Controls.Add(this.pictureBoxGPSLED);
			this.panelBottomControls.Controls.Add(this.pictureBoxDiffLED);
			this.panelBottomControls.Controls.Add(this.labelCommunicationsStatus);
			this.panelBottomControls.Controls.Add(this.labelGPSStatus);
			this.panelBottomControls.Controls.Add(this.labelDifferentialStatus);
			this.panelBottomControls.Controls.Add(this.pictureBoxHeadingLED);
			this.panelBottomControls.Controls.Add(this.labelHeadingStatus);
			this.panelBottomControls.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
			this.panelBottomControls.Location = new System.Drawing.Point(150, 401);
			this.panelBottomControls.Name = "panelBottomControls";
			this.panelBottomControls.Size = new System.Drawing.Size(406, 30);
			this.panelBottomControls.TabIndex = 95;
			// 
			// pictureBoxCommsLED
			// 
			this.pictureBoxCommsLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCommsLED.Image")));
			this.pictureBoxCommsLED.Location = new System.Drawing.Point(30, 7);
			this.pictureBoxCommsLED.Name = "pictureBoxCommsLED";
			this.pictureBoxCommsLED.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxCommsLED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxCommsLED.TabIndex = 0;
			this.pictureBoxCommsLED.TabStop = false;
			// 
			// pictureBoxGPSLED
			// 
			this.pictureBoxGPSLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGPSLED.Image")));
			this.pictureBoxGPSLED.Location = new System.Drawing.Point(139, 7);
			this.pictureBoxGPSLED.Name = "pictureBoxGPSLED";
			this.pictureBoxGPSLED.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxGPSLED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxGPSLED.TabIndex = 1;
			this.pictureBoxGPSLED.TabStop = false;
			// 
			// pictureBoxDiffLED
			// 
			this.pictureBoxDiffLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDiffLED.Image")));
			this.pictureBoxDiffLED.Location = new System.Drawing.Point(233, 7);
			this.pictureBoxDiffLED.Name = "pictureBoxDiffLED";
			this.pictureBoxDiffLED.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxDiffLED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxDiffLED.TabIndex = 2;
			this.pictureBoxDiffLED.TabStop = false;
			// 
			// labelCommunicationsStatus
			// 
			this.labelCommunicationsStatus.AutoSize = true;
			this.labelCommunicationsStatus.Font = new System.Drawing.Font("Verdana", 9F);
			this.labelCommunicationsStatus.Location = new System.Drawing.Point(47, 7);
			this.labelCommunicationsStatus.Name = "labelCommunicationsStatus";
			this.labelCommunicationsStatus.Size = new System.Drawing.Size(54, 14);
			this.labelCommunicationsStatus.TabIndex = 3;
			this.labelCommunicationsStatus.Text = "COMMS";
			// 
			// labelGPSStatus
			// 
			this.labelGPSStatus.AutoSize = true;
			this.labelGPSStatus.Font = new System.Drawing.Font("Verdana", 9F);
			this.labelGPSStatus.Location = new System.Drawing.Point(154, 7);
			this.labelGPSStatus.Name = "labelGPSStatus";
			this.labelGPSStatus.Size = new System.Drawing.Size(32, 14);
			this.labelGPSStatus.TabIndex = 4;
			this.labelGPSStatus.Text = "GPS";
			// 
			// labelDifferentialStatus
			// 
			this.labelDifferentialStatus.AutoSize = true;
			this.labelDifferentialStatus.Font = new System.Drawing.Font("Verdana", 9F);
			this.labelDifferentialStatus.Location = new System.Drawing.Point(249, 7);
			this.labelDifferentialStatus.Name = "labelDifferentialStatus";
			this.labelDifferentialStatus.Size = new System.Drawing.Size(35, 14);
			this.labelDifferentialStatus.TabIndex = 5;
			this.labelDifferentialStatus.Text = "DIFF";
			// 
			// pictureBoxHeadingLED
			// 
			this.pictureBoxHeadingLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHeadingLED.Image")));
			this.pictureBoxHeadingLED.Location = new System.Drawing.Point(323, 7);
			this.pictureBoxHeadingLED.Name = "pictureBoxHeadingLED";
			this.pictureBoxHeadingLED.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxHeadingLED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxHeadingLED.TabIndex = 7;
			this.pictureBoxHeadingLED.TabStop = false;
			// 
			// labelHeadingStatus
			// 
			this.labelHeadingStatus.AutoSize = true;
			this.labelHeadingStatus.Font = new System.Drawing.Font("Verdana", 9F);
			this.labelHeadingStatus.Location = new System.Drawing.Point(339, 7);
			this.labelHeadingStatus.Name = "labelHeadingStatus";
			this.labelHeadingStatus.Size = new System.Drawing.Size(34, 14);
			this.labelHeadingStatus.TabIndex = 9;
			this.labelHeadingStatus.Text = "HDG";
			// 
			// PositionControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "PositionControl";
			this.Size = new System.Drawing.Size(700, 500);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panelBottomControls.ResumeLayout(false);
			this.panelBottomControls.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCommsLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGPSLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDiffLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeadingLED)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		protected System.Windows.Forms.Label labelHeadingStatus;
		private System.Windows.Forms.Label labelDifferentialStatus;
		private System.Windows.Forms.Label labelGPSStatus;
		private System.Windows.Forms.Label labelCommunicationsStatus;
		protected System.Windows.Forms.PictureBox pictureBoxHeadingLED;
		protected System.Windows.Forms.PictureBox pictureBoxDiffLED;
		protected System.Windows.Forms.PictureBox pictureBoxGPSLED;
		protected System.Windows.Forms.PictureBox pictureBoxCommsLED;
		protected System.Windows.Forms.Panel panelBottomControls;
		private System.Windows.Forms.Panel panel2;
		protected System.Windows.Forms.Button buttonClose;
		protected System.Windows.Forms.Label labelTitle;
		protected System.Windows.Forms.Panel panel1;
		protected CustomControls.PropertiesControlView propertiesControlView1;
		private System.ComponentModel.IContainer components = null;
	}
}
