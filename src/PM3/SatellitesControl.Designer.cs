namespace PM3
{
    partial class SatellitesControl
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
            this.panelSatellitePolarPlot = new System.Windows.Forms.Panel();
            this.radioButtonMaster = new System.Windows.Forms.RadioButton();
            this.radioButtonSlave = new System.Windows.Forms.RadioButton();
            this.labelGNSSTracked = new System.Windows.Forms.Label();
            this.textBoxGNSSTracked = new System.Windows.Forms.TextBox();
            this.labelAboveMask = new System.Windows.Forms.Label();
            this.textBoxAboveMask = new System.Windows.Forms.TextBox();
            this.labelCorrections = new System.Windows.Forms.Label();
            this.textBoxCorrections = new System.Windows.Forms.TextBox();
            this.labelUsedL1 = new System.Windows.Forms.Label();
            this.textBoxUsedL1 = new System.Windows.Forms.TextBox();
            this.labelUsedL2 = new System.Windows.Forms.Label();
            this.textBoxUsedL2 = new System.Windows.Forms.TextBox();
            this.labelUsedG1 = new System.Windows.Forms.Label();
            this.textBoxUsedG1 = new System.Windows.Forms.TextBox();
            this.labelUsedG2 = new System.Windows.Forms.Label();
            this.textBoxUsedG2 = new System.Windows.Forms.TextBox();
            this.labelSBASSatsStatic = new System.Windows.Forms.Label();
            this.labelSBASTracked = new System.Windows.Forms.Label();
            this.textBoxSBASTracked = new System.Windows.Forms.TextBox();
            this.labelSBASUsed = new System.Windows.Forms.Label();
            this.textBoxSBASUsed = new System.Windows.Forms.TextBox();
            this.pictureBoxAboveMask = new System.Windows.Forms.PictureBox();
            this.labelLegendAboveMask = new System.Windows.Forms.Label();
            this.pictureBoxBelowMask = new System.Windows.Forms.PictureBox();
            this.labelLegendBelowMask = new System.Windows.Forms.Label();
            this.pictureBoxSBAS = new System.Windows.Forms.PictureBox();
            this.labelLegendSBAS = new System.Windows.Forms.Label();
            this.pictureBoxGLONASS = new System.Windows.Forms.PictureBox();
            this.labelLegendGLONASS = new System.Windows.Forms.Label();
            this.tabControlSNRBars = new System.Windows.Forms.TabControl();
            this.tabPageSNRGPS = new System.Windows.Forms.TabPage();
            this.tabPageSNRGLONASS = new System.Windows.Forms.TabPage();
            this.tabPageSNRGalileo = new System.Windows.Forms.TabPage();
            this.vProgressBarGPS01 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGPS02 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGPS03 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGPS04 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGPS05 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGPS06 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGPS07 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGPS08 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGPS09 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGPS10 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGPS11 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGPS12 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGPS13 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGPS14 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGPS15 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGPS16 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGLONASS01 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGLONASS02 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGLONASS03 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGLONASS04 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGLONASS05 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGLONASS06 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGLONASS07 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGLONASS08 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGLONASS09 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGLONASS10 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGLONASS11 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGLONASS12 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGLONASS13 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGLONASS14 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGLONASS15 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGLONASS16 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGalileo01 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGalileo02 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGalileo03 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGalileo04 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGalileo05 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGalileo06 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGalileo07 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGalileo08 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGalileo09 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGalileo10 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGalileo11 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGalileo12 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGalileo13 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGalileo14 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGalileo15 = new CustomControls.VerticalProgressBarHeaderText();
            this.vProgressBarGalileo16 = new CustomControls.VerticalProgressBarHeaderText();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControlSNRBars.SuspendLayout();
            this.tabPageSNRGPS.SuspendLayout();
            this.tabPageSNRGLONASS.SuspendLayout();
            this.tabPageSNRGalileo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAboveMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBelowMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSBAS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGLONASS)).BeginInit();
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
            this.labelTitle.Text = "GNSS - Satellites";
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
            this.panel2.Controls.Add(this.panelSatellitePolarPlot);
            this.panel2.Controls.Add(this.radioButtonMaster);
            this.panel2.Controls.Add(this.radioButtonSlave);
            this.panel2.Controls.Add(this.labelGNSSTracked);
            this.panel2.Controls.Add(this.textBoxGNSSTracked);
            this.panel2.Controls.Add(this.labelAboveMask);
            this.panel2.Controls.Add(this.textBoxAboveMask);
            this.panel2.Controls.Add(this.labelCorrections);
            this.panel2.Controls.Add(this.textBoxCorrections);
            this.panel2.Controls.Add(this.labelUsedL1);
            this.panel2.Controls.Add(this.textBoxUsedL1);
            this.panel2.Controls.Add(this.labelUsedL2);
            this.panel2.Controls.Add(this.textBoxUsedL2);
            this.panel2.Controls.Add(this.labelUsedG1);
            this.panel2.Controls.Add(this.textBoxUsedG1);
            this.panel2.Controls.Add(this.labelUsedG2);
            this.panel2.Controls.Add(this.textBoxUsedG2);
            this.panel2.Controls.Add(this.labelSBASSatsStatic);
            this.panel2.Controls.Add(this.labelSBASTracked);
            this.panel2.Controls.Add(this.textBoxSBASTracked);
            this.panel2.Controls.Add(this.labelSBASUsed);
            this.panel2.Controls.Add(this.textBoxSBASUsed);
            this.panel2.Controls.Add(this.pictureBoxAboveMask);
            this.panel2.Controls.Add(this.labelLegendAboveMask);
            this.panel2.Controls.Add(this.pictureBoxBelowMask);
            this.panel2.Controls.Add(this.labelLegendBelowMask);
            this.panel2.Controls.Add(this.pictureBoxSBAS);
            this.panel2.Controls.Add(this.labelLegendSBAS);
            this.panel2.Controls.Add(this.pictureBoxGLONASS);
            this.panel2.Controls.Add(this.labelLegendGLONASS);
            this.panel2.Controls.Add(this.tabControlSNRBars);
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 469);
            this.panel2.TabIndex = 122;
            // 
            // panelSatellitePolarPlot
            // 
            this.panelSatellitePolarPlot.Location = new System.Drawing.Point(20, 10);
            this.panelSatellitePolarPlot.Name = "panelSatellitePolarPlot";
            this.panelSatellitePolarPlot.Size = new System.Drawing.Size(270, 270);
            this.panelSatellitePolarPlot.TabIndex = 1;
            // 
            // radioButtonMaster
            // 
            this.radioButtonMaster.Checked = true;
            this.radioButtonMaster.Font = new System.Drawing.Font("Verdana", 9F);
            this.radioButtonMaster.Location = new System.Drawing.Point(320, 8);
            this.radioButtonMaster.Name = "radioButtonMaster";
            this.radioButtonMaster.Size = new System.Drawing.Size(160, 20);
            this.radioButtonMaster.TabIndex = 2;
            this.radioButtonMaster.TabStop = true;
            this.radioButtonMaster.Text = "Primary Antenna";
            this.radioButtonMaster.UseVisualStyleBackColor = true;
            // 
            // radioButtonSlave
            // 
            this.radioButtonSlave.Font = new System.Drawing.Font("Verdana", 9F);
            this.radioButtonSlave.Location = new System.Drawing.Point(490, 8);
            this.radioButtonSlave.Name = "radioButtonSlave";
            this.radioButtonSlave.Size = new System.Drawing.Size(170, 20);
            this.radioButtonSlave.TabIndex = 3;
            this.radioButtonSlave.Text = "Secondary Antenna";
            this.radioButtonSlave.UseVisualStyleBackColor = true;
            // 
            // labelGNSSTracked
            // 
            this.labelGNSSTracked.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelGNSSTracked.Location = new System.Drawing.Point(300, 42);
            this.labelGNSSTracked.Name = "labelGNSSTracked";
            this.labelGNSSTracked.Size = new System.Drawing.Size(150, 20);
            this.labelGNSSTracked.TabIndex = 4;
            this.labelGNSSTracked.Text = "Tracked:";
            this.labelGNSSTracked.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxGNSSTracked
            // 
            this.textBoxGNSSTracked.BackColor = System.Drawing.Color.White;
            this.textBoxGNSSTracked.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxGNSSTracked.Location = new System.Drawing.Point(455, 40);
            this.textBoxGNSSTracked.Name = "textBoxGNSSTracked";
            this.textBoxGNSSTracked.ReadOnly = true;
            this.textBoxGNSSTracked.Size = new System.Drawing.Size(45, 20);
            this.textBoxGNSSTracked.TabIndex = 5;
            this.textBoxGNSSTracked.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelAboveMask
            // 
            this.labelAboveMask.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelAboveMask.Location = new System.Drawing.Point(300, 68);
            this.labelAboveMask.Name = "labelAboveMask";
            this.labelAboveMask.Size = new System.Drawing.Size(150, 20);
            this.labelAboveMask.TabIndex = 6;
            this.labelAboveMask.Text = "Above Mask:";
            this.labelAboveMask.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxAboveMask
            // 
            this.textBoxAboveMask.BackColor = System.Drawing.Color.White;
            this.textBoxAboveMask.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxAboveMask.Location = new System.Drawing.Point(455, 66);
            this.textBoxAboveMask.Name = "textBoxAboveMask";
            this.textBoxAboveMask.ReadOnly = true;
            this.textBoxAboveMask.Size = new System.Drawing.Size(45, 20);
            this.textBoxAboveMask.TabIndex = 7;
            this.textBoxAboveMask.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelCorrections
            // 
            this.labelCorrections.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelCorrections.Location = new System.Drawing.Point(300, 94);
            this.labelCorrections.Name = "labelCorrections";
            this.labelCorrections.Size = new System.Drawing.Size(150, 20);
            this.labelCorrections.TabIndex = 8;
            this.labelCorrections.Text = "With Corrections:";
            this.labelCorrections.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxCorrections
            // 
            this.textBoxCorrections.BackColor = System.Drawing.Color.White;
            this.textBoxCorrections.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxCorrections.Location = new System.Drawing.Point(455, 92);
            this.textBoxCorrections.Name = "textBoxCorrections";
            this.textBoxCorrections.ReadOnly = true;
            this.textBoxCorrections.Size = new System.Drawing.Size(45, 20);
            this.textBoxCorrections.TabIndex = 9;
            this.textBoxCorrections.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelUsedL1
            // 
            this.labelUsedL1.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelUsedL1.Location = new System.Drawing.Point(300, 120);
            this.labelUsedL1.Name = "labelUsedL1";
            this.labelUsedL1.Size = new System.Drawing.Size(150, 20);
            this.labelUsedL1.TabIndex = 10;
            this.labelUsedL1.Text = "Used L1:";
            this.labelUsedL1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxUsedL1
            // 
            this.textBoxUsedL1.BackColor = System.Drawing.Color.White;
            this.textBoxUsedL1.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxUsedL1.Location = new System.Drawing.Point(455, 118);
            this.textBoxUsedL1.Name = "textBoxUsedL1";
            this.textBoxUsedL1.ReadOnly = true;
            this.textBoxUsedL1.Size = new System.Drawing.Size(45, 20);
            this.textBoxUsedL1.TabIndex = 11;
            this.textBoxUsedL1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelUsedL2
            // 
            this.labelUsedL2.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelUsedL2.Location = new System.Drawing.Point(300, 146);
            this.labelUsedL2.Name = "labelUsedL2";
            this.labelUsedL2.Size = new System.Drawing.Size(150, 20);
            this.labelUsedL2.TabIndex = 12;
            this.labelUsedL2.Text = "Used L2:";
            this.labelUsedL2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxUsedL2
            // 
            this.textBoxUsedL2.BackColor = System.Drawing.Color.White;
            this.textBoxUsedL2.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxUsedL2.Location = new System.Drawing.Point(455, 144);
            this.textBoxUsedL2.Name = "textBoxUsedL2";
            this.textBoxUsedL2.ReadOnly = true;
            this.textBoxUsedL2.Size = new System.Drawing.Size(45, 20);
            this.textBoxUsedL2.TabIndex = 13;
            this.textBoxUsedL2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelUsedG1
            // 
            this.labelUsedG1.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelUsedG1.Location = new System.Drawing.Point(300, 172);
            this.labelUsedG1.Name = "labelUsedG1";
            this.labelUsedG1.Size = new System.Drawing.Size(150, 20);
            this.labelUsedG1.TabIndex = 14;
            this.labelUsedG1.Text = "Used GLONASS L1:";
            this.labelUsedG1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxUsedG1
            // 
            this.textBoxUsedG1.BackColor = System.Drawing.Color.White;
            this.textBoxUsedG1.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxUsedG1.Location = new System.Drawing.Point(455, 170);
            this.textBoxUsedG1.Name = "textBoxUsedG1";
            this.textBoxUsedG1.ReadOnly = true;
            this.textBoxUsedG1.Size = new System.Drawing.Size(45, 20);
            this.textBoxUsedG1.TabIndex = 15;
            this.textBoxUsedG1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelUsedG2
            // 
            this.labelUsedG2.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelUsedG2.Location = new System.Drawing.Point(300, 198);
            this.labelUsedG2.Name = "labelUsedG2";
            this.labelUsedG2.Size = new System.Drawing.Size(150, 20);
            this.labelUsedG2.TabIndex = 16;
            this.labelUsedG2.Text = "Used GLONASS L2:";
            this.labelUsedG2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxUsedG2
            // 
            this.textBoxUsedG2.BackColor = System.Drawing.Color.White;
            this.textBoxUsedG2.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxUsedG2.Location = new System.Drawing.Point(455, 196);
            this.textBoxUsedG2.Name = "textBoxUsedG2";
            this.textBoxUsedG2.ReadOnly = true;
            this.textBoxUsedG2.Size = new System.Drawing.Size(45, 20);
            this.textBoxUsedG2.TabIndex = 17;
            this.textBoxUsedG2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelSBASSatsStatic
            // 
            this.labelSBASSatsStatic.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.labelSBASSatsStatic.Location = new System.Drawing.Point(520, 42);
            this.labelSBASSatsStatic.Name = "labelSBASSatsStatic";
            this.labelSBASSatsStatic.Size = new System.Drawing.Size(120, 20);
            this.labelSBASSatsStatic.TabIndex = 18;
            this.labelSBASSatsStatic.Text = "SBAS";
            // 
            // labelSBASTracked
            // 
            this.labelSBASTracked.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelSBASTracked.Location = new System.Drawing.Point(520, 68);
            this.labelSBASTracked.Name = "labelSBASTracked";
            this.labelSBASTracked.Size = new System.Drawing.Size(90, 20);
            this.labelSBASTracked.TabIndex = 19;
            this.labelSBASTracked.Text = "Tracked:";
            this.labelSBASTracked.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxSBASTracked
            // 
            this.textBoxSBASTracked.BackColor = System.Drawing.Color.White;
            this.textBoxSBASTracked.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxSBASTracked.Location = new System.Drawing.Point(615, 66);
            this.textBoxSBASTracked.Name = "textBoxSBASTracked";
            this.textBoxSBASTracked.ReadOnly = true;
            this.textBoxSBASTracked.Size = new System.Drawing.Size(45, 20);
            this.textBoxSBASTracked.TabIndex = 20;
            this.textBoxSBASTracked.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelSBASUsed
            // 
            this.labelSBASUsed.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelSBASUsed.Location = new System.Drawing.Point(520, 94);
            this.labelSBASUsed.Name = "labelSBASUsed";
            this.labelSBASUsed.Size = new System.Drawing.Size(90, 20);
            this.labelSBASUsed.TabIndex = 21;
            this.labelSBASUsed.Text = "Used:";
            this.labelSBASUsed.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxSBASUsed
            // 
            this.textBoxSBASUsed.BackColor = System.Drawing.Color.White;
            this.textBoxSBASUsed.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxSBASUsed.Location = new System.Drawing.Point(615, 92);
            this.textBoxSBASUsed.Name = "textBoxSBASUsed";
            this.textBoxSBASUsed.ReadOnly = true;
            this.textBoxSBASUsed.Size = new System.Drawing.Size(45, 20);
            this.textBoxSBASUsed.TabIndex = 22;
            this.textBoxSBASUsed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pictureBoxAboveMask
            // 
            this.pictureBoxAboveMask.Location = new System.Drawing.Point(320, 230);
            this.pictureBoxAboveMask.Name = "pictureBoxAboveMask";
            this.pictureBoxAboveMask.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxAboveMask.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxAboveMask.TabIndex = 23;
            this.pictureBoxAboveMask.TabStop = false;
            // 
            // labelLegendAboveMask
            // 
            this.labelLegendAboveMask.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelLegendAboveMask.Location = new System.Drawing.Point(342, 230);
            this.labelLegendAboveMask.Name = "labelLegendAboveMask";
            this.labelLegendAboveMask.Size = new System.Drawing.Size(130, 20);
            this.labelLegendAboveMask.TabIndex = 24;
            this.labelLegendAboveMask.Text = "Above Mask";
            // 
            // pictureBoxBelowMask
            // 
            this.pictureBoxBelowMask.Location = new System.Drawing.Point(320, 254);
            this.pictureBoxBelowMask.Name = "pictureBoxBelowMask";
            this.pictureBoxBelowMask.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxBelowMask.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxBelowMask.TabIndex = 25;
            this.pictureBoxBelowMask.TabStop = false;
            // 
            // labelLegendBelowMask
            // 
            this.labelLegendBelowMask.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelLegendBelowMask.Location = new System.Drawing.Point(342, 254);
            this.labelLegendBelowMask.Name = "labelLegendBelowMask";
            this.labelLegendBelowMask.Size = new System.Drawing.Size(130, 20);
            this.labelLegendBelowMask.TabIndex = 26;
            this.labelLegendBelowMask.Text = "Below Mask";
            // 
            // pictureBoxSBAS
            // 
            this.pictureBoxSBAS.Location = new System.Drawing.Point(490, 230);
            this.pictureBoxSBAS.Name = "pictureBoxSBAS";
            this.pictureBoxSBAS.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxSBAS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSBAS.TabIndex = 27;
            this.pictureBoxSBAS.TabStop = false;
            // 
            // labelLegendSBAS
            // 
            this.labelLegendSBAS.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelLegendSBAS.Location = new System.Drawing.Point(512, 230);
            this.labelLegendSBAS.Name = "labelLegendSBAS";
            this.labelLegendSBAS.Size = new System.Drawing.Size(130, 20);
            this.labelLegendSBAS.TabIndex = 28;
            this.labelLegendSBAS.Text = "SBAS";
            // 
            // pictureBoxGLONASS
            // 
            this.pictureBoxGLONASS.Location = new System.Drawing.Point(490, 254);
            this.pictureBoxGLONASS.Name = "pictureBoxGLONASS";
            this.pictureBoxGLONASS.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxGLONASS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxGLONASS.TabIndex = 29;
            this.pictureBoxGLONASS.TabStop = false;
            // 
            // labelLegendGLONASS
            // 
            this.labelLegendGLONASS.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelLegendGLONASS.Location = new System.Drawing.Point(512, 254);
            this.labelLegendGLONASS.Name = "labelLegendGLONASS";
            this.labelLegendGLONASS.Size = new System.Drawing.Size(130, 20);
            this.labelLegendGLONASS.TabIndex = 30;
            this.labelLegendGLONASS.Text = "GLONASS";
            // 
            // tabControlSNRBars
            // 
            this.tabControlSNRBars.Controls.Add(this.tabPageSNRGPS);
            this.tabControlSNRBars.Controls.Add(this.tabPageSNRGLONASS);
            this.tabControlSNRBars.Controls.Add(this.tabPageSNRGalileo);
            this.tabControlSNRBars.Font = new System.Drawing.Font("Verdana", 8F);
            this.tabControlSNRBars.Location = new System.Drawing.Point(10, 292);
            this.tabControlSNRBars.Name = "tabControlSNRBars";
            this.tabControlSNRBars.SelectedIndex = 0;
            this.tabControlSNRBars.Size = new System.Drawing.Size(680, 170);
            this.tabControlSNRBars.TabIndex = 31;
            // 
            // tabPageSNRGPS
            // 
            this.tabPageSNRGPS.Controls.Add(this.vProgressBarGPS01);
            this.tabPageSNRGPS.Controls.Add(this.vProgressBarGPS02);
            this.tabPageSNRGPS.Controls.Add(this.vProgressBarGPS03);
            this.tabPageSNRGPS.Controls.Add(this.vProgressBarGPS04);
            this.tabPageSNRGPS.Controls.Add(this.vProgressBarGPS05);
            this.tabPageSNRGPS.Controls.Add(this.vProgressBarGPS06);
            this.tabPageSNRGPS.Controls.Add(this.vProgressBarGPS07);
            this.tabPageSNRGPS.Controls.Add(this.vProgressBarGPS08);
            this.tabPageSNRGPS.Controls.Add(this.vProgressBarGPS09);
            this.tabPageSNRGPS.Controls.Add(this.vProgressBarGPS10);
            this.tabPageSNRGPS.Controls.Add(this.vProgressBarGPS11);
            this.tabPageSNRGPS.Controls.Add(this.vProgressBarGPS12);
            this.tabPageSNRGPS.Controls.Add(this.vProgressBarGPS13);
            this.tabPageSNRGPS.Controls.Add(this.vProgressBarGPS14);
            this.tabPageSNRGPS.Controls.Add(this.vProgressBarGPS15);
            this.tabPageSNRGPS.Controls.Add(this.vProgressBarGPS16);
            this.tabPageSNRGPS.Location = new System.Drawing.Point(4, 22);
            this.tabPageSNRGPS.Name = "tabPageSNRGPS";
            this.tabPageSNRGPS.Size = new System.Drawing.Size(672, 144);
            this.tabPageSNRGPS.TabIndex = 0;
            this.tabPageSNRGPS.Text = "GPS";
            this.tabPageSNRGPS.UseVisualStyleBackColor = true;
            // 
            // vProgressBarGPS01
            // 
            this.vProgressBarGPS01.Location = new System.Drawing.Point(12, 10);
            this.vProgressBarGPS01.Name = "vProgressBarGPS01";
            this.vProgressBarGPS01.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGPS01.TabIndex = 0;
            this.vProgressBarGPS01.Value1 = 0;
            this.vProgressBarGPS01.Value2 = 0;
            this.vProgressBarGPS01.Value3 = 0;
            // 
            // vProgressBarGPS02
            // 
            this.vProgressBarGPS02.Location = new System.Drawing.Point(53, 10);
            this.vProgressBarGPS02.Name = "vProgressBarGPS02";
            this.vProgressBarGPS02.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGPS02.TabIndex = 1;
            this.vProgressBarGPS02.Value1 = 0;
            this.vProgressBarGPS02.Value2 = 0;
            this.vProgressBarGPS02.Value3 = 0;
            // 
            // vProgressBarGPS03
            // 
            this.vProgressBarGPS03.Location = new System.Drawing.Point(94, 10);
            this.vProgressBarGPS03.Name = "vProgressBarGPS03";
            this.vProgressBarGPS03.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGPS03.TabIndex = 2;
            this.vProgressBarGPS03.Value1 = 0;
            this.vProgressBarGPS03.Value2 = 0;
            this.vProgressBarGPS03.Value3 = 0;
            // 
            // vProgressBarGPS04
            // 
            this.vProgressBarGPS04.Location = new System.Drawing.Point(135, 10);
            this.vProgressBarGPS04.Name = "vProgressBarGPS04";
            this.vProgressBarGPS04.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGPS04.TabIndex = 3;
            this.vProgressBarGPS04.Value1 = 0;
            this.vProgressBarGPS04.Value2 = 0;
            this.vProgressBarGPS04.Value3 = 0;
            // 
            // vProgressBarGPS05
            // 
            this.vProgressBarGPS05.Location = new System.Drawing.Point(176, 10);
            this.vProgressBarGPS05.Name = "vProgressBarGPS05";
            this.vProgressBarGPS05.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGPS05.TabIndex = 4;
            this.vProgressBarGPS05.Value1 = 0;
            this.vProgressBarGPS05.Value2 = 0;
            this.vProgressBarGPS05.Value3 = 0;
            // 
            // vProgressBarGPS06
            // 
            this.vProgressBarGPS06.Location = new System.Drawing.Point(217, 10);
            this.vProgressBarGPS06.Name = "vProgressBarGPS06";
            this.vProgressBarGPS06.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGPS06.TabIndex = 5;
            this.vProgressBarGPS06.Value1 = 0;
            this.vProgressBarGPS06.Value2 = 0;
            this.vProgressBarGPS06.Value3 = 0;
            // 
            // vProgressBarGPS07
            // 
            this.vProgressBarGPS07.Location = new System.Drawing.Point(258, 10);
            this.vProgressBarGPS07.Name = "vProgressBarGPS07";
            this.vProgressBarGPS07.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGPS07.TabIndex = 6;
            this.vProgressBarGPS07.Value1 = 0;
            this.vProgressBarGPS07.Value2 = 0;
            this.vProgressBarGPS07.Value3 = 0;
            // 
            // vProgressBarGPS08
            // 
            this.vProgressBarGPS08.Location = new System.Drawing.Point(299, 10);
            this.vProgressBarGPS08.Name = "vProgressBarGPS08";
            this.vProgressBarGPS08.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGPS08.TabIndex = 7;
            this.vProgressBarGPS08.Value1 = 0;
            this.vProgressBarGPS08.Value2 = 0;
            this.vProgressBarGPS08.Value3 = 0;
            // 
            // vProgressBarGPS09
            // 
            this.vProgressBarGPS09.Location = new System.Drawing.Point(340, 10);
            this.vProgressBarGPS09.Name = "vProgressBarGPS09";
            this.vProgressBarGPS09.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGPS09.TabIndex = 8;
            this.vProgressBarGPS09.Value1 = 0;
            this.vProgressBarGPS09.Value2 = 0;
            this.vProgressBarGPS09.Value3 = 0;
            // 
            // vProgressBarGPS10
            // 
            this.vProgressBarGPS10.Location = new System.Drawing.Point(381, 10);
            this.vProgressBarGPS10.Name = "vProgressBarGPS10";
            this.vProgressBarGPS10.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGPS10.TabIndex = 9;
            this.vProgressBarGPS10.Value1 = 0;
            this.vProgressBarGPS10.Value2 = 0;
            this.vProgressBarGPS10.Value3 = 0;
            // 
            // vProgressBarGPS11
            // 
            this.vProgressBarGPS11.Location = new System.Drawing.Point(422, 10);
            this.vProgressBarGPS11.Name = "vProgressBarGPS11";
            this.vProgressBarGPS11.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGPS11.TabIndex = 10;
            this.vProgressBarGPS11.Value1 = 0;
            this.vProgressBarGPS11.Value2 = 0;
            this.vProgressBarGPS11.Value3 = 0;
            // 
            // vProgressBarGPS12
            // 
            this.vProgressBarGPS12.Location = new System.Drawing.Point(463, 10);
            this.vProgressBarGPS12.Name = "vProgressBarGPS12";
            this.vProgressBarGPS12.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGPS12.TabIndex = 11;
            this.vProgressBarGPS12.Value1 = 0;
            this.vProgressBarGPS12.Value2 = 0;
            this.vProgressBarGPS12.Value3 = 0;
            // 
            // vProgressBarGPS13
            // 
            this.vProgressBarGPS13.Location = new System.Drawing.Point(504, 10);
            this.vProgressBarGPS13.Name = "vProgressBarGPS13";
            this.vProgressBarGPS13.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGPS13.TabIndex = 12;
            this.vProgressBarGPS13.Value1 = 0;
            this.vProgressBarGPS13.Value2 = 0;
            this.vProgressBarGPS13.Value3 = 0;
            // 
            // vProgressBarGPS14
            // 
            this.vProgressBarGPS14.Location = new System.Drawing.Point(545, 10);
            this.vProgressBarGPS14.Name = "vProgressBarGPS14";
            this.vProgressBarGPS14.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGPS14.TabIndex = 13;
            this.vProgressBarGPS14.Value1 = 0;
            this.vProgressBarGPS14.Value2 = 0;
            this.vProgressBarGPS14.Value3 = 0;
            // 
            // vProgressBarGPS15
            // 
            this.vProgressBarGPS15.Location = new System.Drawing.Point(586, 10);
            this.vProgressBarGPS15.Name = "vProgressBarGPS15";
            this.vProgressBarGPS15.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGPS15.TabIndex = 14;
            this.vProgressBarGPS15.Value1 = 0;
            this.vProgressBarGPS15.Value2 = 0;
            this.vProgressBarGPS15.Value3 = 0;
            // 
            // vProgressBarGPS16
            // 
            this.vProgressBarGPS16.Location = new System.Drawing.Point(627, 10);
            this.vProgressBarGPS16.Name = "vProgressBarGPS16";
            this.vProgressBarGPS16.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGPS16.TabIndex = 15;
            this.vProgressBarGPS16.Value1 = 0;
            this.vProgressBarGPS16.Value2 = 0;
            this.vProgressBarGPS16.Value3 = 0;
            // 
            // tabPageSNRGLONASS
            // 
            this.tabPageSNRGLONASS.Controls.Add(this.vProgressBarGLONASS01);
            this.tabPageSNRGLONASS.Controls.Add(this.vProgressBarGLONASS02);
            this.tabPageSNRGLONASS.Controls.Add(this.vProgressBarGLONASS03);
            this.tabPageSNRGLONASS.Controls.Add(this.vProgressBarGLONASS04);
            this.tabPageSNRGLONASS.Controls.Add(this.vProgressBarGLONASS05);
            this.tabPageSNRGLONASS.Controls.Add(this.vProgressBarGLONASS06);
            this.tabPageSNRGLONASS.Controls.Add(this.vProgressBarGLONASS07);
            this.tabPageSNRGLONASS.Controls.Add(this.vProgressBarGLONASS08);
            this.tabPageSNRGLONASS.Controls.Add(this.vProgressBarGLONASS09);
            this.tabPageSNRGLONASS.Controls.Add(this.vProgressBarGLONASS10);
            this.tabPageSNRGLONASS.Controls.Add(this.vProgressBarGLONASS11);
            this.tabPageSNRGLONASS.Controls.Add(this.vProgressBarGLONASS12);
            this.tabPageSNRGLONASS.Controls.Add(this.vProgressBarGLONASS13);
            this.tabPageSNRGLONASS.Controls.Add(this.vProgressBarGLONASS14);
            this.tabPageSNRGLONASS.Controls.Add(this.vProgressBarGLONASS15);
            this.tabPageSNRGLONASS.Controls.Add(this.vProgressBarGLONASS16);
            this.tabPageSNRGLONASS.Location = new System.Drawing.Point(4, 22);
            this.tabPageSNRGLONASS.Name = "tabPageSNRGLONASS";
            this.tabPageSNRGLONASS.Size = new System.Drawing.Size(672, 144);
            this.tabPageSNRGLONASS.TabIndex = 1;
            this.tabPageSNRGLONASS.Text = "GLONASS";
            this.tabPageSNRGLONASS.UseVisualStyleBackColor = true;
            // 
            // vProgressBarGLONASS01
            // 
            this.vProgressBarGLONASS01.Location = new System.Drawing.Point(12, 10);
            this.vProgressBarGLONASS01.Name = "vProgressBarGLONASS01";
            this.vProgressBarGLONASS01.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGLONASS01.TabIndex = 0;
            this.vProgressBarGLONASS01.Value1 = 0;
            this.vProgressBarGLONASS01.Value2 = 0;
            this.vProgressBarGLONASS01.Value3 = 0;
            // 
            // vProgressBarGLONASS02
            // 
            this.vProgressBarGLONASS02.Location = new System.Drawing.Point(53, 10);
            this.vProgressBarGLONASS02.Name = "vProgressBarGLONASS02";
            this.vProgressBarGLONASS02.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGLONASS02.TabIndex = 1;
            this.vProgressBarGLONASS02.Value1 = 0;
            this.vProgressBarGLONASS02.Value2 = 0;
            this.vProgressBarGLONASS02.Value3 = 0;
            // 
            // vProgressBarGLONASS03
            // 
            this.vProgressBarGLONASS03.Location = new System.Drawing.Point(94, 10);
            this.vProgressBarGLONASS03.Name = "vProgressBarGLONASS03";
            this.vProgressBarGLONASS03.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGLONASS03.TabIndex = 2;
            this.vProgressBarGLONASS03.Value1 = 0;
            this.vProgressBarGLONASS03.Value2 = 0;
            this.vProgressBarGLONASS03.Value3 = 0;
            // 
            // vProgressBarGLONASS04
            // 
            this.vProgressBarGLONASS04.Location = new System.Drawing.Point(135, 10);
            this.vProgressBarGLONASS04.Name = "vProgressBarGLONASS04";
            this.vProgressBarGLONASS04.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGLONASS04.TabIndex = 3;
            this.vProgressBarGLONASS04.Value1 = 0;
            this.vProgressBarGLONASS04.Value2 = 0;
            this.vProgressBarGLONASS04.Value3 = 0;
            // 
            // vProgressBarGLONASS05
            // 
            this.vProgressBarGLONASS05.Location = new System.Drawing.Point(176, 10);
            this.vProgressBarGLONASS05.Name = "vProgressBarGLONASS05";
            this.vProgressBarGLONASS05.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGLONASS05.TabIndex = 4;
            this.vProgressBarGLONASS05.Value1 = 0;
            this.vProgressBarGLONASS05.Value2 = 0;
            this.vProgressBarGLONASS05.Value3 = 0;
            // 
            // vProgressBarGLONASS06
            // 
            this.vProgressBarGLONASS06.Location = new System.Drawing.Point(217, 10);
            this.vProgressBarGLONASS06.Name = "vProgressBarGLONASS06";
            this.vProgressBarGLONASS06.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGLONASS06.TabIndex = 5;
            this.vProgressBarGLONASS06.Value1 = 0;
            this.vProgressBarGLONASS06.Value2 = 0;
            this.vProgressBarGLONASS06.Value3 = 0;
            // 
            // vProgressBarGLONASS07
            // 
            this.vProgressBarGLONASS07.Location = new System.Drawing.Point(258, 10);
            this.vProgressBarGLONASS07.Name = "vProgressBarGLONASS07";
            this.vProgressBarGLONASS07.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGLONASS07.TabIndex = 6;
            this.vProgressBarGLONASS07.Value1 = 0;
            this.vProgressBarGLONASS07.Value2 = 0;
            this.vProgressBarGLONASS07.Value3 = 0;
            // 
            // vProgressBarGLONASS08
            // 
            this.vProgressBarGLONASS08.Location = new System.Drawing.Point(299, 10);
            this.vProgressBarGLONASS08.Name = "vProgressBarGLONASS08";
            this.vProgressBarGLONASS08.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGLONASS08.TabIndex = 7;
            this.vProgressBarGLONASS08.Value1 = 0;
            this.vProgressBarGLONASS08.Value2 = 0;
            this.vProgressBarGLONASS08.Value3 = 0;
            // 
            // vProgressBarGLONASS09
            // 
            this.vProgressBarGLONASS09.Location = new System.Drawing.Point(340, 10);
            this.vProgressBarGLONASS09.Name = "vProgressBarGLONASS09";
            this.vProgressBarGLONASS09.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGLONASS09.TabIndex = 8;
            this.vProgressBarGLONASS09.Value1 = 0;
            this.vProgressBarGLONASS09.Value2 = 0;
            this.vProgressBarGLONASS09.Value3 = 0;
            // 
            // vProgressBarGLONASS10
            // 
            this.vProgressBarGLONASS10.Location = new System.Drawing.Point(381, 10);
            this.vProgressBarGLONASS10.Name = "vProgressBarGLONASS10";
            this.vProgressBarGLONASS10.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGLONASS10.TabIndex = 9;
            this.vProgressBarGLONASS10.Value1 = 0;
            this.vProgressBarGLONASS10.Value2 = 0;
            this.vProgressBarGLONASS10.Value3 = 0;
            // 
            // vProgressBarGLONASS11
            // 
            this.vProgressBarGLONASS11.Location = new System.Drawing.Point(422, 10);
            this.vProgressBarGLONASS11.Name = "vProgressBarGLONASS11";
            this.vProgressBarGLONASS11.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGLONASS11.TabIndex = 10;
            this.vProgressBarGLONASS11.Value1 = 0;
            this.vProgressBarGLONASS11.Value2 = 0;
            this.vProgressBarGLONASS11.Value3 = 0;
            // 
            // vProgressBarGLONASS12
            // 
            this.vProgressBarGLONASS12.Location = new System.Drawing.Point(463, 10);
            this.vProgressBarGLONASS12.Name = "vProgressBarGLONASS12";
            this.vProgressBarGLONASS12.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGLONASS12.TabIndex = 11;
            this.vProgressBarGLONASS12.Value1 = 0;
            this.vProgressBarGLONASS12.Value2 = 0;
            this.vProgressBarGLONASS12.Value3 = 0;
            // 
            // vProgressBarGLONASS13
            // 
            this.vProgressBarGLONASS13.Location = new System.Drawing.Point(504, 10);
            this.vProgressBarGLONASS13.Name = "vProgressBarGLONASS13";
            this.vProgressBarGLONASS13.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGLONASS13.TabIndex = 12;
            this.vProgressBarGLONASS13.Value1 = 0;
            this.vProgressBarGLONASS13.Value2 = 0;
            this.vProgressBarGLONASS13.Value3 = 0;
            // 
            // vProgressBarGLONASS14
            // 
            this.vProgressBarGLONASS14.Location = new System.Drawing.Point(545, 10);
            this.vProgressBarGLONASS14.Name = "vProgressBarGLONASS14";
            this.vProgressBarGLONASS14.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGLONASS14.TabIndex = 13;
            this.vProgressBarGLONASS14.Value1 = 0;
            this.vProgressBarGLONASS14.Value2 = 0;
            this.vProgressBarGLONASS14.Value3 = 0;
            // 
            // vProgressBarGLONASS15
            // 
            this.vProgressBarGLONASS15.Location = new System.Drawing.Point(586, 10);
            this.vProgressBarGLONASS15.Name = "vProgressBarGLONASS15";
            this.vProgressBarGLONASS15.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGLONASS15.TabIndex = 14;
            this.vProgressBarGLONASS15.Value1 = 0;
            this.vProgressBarGLONASS15.Value2 = 0;
            this.vProgressBarGLONASS15.Value3 = 0;
            // 
            // vProgressBarGLONASS16
            // 
            this.vProgressBarGLONASS16.Location = new System.Drawing.Point(627, 10);
            this.vProgressBarGLONASS16.Name = "vProgressBarGLONASS16";
            this.vProgressBarGLONASS16.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGLONASS16.TabIndex = 15;
            this.vProgressBarGLONASS16.Value1 = 0;
            this.vProgressBarGLONASS16.Value2 = 0;
            this.vProgressBarGLONASS16.Value3 = 0;
            // 
            // tabPageSNRGalileo
            // 
            this.tabPageSNRGalileo.Controls.Add(this.vProgressBarGalileo01);
            this.tabPageSNRGalileo.Controls.Add(this.vProgressBarGalileo02);
            this.tabPageSNRGalileo.Controls.Add(this.vProgressBarGalileo03);
            this.tabPageSNRGalileo.Controls.Add(this.vProgressBarGalileo04);
            this.tabPageSNRGalileo.Controls.Add(this.vProgressBarGalileo05);
            this.tabPageSNRGalileo.Controls.Add(this.vProgressBarGalileo06);
            this.tabPageSNRGalileo.Controls.Add(this.vProgressBarGalileo07);
            this.tabPageSNRGalileo.Controls.Add(this.vProgressBarGalileo08);
            this.tabPageSNRGalileo.Controls.Add(this.vProgressBarGalileo09);
            this.tabPageSNRGalileo.Controls.Add(this.vProgressBarGalileo10);
            this.tabPageSNRGalileo.Controls.Add(this.vProgressBarGalileo11);
            this.tabPageSNRGalileo.Controls.Add(this.vProgressBarGalileo12);
            this.tabPageSNRGalileo.Controls.Add(this.vProgressBarGalileo13);
            this.tabPageSNRGalileo.Controls.Add(this.vProgressBarGalileo14);
            this.tabPageSNRGalileo.Controls.Add(this.vProgressBarGalileo15);
            this.tabPageSNRGalileo.Controls.Add(this.vProgressBarGalileo16);
            this.tabPageSNRGalileo.Location = new System.Drawing.Point(4, 22);
            this.tabPageSNRGalileo.Name = "tabPageSNRGalileo";
            this.tabPageSNRGalileo.Size = new System.Drawing.Size(672, 144);
            this.tabPageSNRGalileo.TabIndex = 2;
            this.tabPageSNRGalileo.Text = "Galileo";
            this.tabPageSNRGalileo.UseVisualStyleBackColor = true;
            // 
            // vProgressBarGalileo01
            // 
            this.vProgressBarGalileo01.Location = new System.Drawing.Point(12, 10);
            this.vProgressBarGalileo01.Name = "vProgressBarGalileo01";
            this.vProgressBarGalileo01.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGalileo01.TabIndex = 0;
            this.vProgressBarGalileo01.Value1 = 0;
            this.vProgressBarGalileo01.Value2 = 0;
            this.vProgressBarGalileo01.Value3 = 0;
            // 
            // vProgressBarGalileo02
            // 
            this.vProgressBarGalileo02.Location = new System.Drawing.Point(53, 10);
            this.vProgressBarGalileo02.Name = "vProgressBarGalileo02";
            this.vProgressBarGalileo02.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGalileo02.TabIndex = 1;
            this.vProgressBarGalileo02.Value1 = 0;
            this.vProgressBarGalileo02.Value2 = 0;
            this.vProgressBarGalileo02.Value3 = 0;
            // 
            // vProgressBarGalileo03
            // 
            this.vProgressBarGalileo03.Location = new System.Drawing.Point(94, 10);
            this.vProgressBarGalileo03.Name = "vProgressBarGalileo03";
            this.vProgressBarGalileo03.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGalileo03.TabIndex = 2;
            this.vProgressBarGalileo03.Value1 = 0;
            this.vProgressBarGalileo03.Value2 = 0;
            this.vProgressBarGalileo03.Value3 = 0;
            // 
            // vProgressBarGalileo04
            // 
            this.vProgressBarGalileo04.Location = new System.Drawing.Point(135, 10);
            this.vProgressBarGalileo04.Name = "vProgressBarGalileo04";
            this.vProgressBarGalileo04.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGalileo04.TabIndex = 3;
            this.vProgressBarGalileo04.Value1 = 0;
            this.vProgressBarGalileo04.Value2 = 0;
            this.vProgressBarGalileo04.Value3 = 0;
            // 
            // vProgressBarGalileo05
            // 
            this.vProgressBarGalileo05.Location = new System.Drawing.Point(176, 10);
            this.vProgressBarGalileo05.Name = "vProgressBarGalileo05";
            this.vProgressBarGalileo05.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGalileo05.TabIndex = 4;
            this.vProgressBarGalileo05.Value1 = 0;
            this.vProgressBarGalileo05.Value2 = 0;
            this.vProgressBarGalileo05.Value3 = 0;
            // 
            // vProgressBarGalileo06
            // 
            this.vProgressBarGalileo06.Location = new System.Drawing.Point(217, 10);
            this.vProgressBarGalileo06.Name = "vProgressBarGalileo06";
            this.vProgressBarGalileo06.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGalileo06.TabIndex = 5;
            this.vProgressBarGalileo06.Value1 = 0;
            this.vProgressBarGalileo06.Value2 = 0;
            this.vProgressBarGalileo06.Value3 = 0;
            // 
            // vProgressBarGalileo07
            // 
            this.vProgressBarGalileo07.Location = new System.Drawing.Point(258, 10);
            this.vProgressBarGalileo07.Name = "vProgressBarGalileo07";
            this.vProgressBarGalileo07.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGalileo07.TabIndex = 6;
            this.vProgressBarGalileo07.Value1 = 0;
            this.vProgressBarGalileo07.Value2 = 0;
            this.vProgressBarGalileo07.Value3 = 0;
            // 
            // vProgressBarGalileo08
            // 
            this.vProgressBarGalileo08.Location = new System.Drawing.Point(299, 10);
            this.vProgressBarGalileo08.Name = "vProgressBarGalileo08";
            this.vProgressBarGalileo08.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGalileo08.TabIndex = 7;
            this.vProgressBarGalileo08.Value1 = 0;
            this.vProgressBarGalileo08.Value2 = 0;
            this.vProgressBarGalileo08.Value3 = 0;
            // 
            // vProgressBarGalileo09
            // 
            this.vProgressBarGalileo09.Location = new System.Drawing.Point(340, 10);
            this.vProgressBarGalileo09.Name = "vProgressBarGalileo09";
            this.vProgressBarGalileo09.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGalileo09.TabIndex = 8;
            this.vProgressBarGalileo09.Value1 = 0;
            this.vProgressBarGalileo09.Value2 = 0;
            this.vProgressBarGalileo09.Value3 = 0;
            // 
            // vProgressBarGalileo10
            // 
            this.vProgressBarGalileo10.Location = new System.Drawing.Point(381, 10);
            this.vProgressBarGalileo10.Name = "vProgressBarGalileo10";
            this.vProgressBarGalileo10.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGalileo10.TabIndex = 9;
            this.vProgressBarGalileo10.Value1 = 0;
            this.vProgressBarGalileo10.Value2 = 0;
            this.vProgressBarGalileo10.Value3 = 0;
            // 
            // vProgressBarGalileo11
            // 
            this.vProgressBarGalileo11.Location = new System.Drawing.Point(422, 10);
            this.vProgressBarGalileo11.Name = "vProgressBarGalileo11";
            this.vProgressBarGalileo11.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGalileo11.TabIndex = 10;
            this.vProgressBarGalileo11.Value1 = 0;
            this.vProgressBarGalileo11.Value2 = 0;
            this.vProgressBarGalileo11.Value3 = 0;
            // 
            // vProgressBarGalileo12
            // 
            this.vProgressBarGalileo12.Location = new System.Drawing.Point(463, 10);
            this.vProgressBarGalileo12.Name = "vProgressBarGalileo12";
            this.vProgressBarGalileo12.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGalileo12.TabIndex = 11;
            this.vProgressBarGalileo12.Value1 = 0;
            this.vProgressBarGalileo12.Value2 = 0;
            this.vProgressBarGalileo12.Value3 = 0;
            // 
            // vProgressBarGalileo13
            // 
            this.vProgressBarGalileo13.Location = new System.Drawing.Point(504, 10);
            this.vProgressBarGalileo13.Name = "vProgressBarGalileo13";
            this.vProgressBarGalileo13.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGalileo13.TabIndex = 12;
            this.vProgressBarGalileo13.Value1 = 0;
            this.vProgressBarGalileo13.Value2 = 0;
            this.vProgressBarGalileo13.Value3 = 0;
            // 
            // vProgressBarGalileo14
            // 
            this.vProgressBarGalileo14.Location = new System.Drawing.Point(545, 10);
            this.vProgressBarGalileo14.Name = "vProgressBarGalileo14";
            this.vProgressBarGalileo14.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGalileo14.TabIndex = 13;
            this.vProgressBarGalileo14.Value1 = 0;
            this.vProgressBarGalileo14.Value2 = 0;
            this.vProgressBarGalileo14.Value3 = 0;
            // 
            // vProgressBarGalileo15
            // 
            this.vProgressBarGalileo15.Location = new System.Drawing.Point(586, 10);
            this.vProgressBarGalileo15.Name = "vProgressBarGalileo15";
            this.vProgressBarGalileo15.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGalileo15.TabIndex = 14;
            this.vProgressBarGalileo15.Value1 = 0;
            this.vProgressBarGalileo15.Value2 = 0;
            this.vProgressBarGalileo15.Value3 = 0;
            // 
            // vProgressBarGalileo16
            // 
            this.vProgressBarGalileo16.Location = new System.Drawing.Point(627, 10);
            this.vProgressBarGalileo16.Name = "vProgressBarGalileo16";
            this.vProgressBarGalileo16.Size = new System.Drawing.Size(28, 120);
            this.vProgressBarGalileo16.TabIndex = 15;
            this.vProgressBarGalileo16.Value1 = 0;
            this.vProgressBarGalileo16.Value2 = 0;
            this.vProgressBarGalileo16.Value3 = 0;
            // 
            // SatellitesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "SatellitesControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabControlSNRBars.ResumeLayout(false);
            this.tabPageSNRGPS.ResumeLayout(false);
            this.tabPageSNRGLONASS.ResumeLayout(false);
            this.tabPageSNRGalileo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAboveMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBelowMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSBAS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGLONASS)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Panel panelSatellitePolarPlot;
        protected System.Windows.Forms.RadioButton radioButtonMaster;
        protected System.Windows.Forms.RadioButton radioButtonSlave;
        private System.Windows.Forms.Label labelGNSSTracked;
        protected System.Windows.Forms.TextBox textBoxGNSSTracked;
        private System.Windows.Forms.Label labelAboveMask;
        protected System.Windows.Forms.TextBox textBoxAboveMask;
        private System.Windows.Forms.Label labelCorrections;
        protected System.Windows.Forms.TextBox textBoxCorrections;
        private System.Windows.Forms.Label labelUsedL1;
        protected System.Windows.Forms.TextBox textBoxUsedL1;
        private System.Windows.Forms.Label labelUsedL2;
        protected System.Windows.Forms.TextBox textBoxUsedL2;
        private System.Windows.Forms.Label labelUsedG1;
        protected System.Windows.Forms.TextBox textBoxUsedG1;
        private System.Windows.Forms.Label labelUsedG2;
        protected System.Windows.Forms.TextBox textBoxUsedG2;
        protected System.Windows.Forms.Label labelSBASSatsStatic;
        protected System.Windows.Forms.Label labelSBASTracked;
        protected System.Windows.Forms.TextBox textBoxSBASTracked;
        protected System.Windows.Forms.Label labelSBASUsed;
        protected System.Windows.Forms.TextBox textBoxSBASUsed;
        protected System.Windows.Forms.PictureBox pictureBoxAboveMask;
        private System.Windows.Forms.Label labelLegendAboveMask;
        protected System.Windows.Forms.PictureBox pictureBoxBelowMask;
        private System.Windows.Forms.Label labelLegendBelowMask;
        protected System.Windows.Forms.PictureBox pictureBoxSBAS;
        private System.Windows.Forms.Label labelLegendSBAS;
        protected System.Windows.Forms.PictureBox pictureBoxGLONASS;
        private System.Windows.Forms.Label labelLegendGLONASS;
        protected System.Windows.Forms.TabControl tabControlSNRBars;
        private System.Windows.Forms.TabPage tabPageSNRGPS;
        protected System.Windows.Forms.TabPage tabPageSNRGLONASS;
        protected System.Windows.Forms.TabPage tabPageSNRGalileo;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGPS01;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGPS02;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGPS03;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGPS04;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGPS05;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGPS06;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGPS07;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGPS08;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGPS09;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGPS10;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGPS11;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGPS12;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGPS13;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGPS14;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGPS15;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGPS16;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGLONASS01;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGLONASS02;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGLONASS03;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGLONASS04;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGLONASS05;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGLONASS06;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGLONASS07;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGLONASS08;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGLONASS09;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGLONASS10;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGLONASS11;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGLONASS12;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGLONASS13;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGLONASS14;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGLONASS15;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGLONASS16;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGalileo01;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGalileo02;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGalileo03;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGalileo04;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGalileo05;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGalileo06;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGalileo07;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGalileo08;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGalileo09;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGalileo10;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGalileo11;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGalileo12;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGalileo13;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGalileo14;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGalileo15;
        protected CustomControls.VerticalProgressBarHeaderText vProgressBarGalileo16;
    }
}
