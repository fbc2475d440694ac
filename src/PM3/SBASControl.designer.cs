namespace PM3
{
    partial class SBASControl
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
            this.components = new System.ComponentModel.Container();
            this.textBoxPRN2_Az = new System.Windows.Forms.TextBox();
            this.textBoxPRN2_Ele = new System.Windows.Forms.TextBox();
            this.textBoxPRN2_Lon = new System.Windows.Forms.TextBox();
            this.textBoxPRN1_Az = new System.Windows.Forms.TextBox();
            this.textBoxPRN1_Ele = new System.Windows.Forms.TextBox();
            this.textBoxPRN1_Lon = new System.Windows.Forms.TextBox();
            this.textBoxPRN3 = new System.Windows.Forms.TextBox();
            this.textBoxPRN2 = new System.Windows.Forms.TextBox();
            this.textBoxPRN1 = new System.Windows.Forms.TextBox();
            this.labelPlotLowerScale = new System.Windows.Forms.Label();
            this.labelPlotScaleX0 = new System.Windows.Forms.Label();
            this.labelPlotScaleX1 = new System.Windows.Forms.Label();
            this.labelPlotScaleX2 = new System.Windows.Forms.Label();
            this.labelPlotScaleX3 = new System.Windows.Forms.Label();
            this.labelPlotScaleX4 = new System.Windows.Forms.Label();
            this.labelPlotScaleX5 = new System.Windows.Forms.Label();
            this.labelMiddleLowScale = new System.Windows.Forms.Label();
            this.labelCenterScale = new System.Windows.Forms.Label();
            this.labelPlotMiddleUpScale = new System.Windows.Forms.Label();
            this.labelPlotUpperScale = new System.Windows.Forms.Label();
            this.comboBoxSBASPRN3 = new System.Windows.Forms.ComboBox();
            this.comboBoxSBASPRN2 = new System.Windows.Forms.ComboBox();
            this.comboBoxSBASPRN1 = new System.Windows.Forms.ComboBox();
            this.radioButtonSBASPRNManual = new System.Windows.Forms.RadioButton();
            this.radioButtonSBASAutoMode = new System.Windows.Forms.RadioButton();
            this.labelPRN1_BER = new System.Windows.Forms.Label();
            this.labelBER = new System.Windows.Forms.Label();
            this.labelChannel3PRN = new System.Windows.Forms.Label();
            this.labelChannel2PRN = new System.Windows.Forms.Label();
            this.labelElevationPRN1 = new System.Windows.Forms.Label();
            this.labelLongitudePRN1 = new System.Windows.Forms.Label();
            this.labelAzimuthPRN1 = new System.Windows.Forms.Label();
            this.labelChannel1PRN = new System.Windows.Forms.Label();
            this.labelPRN2_BER = new System.Windows.Forms.Label();
            this.labelPRN3_BER = new System.Windows.Forms.Label();
            this.labelPRN1 = new System.Windows.Forms.Label();
            this.textBoxPRN3_Lon = new System.Windows.Forms.TextBox();
            this.textBoxPRN3_Ele = new System.Windows.Forms.TextBox();
            this.textBoxPRN3_Az = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelBERErrorPlot = new CustomControls.CustomPanel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.scrollLeftMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scrollRightMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonXLeft = new System.Windows.Forms.Button();
            this.buttonXRight = new System.Windows.Forms.Button();
            this.verticalProgressBar3 = new CustomControls.VerticalProgressBar();
            this.verticalProgressBar2 = new CustomControls.VerticalProgressBar();
            this.verticalProgressBar1 = new CustomControls.VerticalProgressBar();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelBERErrorPlot.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxPRN2_Az
            // 
            this.textBoxPRN2_Az.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN2_Az.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxPRN2_Az.Location = new System.Drawing.Point(302, 353);
            this.textBoxPRN2_Az.Multiline = true;
            this.textBoxPRN2_Az.Name = "textBoxPRN2_Az";
            this.textBoxPRN2_Az.ReadOnly = true;
            this.textBoxPRN2_Az.Size = new System.Drawing.Size(38, 19);
            this.textBoxPRN2_Az.TabIndex = 108;
            this.textBoxPRN2_Az.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPRN2_Ele
            // 
            this.textBoxPRN2_Ele.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN2_Ele.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxPRN2_Ele.Location = new System.Drawing.Point(302, 335);
            this.textBoxPRN2_Ele.Multiline = true;
            this.textBoxPRN2_Ele.Name = "textBoxPRN2_Ele";
            this.textBoxPRN2_Ele.ReadOnly = true;
            this.textBoxPRN2_Ele.Size = new System.Drawing.Size(38, 19);
            this.textBoxPRN2_Ele.TabIndex = 107;
            this.textBoxPRN2_Ele.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPRN2_Lon
            // 
            this.textBoxPRN2_Lon.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN2_Lon.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxPRN2_Lon.Location = new System.Drawing.Point(302, 317);
            this.textBoxPRN2_Lon.Multiline = true;
            this.textBoxPRN2_Lon.Name = "textBoxPRN2_Lon";
            this.textBoxPRN2_Lon.ReadOnly = true;
            this.textBoxPRN2_Lon.Size = new System.Drawing.Size(38, 19);
            this.textBoxPRN2_Lon.TabIndex = 106;
            this.textBoxPRN2_Lon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPRN1_Az
            // 
            this.textBoxPRN1_Az.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN1_Az.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxPRN1_Az.Location = new System.Drawing.Point(240, 353);
            this.textBoxPRN1_Az.Multiline = true;
            this.textBoxPRN1_Az.Name = "textBoxPRN1_Az";
            this.textBoxPRN1_Az.ReadOnly = true;
            this.textBoxPRN1_Az.Size = new System.Drawing.Size(38, 19);
            this.textBoxPRN1_Az.TabIndex = 105;
            this.textBoxPRN1_Az.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPRN1_Ele
            // 
            this.textBoxPRN1_Ele.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN1_Ele.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxPRN1_Ele.Location = new System.Drawing.Point(240, 335);
            this.textBoxPRN1_Ele.Multiline = true;
            this.textBoxPRN1_Ele.Name = "textBoxPRN1_Ele";
            this.textBoxPRN1_Ele.ReadOnly = true;
            this.textBoxPRN1_Ele.Size = new System.Drawing.Size(38, 19);
            this.textBoxPRN1_Ele.TabIndex = 104;
            this.textBoxPRN1_Ele.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPRN1_Lon
            // 
            this.textBoxPRN1_Lon.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN1_Lon.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxPRN1_Lon.Location = new System.Drawing.Point(240, 317);
            this.textBoxPRN1_Lon.Multiline = true;
            this.textBoxPRN1_Lon.Name = "textBoxPRN1_Lon";
            this.textBoxPRN1_Lon.ReadOnly = true;
            this.textBoxPRN1_Lon.Size = new System.Drawing.Size(38, 19);
            this.textBoxPRN1_Lon.TabIndex = 103;
            this.textBoxPRN1_Lon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPRN3
            // 
            this.textBoxPRN3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN3.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxPRN3.Location = new System.Drawing.Point(367, 299);
            this.textBoxPRN3.Name = "textBoxPRN3";
            this.textBoxPRN3.ReadOnly = true;
            this.textBoxPRN3.Size = new System.Drawing.Size(42, 20);
            this.textBoxPRN3.TabIndex = 116;
            // 
            // textBoxPRN2
            // 
            this.textBoxPRN2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN2.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxPRN2.Location = new System.Drawing.Point(302, 299);
            this.textBoxPRN2.Name = "textBoxPRN2";
            this.textBoxPRN2.ReadOnly = true;
            this.textBoxPRN2.Size = new System.Drawing.Size(42, 20);
            this.textBoxPRN2.TabIndex = 115;
            // 
            // textBoxPRN1
            // 
            this.textBoxPRN1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN1.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxPRN1.Location = new System.Drawing.Point(240, 299);
            this.textBoxPRN1.Name = "textBoxPRN1";
            this.textBoxPRN1.ReadOnly = true;
            this.textBoxPRN1.Size = new System.Drawing.Size(42, 20);
            this.textBoxPRN1.TabIndex = 114;
            // 
            // labelPlotLowerScale
            // 
            this.labelPlotLowerScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPlotLowerScale.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPlotLowerScale.Location = new System.Drawing.Point(547, 194);
            this.labelPlotLowerScale.Name = "labelPlotLowerScale";
            this.labelPlotLowerScale.Size = new System.Drawing.Size(47, 13);
            this.labelPlotLowerScale.TabIndex = 142;
            this.labelPlotLowerScale.Text = "0";
            // 
            // labelPlotScaleX0
            // 
            this.labelPlotScaleX0.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPlotScaleX0.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPlotScaleX0.Location = new System.Drawing.Point(537, 205);
            this.labelPlotScaleX0.Name = "labelPlotScaleX0";
            this.labelPlotScaleX0.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX0.TabIndex = 143;
            this.labelPlotScaleX0.Text = "0";
            // 
            // labelPlotScaleX1
            // 
            this.labelPlotScaleX1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPlotScaleX1.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPlotScaleX1.Location = new System.Drawing.Point(458, 204);
            this.labelPlotScaleX1.Name = "labelPlotScaleX1";
            this.labelPlotScaleX1.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX1.TabIndex = 144;
            this.labelPlotScaleX1.Text = "100";
            // 
            // labelPlotScaleX2
            // 
            this.labelPlotScaleX2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPlotScaleX2.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPlotScaleX2.Location = new System.Drawing.Point(378, 205);
            this.labelPlotScaleX2.Name = "labelPlotScaleX2";
            this.labelPlotScaleX2.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX2.TabIndex = 145;
            this.labelPlotScaleX2.Text = "200";
            // 
            // labelPlotScaleX3
            // 
            this.labelPlotScaleX3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPlotScaleX3.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPlotScaleX3.Location = new System.Drawing.Point(298, 205);
            this.labelPlotScaleX3.Name = "labelPlotScaleX3";
            this.labelPlotScaleX3.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX3.TabIndex = 146;
            this.labelPlotScaleX3.Text = "300";
            // 
            // labelPlotScaleX4
            // 
            this.labelPlotScaleX4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPlotScaleX4.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPlotScaleX4.Location = new System.Drawing.Point(218, 205);
            this.labelPlotScaleX4.Name = "labelPlotScaleX4";
            this.labelPlotScaleX4.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX4.TabIndex = 147;
            this.labelPlotScaleX4.Text = "400";
            // 
            // labelPlotScaleX5
            // 
            this.labelPlotScaleX5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPlotScaleX5.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPlotScaleX5.Location = new System.Drawing.Point(137, 205);
            this.labelPlotScaleX5.Name = "labelPlotScaleX5";
            this.labelPlotScaleX5.Size = new System.Drawing.Size(45, 13);
            this.labelPlotScaleX5.TabIndex = 148;
            this.labelPlotScaleX5.Text = "500";
            // 
            // labelMiddleLowScale
            // 
            this.labelMiddleLowScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelMiddleLowScale.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelMiddleLowScale.Location = new System.Drawing.Point(547, 155);
            this.labelMiddleLowScale.Name = "labelMiddleLowScale";
            this.labelMiddleLowScale.Size = new System.Drawing.Size(47, 13);
            this.labelMiddleLowScale.TabIndex = 149;
            this.labelMiddleLowScale.Text = "125";
            // 
            // labelCenterScale
            // 
            this.labelCenterScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelCenterScale.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelCenterScale.Location = new System.Drawing.Point(547, 116);
            this.labelCenterScale.Name = "labelCenterScale";
            this.labelCenterScale.Size = new System.Drawing.Size(47, 13);
            this.labelCenterScale.TabIndex = 150;
            this.labelCenterScale.Text = "250";
            // 
            // labelPlotMiddleUpScale
            // 
            this.labelPlotMiddleUpScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPlotMiddleUpScale.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPlotMiddleUpScale.Location = new System.Drawing.Point(547, 77);
            this.labelPlotMiddleUpScale.Name = "labelPlotMiddleUpScale";
            this.labelPlotMiddleUpScale.Size = new System.Drawing.Size(47, 13);
            this.labelPlotMiddleUpScale.TabIndex = 151;
            this.labelPlotMiddleUpScale.Text = "375";
            // 
            // labelPlotUpperScale
            // 
            this.labelPlotUpperScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPlotUpperScale.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPlotUpperScale.Location = new System.Drawing.Point(547, 38);
            this.labelPlotUpperScale.Name = "labelPlotUpperScale";
            this.labelPlotUpperScale.Size = new System.Drawing.Size(47, 13);
            this.labelPlotUpperScale.TabIndex = 152;
            this.labelPlotUpperScale.Text = "500";
            // 
            // comboBoxSBASPRN3
            // 
            this.comboBoxSBASPRN3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxSBASPRN3.Font = new System.Drawing.Font("Verdana", 8F);
            this.comboBoxSBASPRN3.Items.AddRange(new object[] {
            "120",
            "121",
            "122",
            "123",
            "124",
            "125",
            "126",
            "127",
            "128",
            "129",
            "130",
            "131",
            "132",
            "133",
            "134",
            "135",
            "136",
            "137",
            "138",
            "139",
            "140",
            "141",
            "142",
            "143",
            "144",
            "145",
            "146",
            "147",
            "148",
            "149",
            "150",
            "151",
            "152",
            "153",
            "154",
            "155",
            "156",
            "157",
            "158"});
            this.comboBoxSBASPRN3.Location = new System.Drawing.Point(367, 298);
            this.comboBoxSBASPRN3.Name = "comboBoxSBASPRN3";
            this.comboBoxSBASPRN3.Size = new System.Drawing.Size(60, 21);
            this.comboBoxSBASPRN3.TabIndex = 102;
            // 
            // comboBoxSBASPRN2
            // 
            this.comboBoxSBASPRN2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxSBASPRN2.Font = new System.Drawing.Font("Verdana", 8F);
            this.comboBoxSBASPRN2.Items.AddRange(new object[] {
            "120",
            "121",
            "122",
            "123",
            "124",
            "125",
            "126",
            "127",
            "128",
            "129",
            "130",
            "131",
            "132",
            "133",
            "134",
            "135",
            "136",
            "137",
            "138",
            "139",
            "140",
            "141",
            "142",
            "143",
            "144",
            "145",
            "146",
            "147",
            "148",
            "149",
            "150",
            "151",
            "152",
            "153",
            "154",
            "155",
            "156",
            "157",
            "158"});
            this.comboBoxSBASPRN2.Location = new System.Drawing.Point(302, 298);
            this.comboBoxSBASPRN2.Name = "comboBoxSBASPRN2";
            this.comboBoxSBASPRN2.Size = new System.Drawing.Size(59, 21);
            this.comboBoxSBASPRN2.TabIndex = 101;
            // 
            // comboBoxSBASPRN1
            // 
            this.comboBoxSBASPRN1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxSBASPRN1.Font = new System.Drawing.Font("Verdana", 8F);
            this.comboBoxSBASPRN1.Items.AddRange(new object[] {
            "120",
            "121",
            "122",
            "123",
            "124",
            "125",
            "126",
            "127",
            "128",
            "129",
            "130",
            "131",
            "132",
            "133",
            "134",
            "135",
            "136",
            "137",
            "138",
            "139",
            "140",
            "141",
            "142",
            "143",
            "144",
            "145",
            "146",
            "147",
            "148",
            "149",
            "150",
            "151",
            "152",
            "153",
            "154",
            "155",
            "156",
            "157",
            "158"});
            this.comboBoxSBASPRN1.Location = new System.Drawing.Point(240, 298);
            this.comboBoxSBASPRN1.Name = "comboBoxSBASPRN1";
            this.comboBoxSBASPRN1.Size = new System.Drawing.Size(59, 21);
            this.comboBoxSBASPRN1.TabIndex = 100;
            // 
            // radioButtonSBASPRNManual
            // 
            this.radioButtonSBASPRNManual.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.radioButtonSBASPRNManual.Checked = true;
            this.radioButtonSBASPRNManual.Font = new System.Drawing.Font("Verdana", 8F);
            this.radioButtonSBASPRNManual.Location = new System.Drawing.Point(349, 254);
            this.radioButtonSBASPRNManual.Name = "radioButtonSBASPRNManual";
            this.radioButtonSBASPRNManual.Size = new System.Drawing.Size(100, 20);
            this.radioButtonSBASPRNManual.TabIndex = 113;
            this.radioButtonSBASPRNManual.TabStop = true;
            this.radioButtonSBASPRNManual.Text = "Manual Mode";
            // 
            // radioButtonSBASAutoMode
            // 
            this.radioButtonSBASAutoMode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.radioButtonSBASAutoMode.Font = new System.Drawing.Font("Verdana", 8F);
            this.radioButtonSBASAutoMode.Location = new System.Drawing.Point(243, 255);
            this.radioButtonSBASAutoMode.Name = "radioButtonSBASAutoMode";
            this.radioButtonSBASAutoMode.Size = new System.Drawing.Size(100, 20);
            this.radioButtonSBASAutoMode.TabIndex = 112;
            this.radioButtonSBASAutoMode.Text = "Auto Mode";
            // 
            // labelPRN1_BER
            // 
            this.labelPRN1_BER.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPRN1_BER.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPRN1_BER.Location = new System.Drawing.Point(260, 375);
            this.labelPRN1_BER.Name = "labelPRN1_BER";
            this.labelPRN1_BER.Size = new System.Drawing.Size(35, 19);
            this.labelPRN1_BER.TabIndex = 153;
            this.labelPRN1_BER.Text = "500";
            this.labelPRN1_BER.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelBER
            // 
            this.labelBER.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelBER.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelBER.Location = new System.Drawing.Point(199, 375);
            this.labelBER.Name = "labelBER";
            this.labelBER.Size = new System.Drawing.Size(32, 19);
            this.labelBER.TabIndex = 154;
            this.labelBER.Text = "BER";
            // 
            // labelChannel3PRN
            // 
            this.labelChannel3PRN.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelChannel3PRN.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelChannel3PRN.ForeColor = System.Drawing.Color.Maroon;
            this.labelChannel3PRN.Location = new System.Drawing.Point(381, 301);
            this.labelChannel3PRN.Name = "labelChannel3PRN";
            this.labelChannel3PRN.Size = new System.Drawing.Size(50, 20);
            this.labelChannel3PRN.TabIndex = 155;
            this.labelChannel3PRN.Text = "Ch 3";
            // 
            // labelChannel2PRN
            // 
            this.labelChannel2PRN.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelChannel2PRN.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelChannel2PRN.ForeColor = System.Drawing.Color.Green;
            this.labelChannel2PRN.Location = new System.Drawing.Point(316, 301);
            this.labelChannel2PRN.Name = "labelChannel2PRN";
            this.labelChannel2PRN.Size = new System.Drawing.Size(50, 20);
            this.labelChannel2PRN.TabIndex = 156;
            this.labelChannel2PRN.Text = "Ch 2";
            // 
            // labelElevationPRN1
            // 
            this.labelElevationPRN1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelElevationPRN1.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelElevationPRN1.Location = new System.Drawing.Point(199, 336);
            this.labelElevationPRN1.Name = "labelElevationPRN1";
            this.labelElevationPRN1.Size = new System.Drawing.Size(64, 20);
            this.labelElevationPRN1.TabIndex = 157;
            this.labelElevationPRN1.Text = "Ele";
            // 
            // labelLongitudePRN1
            // 
            this.labelLongitudePRN1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelLongitudePRN1.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelLongitudePRN1.Location = new System.Drawing.Point(199, 316);
            this.labelLongitudePRN1.Name = "labelLongitudePRN1";
            this.labelLongitudePRN1.Size = new System.Drawing.Size(64, 20);
            this.labelLongitudePRN1.TabIndex = 158;
            this.labelLongitudePRN1.Text = "Lon";
            // 
            // labelAzimuthPRN1
            // 
            this.labelAzimuthPRN1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelAzimuthPRN1.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelAzimuthPRN1.Location = new System.Drawing.Point(199, 357);
            this.labelAzimuthPRN1.Name = "labelAzimuthPRN1";
            this.labelAzimuthPRN1.Size = new System.Drawing.Size(50, 20);
            this.labelAzimuthPRN1.TabIndex = 159;
            this.labelAzimuthPRN1.Text = "Az";
            // 
            // labelChannel1PRN
            // 
            this.labelChannel1PRN.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelChannel1PRN.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelChannel1PRN.ForeColor = System.Drawing.Color.Blue;
            this.labelChannel1PRN.Location = new System.Drawing.Point(254, 301);
            this.labelChannel1PRN.Name = "labelChannel1PRN";
            this.labelChannel1PRN.Size = new System.Drawing.Size(50, 20);
            this.labelChannel1PRN.TabIndex = 160;
            this.labelChannel1PRN.Text = "Ch 1";
            // 
            // labelPRN2_BER
            // 
            this.labelPRN2_BER.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPRN2_BER.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPRN2_BER.Location = new System.Drawing.Point(322, 375);
            this.labelPRN2_BER.Name = "labelPRN2_BER";
            this.labelPRN2_BER.Size = new System.Drawing.Size(35, 19);
            this.labelPRN2_BER.TabIndex = 161;
            this.labelPRN2_BER.Text = "500";
            this.labelPRN2_BER.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelPRN3_BER
            // 
            this.labelPRN3_BER.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPRN3_BER.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPRN3_BER.Location = new System.Drawing.Point(387, 375);
            this.labelPRN3_BER.Name = "labelPRN3_BER";
            this.labelPRN3_BER.Size = new System.Drawing.Size(35, 19);
            this.labelPRN3_BER.TabIndex = 162;
            this.labelPRN3_BER.Text = "500";
            this.labelPRN3_BER.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelPRN3_BER.Visible = false;
            // 
            // labelPRN1
            // 
            this.labelPRN1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPRN1.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPRN1.Location = new System.Drawing.Point(199, 298);
            this.labelPRN1.Name = "labelPRN1";
            this.labelPRN1.Size = new System.Drawing.Size(64, 20);
            this.labelPRN1.TabIndex = 163;
            this.labelPRN1.Text = "PRN";
            // 
            // textBoxPRN3_Lon
            // 
            this.textBoxPRN3_Lon.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN3_Lon.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxPRN3_Lon.Location = new System.Drawing.Point(367, 317);
            this.textBoxPRN3_Lon.Multiline = true;
            this.textBoxPRN3_Lon.Name = "textBoxPRN3_Lon";
            this.textBoxPRN3_Lon.ReadOnly = true;
            this.textBoxPRN3_Lon.Size = new System.Drawing.Size(38, 19);
            this.textBoxPRN3_Lon.TabIndex = 109;
            this.textBoxPRN3_Lon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPRN3_Ele
            // 
            this.textBoxPRN3_Ele.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN3_Ele.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxPRN3_Ele.Location = new System.Drawing.Point(367, 335);
            this.textBoxPRN3_Ele.Multiline = true;
            this.textBoxPRN3_Ele.Name = "textBoxPRN3_Ele";
            this.textBoxPRN3_Ele.ReadOnly = true;
            this.textBoxPRN3_Ele.Size = new System.Drawing.Size(38, 19);
            this.textBoxPRN3_Ele.TabIndex = 110;
            this.textBoxPRN3_Ele.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPRN3_Az
            // 
            this.textBoxPRN3_Az.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPRN3_Az.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxPRN3_Az.Location = new System.Drawing.Point(367, 353);
            this.textBoxPRN3_Az.Multiline = true;
            this.textBoxPRN3_Az.Name = "textBoxPRN3_Az";
            this.textBoxPRN3_Az.ReadOnly = true;
            this.textBoxPRN3_Az.Size = new System.Drawing.Size(38, 19);
            this.textBoxPRN3_Az.TabIndex = 111;
            this.textBoxPRN3_Az.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
            this.panel1.TabIndex = 164;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "SBAS";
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
            this.panel2.Controls.Add(this.panelBERErrorPlot);
            this.panel2.Controls.Add(this.verticalProgressBar3);
            this.panel2.Controls.Add(this.verticalProgressBar2);
            this.panel2.Controls.Add(this.verticalProgressBar1);
            this.panel2.Controls.Add(this.textBoxPRN2_Az);
            this.panel2.Controls.Add(this.textBoxPRN2_Ele);
            this.panel2.Controls.Add(this.textBoxPRN2_Lon);
            this.panel2.Controls.Add(this.textBoxPRN1_Az);
            this.panel2.Controls.Add(this.textBoxPRN1_Ele);
            this.panel2.Controls.Add(this.textBoxPRN1_Lon);
            this.panel2.Controls.Add(this.textBoxPRN3);
            this.panel2.Controls.Add(this.textBoxPRN2);
            this.panel2.Controls.Add(this.textBoxPRN1);
            this.panel2.Controls.Add(this.labelPlotLowerScale);
            this.panel2.Controls.Add(this.labelPlotScaleX0);
            this.panel2.Controls.Add(this.labelPlotScaleX1);
            this.panel2.Controls.Add(this.labelPlotScaleX2);
            this.panel2.Controls.Add(this.labelPlotScaleX3);
            this.panel2.Controls.Add(this.labelPlotScaleX4);
            this.panel2.Controls.Add(this.labelPlotScaleX5);
            this.panel2.Controls.Add(this.labelMiddleLowScale);
            this.panel2.Controls.Add(this.labelCenterScale);
            this.panel2.Controls.Add(this.labelPlotMiddleUpScale);
            this.panel2.Controls.Add(this.labelPlotUpperScale);
            this.panel2.Controls.Add(this.comboBoxSBASPRN3);
            this.panel2.Controls.Add(this.comboBoxSBASPRN2);
            this.panel2.Controls.Add(this.comboBoxSBASPRN1);
            this.panel2.Controls.Add(this.radioButtonSBASPRNManual);
            this.panel2.Controls.Add(this.radioButtonSBASAutoMode);
            this.panel2.Controls.Add(this.labelPRN1_BER);
            this.panel2.Controls.Add(this.labelBER);
            this.panel2.Controls.Add(this.labelChannel3PRN);
            this.panel2.Controls.Add(this.labelChannel2PRN);
            this.panel2.Controls.Add(this.labelElevationPRN1);
            this.panel2.Controls.Add(this.labelLongitudePRN1);
            this.panel2.Controls.Add(this.labelAzimuthPRN1);
            this.panel2.Controls.Add(this.labelChannel1PRN);
            this.panel2.Controls.Add(this.labelPRN2_BER);
            this.panel2.Controls.Add(this.labelPRN3_BER);
            this.panel2.Controls.Add(this.labelPRN1);
            this.panel2.Controls.Add(this.textBoxPRN3_Lon);
            this.panel2.Controls.Add(this.textBoxPRN3_Ele);
            this.panel2.Controls.Add(this.textBoxPRN3_Az);
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 469);
            this.panel2.TabIndex = 165;
            // 
            // panelBERErrorPlot
            // 
            this.panelBERErrorPlot.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelBERErrorPlot.ContextMenuStrip = this.contextMenuStrip1;
            this.panelBERErrorPlot.Controls.Add(this.buttonXLeft);
            this.panelBERErrorPlot.Controls.Add(this.buttonXRight);
            this.panelBERErrorPlot.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelBERErrorPlot.Location = new System.Drawing.Point(145, 42);
            this.panelBERErrorPlot.Name = "panelBERErrorPlot";
            this.panelBERErrorPlot.Size = new System.Drawing.Size(396, 160);
            this.panelBERErrorPlot.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scrollLeftMenuItem,
            this.scrollRightMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(135, 48);
            // 
            // scrollLeftMenuItem
            // 
            this.scrollLeftMenuItem.Name = "scrollLeftMenuItem";
            this.scrollLeftMenuItem.Size = new System.Drawing.Size(134, 22);
            this.scrollLeftMenuItem.Text = "Scroll Left";
            // 
            // scrollRightMenuItem
            // 
            this.scrollRightMenuItem.Name = "scrollRightMenuItem";
            this.scrollRightMenuItem.Size = new System.Drawing.Size(134, 22);
            this.scrollRightMenuItem.Text = "Scroll Right";
            // 
            // buttonXLeft
            // 
            this.buttonXLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXLeft.Location = new System.Drawing.Point(0, 140);
            this.buttonXLeft.Name = "buttonXLeft";
            this.buttonXLeft.Size = new System.Drawing.Size(26, 20);
            this.buttonXLeft.TabIndex = 167;
            this.buttonXLeft.Text = "<";
            // 
            // buttonXRight
            // 
            this.buttonXRight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXRight.Location = new System.Drawing.Point(26, 140);
            this.buttonXRight.Name = "buttonXRight";
            this.buttonXRight.Size = new System.Drawing.Size(26, 20);
            this.buttonXRight.TabIndex = 168;
            this.buttonXRight.Text = ">";
            // 
            // verticalProgressBar3
            // 
            this.verticalProgressBar3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.verticalProgressBar3.BarColor1 = System.Drawing.Color.Blue;
            this.verticalProgressBar3.BarColor2 = System.Drawing.Color.Green;
            this.verticalProgressBar3.BarColor3 = System.Drawing.Color.Maroon;
            this.verticalProgressBar3.Bars = 1;
            this.verticalProgressBar3.Location = new System.Drawing.Point(405, 318);
            this.verticalProgressBar3.Maximum1 = 100;
            this.verticalProgressBar3.Maximum2 = 100;
            this.verticalProgressBar3.Maximum3 = 100;
            this.verticalProgressBar3.Minimum = 0;
            this.verticalProgressBar3.Name = "verticalProgressBar3";
            this.verticalProgressBar3.Size = new System.Drawing.Size(21, 55);
            this.verticalProgressBar3.TabIndex = 141;
            this.verticalProgressBar3.Value1 = 0;
            this.verticalProgressBar3.Value2 = 0;
            this.verticalProgressBar3.Value3 = 0;
            // 
            // verticalProgressBar2
            // 
            this.verticalProgressBar2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.verticalProgressBar2.BarColor1 = System.Drawing.Color.Blue;
            this.verticalProgressBar2.BarColor2 = System.Drawing.Color.Green;
            this.verticalProgressBar2.BarColor3 = System.Drawing.Color.Maroon;
            this.verticalProgressBar2.Bars = 1;
            this.verticalProgressBar2.Location = new System.Drawing.Point(340, 318);
            this.verticalProgressBar2.Maximum1 = 100;
            this.verticalProgressBar2.Maximum2 = 100;
            this.verticalProgressBar2.Maximum3 = 100;
            this.verticalProgressBar2.Minimum = 0;
            this.verticalProgressBar2.Name = "verticalProgressBar2";
            this.verticalProgressBar2.Size = new System.Drawing.Size(21, 55);
            this.verticalProgressBar2.TabIndex = 140;
            this.verticalProgressBar2.Value1 = 0;
            this.verticalProgressBar2.Value2 = 0;
            this.verticalProgressBar2.Value3 = 0;
            // 
            // verticalProgressBar1
            // 
            this.verticalProgressBar1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.verticalProgressBar1.BarColor1 = System.Drawing.Color.Blue;
            this.verticalProgressBar1.BarColor2 = System.Drawing.Color.Green;
            this.verticalProgressBar1.BarColor3 = System.Drawing.Color.Maroon;
            this.verticalProgressBar1.Bars = 1;
            this.verticalProgressBar1.Location = new System.Drawing.Point(278, 318);
            this.verticalProgressBar1.Maximum1 = 100;
            this.verticalProgressBar1.Maximum2 = 100;
            this.verticalProgressBar1.Maximum3 = 100;
            this.verticalProgressBar1.Minimum = 0;
            this.verticalProgressBar1.Name = "verticalProgressBar1";
            this.verticalProgressBar1.Size = new System.Drawing.Size(21, 55);
            this.verticalProgressBar1.TabIndex = 139;
            this.verticalProgressBar1.Value1 = 0;
            this.verticalProgressBar1.Value2 = 0;
            this.verticalProgressBar1.Value3 = 0;
            // 
            // SBASControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "SBASControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelBERErrorPlot.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        protected CustomControls.CustomPanel panelBERErrorPlot;
        protected System.Windows.Forms.TextBox textBoxPRN2_Az;
        protected System.Windows.Forms.TextBox textBoxPRN2_Ele;
        protected System.Windows.Forms.TextBox textBoxPRN2_Lon;
        protected System.Windows.Forms.TextBox textBoxPRN1_Az;
        protected System.Windows.Forms.TextBox textBoxPRN1_Ele;
        protected System.Windows.Forms.TextBox textBoxPRN1_Lon;
        protected System.Windows.Forms.TextBox textBoxPRN3;
        protected System.Windows.Forms.TextBox textBoxPRN2;
        protected System.Windows.Forms.TextBox textBoxPRN1;
        protected System.Windows.Forms.RadioButton radioButtonSBASPRNManual;
        protected System.Windows.Forms.RadioButton radioButtonSBASAutoMode;
        protected System.Windows.Forms.TextBox textBoxPRN3_Lon;
        protected System.Windows.Forms.TextBox textBoxPRN3_Ele;
        protected System.Windows.Forms.TextBox textBoxPRN3_Az;
        protected CustomControls.VerticalProgressBar verticalProgressBar1;
        protected CustomControls.VerticalProgressBar verticalProgressBar2;
        protected CustomControls.VerticalProgressBar verticalProgressBar3;
        protected System.Windows.Forms.Label labelPlotScaleX0;
        protected System.Windows.Forms.Label labelPlotScaleX1;
        protected System.Windows.Forms.Label labelPlotScaleX2;
        protected System.Windows.Forms.Label labelPlotScaleX3;
        protected System.Windows.Forms.Label labelPlotScaleX4;
        protected System.Windows.Forms.Label labelPlotScaleX5;
        protected System.Windows.Forms.Label labelPlotLowerScale;
        protected System.Windows.Forms.Label labelMiddleLowScale;
        protected System.Windows.Forms.Label labelCenterScale;
        protected System.Windows.Forms.Label labelPlotMiddleUpScale;
        protected System.Windows.Forms.Label labelPlotUpperScale;
        protected System.Windows.Forms.Label labelPRN1_BER;
        protected System.Windows.Forms.Label labelPRN2_BER;
        protected System.Windows.Forms.Label labelPRN3_BER;
        protected System.Windows.Forms.ComboBox comboBoxSBASPRN3;
        protected System.Windows.Forms.ComboBox comboBoxSBASPRN2;
        protected System.Windows.Forms.ComboBox comboBoxSBASPRN1;
        protected System.Windows.Forms.Label labelBER;
        protected System.Windows.Forms.Label labelChannel3PRN;
        protected System.Windows.Forms.Label labelChannel2PRN;
        protected System.Windows.Forms.Label labelElevationPRN1;
        protected System.Windows.Forms.Label labelLongitudePRN1;
        protected System.Windows.Forms.Label labelAzimuthPRN1;
        protected System.Windows.Forms.Label labelChannel1PRN;
        protected System.Windows.Forms.Label labelPRN1;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Button buttonXLeft;
        protected System.Windows.Forms.Button buttonXRight;
        protected System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        protected System.Windows.Forms.ToolStripMenuItem scrollLeftMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem scrollRightMenuItem;
    }
}
