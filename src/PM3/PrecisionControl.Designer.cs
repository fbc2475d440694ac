#region Using directives

using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace PM3 
{
    public class PrecisionControl : System.Windows.Forms.UserControl
    {
        #region Class variables

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.TextBox textBoxAltitudePrecision;
        protected System.Windows.Forms.TextBox textBoxErrorEllipseAzimuth;
        protected CustomControls.CustomPanel panelPrecisionErrorEllipse;
        protected System.Windows.Forms.Label labelPrecisionScaleBottomRight;
        protected System.Windows.Forms.Label labelPrecisionScaleBottomLeft;
        protected System.Windows.Forms.Label labelPrecisionScaleTopLeft;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label labelPrecisionZero1;
        protected System.Windows.Forms.Label labelPrecisionAzimuthDegrees;
        protected System.Windows.Forms.TextBox textBoxErrorEllipseB;
        protected System.Windows.Forms.TextBox textBoxErrorEllipseA;
        protected Label labelErrorEllipseAzimuth;
        protected Label labelErrorEllipseB;
        protected Label labelErrorEllipseA;
        protected System.Windows.Forms.ComboBox comboBoxPrecisionProbability;
        protected System.Windows.Forms.Label labelAltitudePrecision;
        protected System.Windows.Forms.TextBox textBoxEastingPrecision;
        protected System.Windows.Forms.Label labelEastingPrecision;
        protected System.Windows.Forms.TextBox textBoxNorthingPrecision;
        protected System.Windows.Forms.Label labelNorthingPrecision;
        protected System.Windows.Forms.TextBox textBoxPrecisionPDOP;
        protected System.Windows.Forms.Label labelPrecisionPDOP;
        protected System.Windows.Forms.TextBox textBoxPrecisionVDOP;
        protected System.Windows.Forms.Label labelPrecisionVDOP;
        protected System.Windows.Forms.TextBox textBoxPrecisionHDOP;
        protected System.Windows.Forms.Label labelPrecisionHDOP;
        protected System.Windows.Forms.Label labelPrecisionScaleTopRight;
        protected System.Windows.Forms.ComboBox comboBoxPrecisionUnits;        
        protected System.Windows.Forms.Panel panel1;
        protected Label labelTitle;
        protected Button buttonClose;
        private System.Windows.Forms.Panel panel2;

        #endregion

        #region Constructors/destructors

        public PrecisionControl()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        private void InitializeComponent()
        {
            this.textBoxAltitudePrecision = new System.Windows.Forms.TextBox();
            this.textBoxErrorEllipseAzimuth = new System.Windows.Forms.TextBox();
            this.labelPrecisionScaleBottomRight = new System.Windows.Forms.Label();
            this.labelPrecisionScaleBottomLeft = new System.Windows.Forms.Label();
            this.labelPrecisionScaleTopLeft = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelPrecisionZero1 = new System.Windows.Forms.Label();
            this.labelPrecisionAzimuthDegrees = new System.Windows.Forms.Label();
            this.textBoxErrorEllipseB = new System.Windows.Forms.TextBox();
            this.textBoxErrorEllipseA = new System.Windows.Forms.TextBox();
            this.labelErrorEllipseAzimuth = new System.Windows.Forms.Label();
            this.labelErrorEllipseB = new System.Windows.Forms.Label();
            this.labelErrorEllipseA = new System.Windows.Forms.Label();
            this.comboBoxPrecisionProbability = new System.Windows.Forms.ComboBox();
            this.labelAltitudePrecision = new System.Windows.Forms.Label();
            this.textBoxEastingPrecision = new System.Windows.Forms.TextBox();
            this.labelEastingPrecision = new System.Windows.Forms.Label();
            this.textBoxNorthingPrecision = new System.Windows.Forms.TextBox();
            this.labelNorthingPrecision = new System.Windows.Forms.Label();
            this.textBoxPrecisionPDOP = new System.Windows.Forms.TextBox();
            this.labelPrecisionPDOP = new System.Windows.Forms.Label();
            this.textBoxPrecisionVDOP = new System.Windows.Forms.TextBox();
            this.labelPrecisionVDOP = new System.Windows.Forms.Label();
            this.textBoxPrecisionHDOP = new System.Windows.Forms.TextBox();
            this.labelPrecisionHDOP = new System.Windows.Forms.Label();
            this.labelPrecisionScaleTopRight = new System.Windows.Forms.Label();
            this.comboBoxPrecisionUnits = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelPrecisionErrorEllipse = new CustomControls.CustomPanel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxAltitudePrecision
            // 
            this.textBoxAltitudePrecision.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxAltitudePrecision.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxAltitudePrecision.Location = new System.Drawing.Point(348, 104);
            this.textBoxAltitudePrecision.Multiline = true;
            this.textBoxAltitudePrecision.Name = "textBoxAltitudePrecision";
            this.textBoxAltitudePrecision.Size = new System.Drawing.Size(54, 19);
            this.textBoxAltitudePrecision.TabIndex = 75;
            this.textBoxAltitudePrecision.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxErrorEllipseAzimuth
            // 
            this.textBoxErrorEllipseAzimuth.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxErrorEllipseAzimuth.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxErrorEllipseAzimuth.Location = new System.Drawing.Point(550, 338);
            this.textBoxErrorEllipseAzimuth.Multiline = true;
            this.textBoxErrorEllipseAzimuth.Name = "textBoxErrorEllipseAzimuth";
            this.textBoxErrorEllipseAzimuth.Size = new System.Drawing.Size(57, 19);
            this.textBoxErrorEllipseAzimuth.TabIndex = 77;
            this.textBoxErrorEllipseAzimuth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelPrecisionScaleBottomRight
            // 
            this.labelPrecisionScaleBottomRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPrecisionScaleBottomRight.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPrecisionScaleBottomRight.Location = new System.Drawing.Point(468, 429);
            this.labelPrecisionScaleBottomRight.Name = "labelPrecisionScaleBottomRight";
            this.labelPrecisionScaleBottomRight.Size = new System.Drawing.Size(80, 13);
            this.labelPrecisionScaleBottomRight.TabIndex = 104;
            this.labelPrecisionScaleBottomRight.Text = "0";
            this.labelPrecisionScaleBottomRight.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelPrecisionScaleBottomLeft
            // 
            this.labelPrecisionScaleBottomLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPrecisionScaleBottomLeft.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPrecisionScaleBottomLeft.Location = new System.Drawing.Point(180, 429);
            this.labelPrecisionScaleBottomLeft.Name = "labelPrecisionScaleBottomLeft";
            this.labelPrecisionScaleBottomLeft.Size = new System.Drawing.Size(80, 13);
            this.labelPrecisionScaleBottomLeft.TabIndex = 105;
            this.labelPrecisionScaleBottomLeft.Text = "0";
            this.labelPrecisionScaleBottomLeft.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelPrecisionScaleTopLeft
            // 
            this.labelPrecisionScaleTopLeft.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPrecisionScaleTopLeft.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPrecisionScaleTopLeft.Location = new System.Drawing.Point(180, 150);
            this.labelPrecisionScaleTopLeft.Name = "labelPrecisionScaleTopLeft";
            this.labelPrecisionScaleTopLeft.Size = new System.Drawing.Size(80, 13);
            this.labelPrecisionScaleTopLeft.TabIndex = 106;
            this.labelPrecisionScaleTopLeft.Text = "0";
            this.labelPrecisionScaleTopLeft.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.Font = new System.Drawing.Font("Verdana", 8F);
            this.label3.Location = new System.Drawing.Point(352, 429);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 13);
            this.label3.TabIndex = 107;
            this.label3.Text = "0";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.Font = new System.Drawing.Font("Verdana", 8F);
            this.label2.Location = new System.Drawing.Point(201, 287);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 108;
            this.label2.Text = "0";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Font = new System.Drawing.Font("Verdana", 8F);
            this.label1.Location = new System.Drawing.Point(487, 287);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.TabIndex = 109;
            this.label1.Text = "0";
            // 
            // labelPrecisionZero1
            // 
            this.labelPrecisionZero1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPrecisionZero1.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPrecisionZero1.Location = new System.Drawing.Point(352, 150);
            this.labelPrecisionZero1.Name = "labelPrecisionZero1";
            this.labelPrecisionZero1.Size = new System.Drawing.Size(14, 13);
            this.labelPrecisionZero1.TabIndex = 110;
            this.labelPrecisionZero1.Text = "0";
            // 
            // labelPrecisionAzimuthDegrees
            // 
            this.labelPrecisionAzimuthDegrees.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPrecisionAzimuthDegrees.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelPrecisionAzimuthDegrees.Location = new System.Drawing.Point(606, 338);
            this.labelPrecisionAzimuthDegrees.Name = "labelPrecisionAzimuthDegrees";
            this.labelPrecisionAzimuthDegrees.Size = new System.Drawing.Size(10, 18);
            this.labelPrecisionAzimuthDegrees.TabIndex = 111;
            this.labelPrecisionAzimuthDegrees.Text = "°";
            // 
            // textBoxErrorEllipseB
            // 
            this.textBoxErrorEllipseB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxErrorEllipseB.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxErrorEllipseB.Location = new System.Drawing.Point(550, 268);
            this.textBoxErrorEllipseB.Multiline = true;
            this.textBoxErrorEllipseB.Name = "textBoxErrorEllipseB";
            this.textBoxErrorEllipseB.Size = new System.Drawing.Size(57, 19);
            this.textBoxErrorEllipseB.TabIndex = 78;
            this.textBoxErrorEllipseB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxErrorEllipseA
            // 
            this.textBoxErrorEllipseA.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxErrorEllipseA.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxErrorEllipseA.Location = new System.Drawing.Point(550, 207);
            this.textBoxErrorEllipseA.Multiline = true;
            this.textBoxErrorEllipseA.Name = "textBoxErrorEllipseA";
            this.textBoxErrorEllipseA.Size = new System.Drawing.Size(54, 19);
            this.textBoxErrorEllipseA.TabIndex = 79;
            this.textBoxErrorEllipseA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelErrorEllipseAzimuth
            // 
            this.labelErrorEllipseAzimuth.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelErrorEllipseAzimuth.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelErrorEllipseAzimuth.Location = new System.Drawing.Point(550, 323);
            this.labelErrorEllipseAzimuth.Name = "labelErrorEllipseAzimuth";
            this.labelErrorEllipseAzimuth.Size = new System.Drawing.Size(62, 18);
            this.labelErrorEllipseAzimuth.TabIndex = 114;
            this.labelErrorEllipseAzimuth.Text = "Azimuth";
            // 
            // labelErrorEllipseB
            // 
            this.labelErrorEllipseB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelErrorEllipseB.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelErrorEllipseB.Location = new System.Drawing.Point(553, 252);
            this.labelErrorEllipseB.Name = "labelErrorEllipseB";
            this.labelErrorEllipseB.Size = new System.Drawing.Size(60, 18);
            this.labelErrorEllipseB.TabIndex = 115;
            this.labelErrorEllipseB.Text = "b (1σ)";
            // 
            // labelErrorEllipseA
            // 
            this.labelErrorEllipseA.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelErrorEllipseA.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelErrorEllipseA.Location = new System.Drawing.Point(550, 191);
            this.labelErrorEllipseA.Name = "labelErrorEllipseA";
            this.labelErrorEllipseA.Size = new System.Drawing.Size(60, 18);
            this.labelErrorEllipseA.TabIndex = 116;
            this.labelErrorEllipseA.Text = "a (1σ)";
            // 
            // comboBoxPrecisionProbability
            // 
            this.comboBoxPrecisionProbability.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxPrecisionProbability.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrecisionProbability.Font = new System.Drawing.Font("Verdana", 8F);
            this.comboBoxPrecisionProbability.Items.AddRange(new object[] {
            "CEP (50%)",
            "1σ (66%)",
            "2σ (95%)",
            "3σ (99%)"});
            this.comboBoxPrecisionProbability.Location = new System.Drawing.Point(494, 80);
            this.comboBoxPrecisionProbability.Name = "comboBoxPrecisionProbability";
            this.comboBoxPrecisionProbability.Size = new System.Drawing.Size(89, 21);
            this.comboBoxPrecisionProbability.TabIndex = 76;
            // 
            // labelAltitudePrecision
            // 
            this.labelAltitudePrecision.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelAltitudePrecision.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelAltitudePrecision.Location = new System.Drawing.Point(232, 106);
            this.labelAltitudePrecision.Name = "labelAltitudePrecision";
            this.labelAltitudePrecision.Size = new System.Drawing.Size(110, 18);
            this.labelAltitudePrecision.TabIndex = 117;
            this.labelAltitudePrecision.Text = "Altitude Precision";
            // 
            // textBoxEastingPrecision
            // 
            this.textBoxEastingPrecision.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxEastingPrecision.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxEastingPrecision.Location = new System.Drawing.Point(348, 82);
            this.textBoxEastingPrecision.Multiline = true;
            this.textBoxEastingPrecision.Name = "textBoxEastingPrecision";
            this.textBoxEastingPrecision.Size = new System.Drawing.Size(54, 19);
            this.textBoxEastingPrecision.TabIndex = 74;
            this.textBoxEastingPrecision.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelEastingPrecision
            // 
            this.labelEastingPrecision.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelEastingPrecision.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelEastingPrecision.Location = new System.Drawing.Point(232, 84);
            this.labelEastingPrecision.Name = "labelEastingPrecision";
            this.labelEastingPrecision.Size = new System.Drawing.Size(124, 18);
            this.labelEastingPrecision.TabIndex = 118;
            this.labelEastingPrecision.Text = "Longitude Precision";
            // 
            // textBoxNorthingPrecision
            // 
            this.textBoxNorthingPrecision.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxNorthingPrecision.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxNorthingPrecision.Location = new System.Drawing.Point(348, 61);
            this.textBoxNorthingPrecision.Multiline = true;
            this.textBoxNorthingPrecision.Name = "textBoxNorthingPrecision";
            this.textBoxNorthingPrecision.Size = new System.Drawing.Size(54, 19);
            this.textBoxNorthingPrecision.TabIndex = 72;
            this.textBoxNorthingPrecision.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelNorthingPrecision
            // 
            this.labelNorthingPrecision.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelNorthingPrecision.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelNorthingPrecision.Location = new System.Drawing.Point(232, 63);
            this.labelNorthingPrecision.Name = "labelNorthingPrecision";
            this.labelNorthingPrecision.Size = new System.Drawing.Size(110, 18);
            this.labelNorthingPrecision.TabIndex = 119;
            this.labelNorthingPrecision.Text = "Latitude Precision";
            // 
            // textBoxPrecisionPDOP
            // 
            this.textBoxPrecisionPDOP.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPrecisionPDOP.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxPrecisionPDOP.Location = new System.Drawing.Point(429, 21);
            this.textBoxPrecisionPDOP.Multiline = true;
            this.textBoxPrecisionPDOP.Name = "textBoxPrecisionPDOP";
            this.textBoxPrecisionPDOP.Size = new System.Drawing.Size(48, 19);
            this.textBoxPrecisionPDOP.TabIndex = 71;
            this.textBoxPrecisionPDOP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelPrecisionPDOP
            // 
            this.labelPrecisionPDOP.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPrecisionPDOP.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPrecisionPDOP.Location = new System.Drawing.Point(388, 24);
            this.labelPrecisionPDOP.Name = "labelPrecisionPDOP";
            this.labelPrecisionPDOP.Size = new System.Drawing.Size(52, 17);
            this.labelPrecisionPDOP.TabIndex = 120;
            this.labelPrecisionPDOP.Text = "PDOP";
            // 
            // textBoxPrecisionVDOP
            // 
            this.textBoxPrecisionVDOP.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPrecisionVDOP.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxPrecisionVDOP.Location = new System.Drawing.Point(339, 22);
            this.textBoxPrecisionVDOP.Multiline = true;
            this.textBoxPrecisionVDOP.Name = "textBoxPrecisionVDOP";
            this.textBoxPrecisionVDOP.Size = new System.Drawing.Size(48, 19);
            this.textBoxPrecisionVDOP.TabIndex = 70;
            this.textBoxPrecisionVDOP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelPrecisionVDOP
            // 
            this.labelPrecisionVDOP.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPrecisionVDOP.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPrecisionVDOP.Location = new System.Drawing.Point(299, 24);
            this.labelPrecisionVDOP.Name = "labelPrecisionVDOP";
            this.labelPrecisionVDOP.Size = new System.Drawing.Size(52, 17);
            this.labelPrecisionVDOP.TabIndex = 121;
            this.labelPrecisionVDOP.Text = "VDOP";
            // 
            // textBoxPrecisionHDOP
            // 
            this.textBoxPrecisionHDOP.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPrecisionHDOP.Font = new System.Drawing.Font("Verdana", 8F);
            this.textBoxPrecisionHDOP.Location = new System.Drawing.Point(250, 22);
            this.textBoxPrecisionHDOP.Multiline = true;
            this.textBoxPrecisionHDOP.Name = "textBoxPrecisionHDOP";
            this.textBoxPrecisionHDOP.Size = new System.Drawing.Size(48, 19);
            this.textBoxPrecisionHDOP.TabIndex = 69;
            this.textBoxPrecisionHDOP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelPrecisionHDOP
            // 
            this.labelPrecisionHDOP.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPrecisionHDOP.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPrecisionHDOP.Location = new System.Drawing.Point(211, 24);
            this.labelPrecisionHDOP.Name = "labelPrecisionHDOP";
            this.labelPrecisionHDOP.Size = new System.Drawing.Size(52, 17);
            this.labelPrecisionHDOP.TabIndex = 122;
            this.labelPrecisionHDOP.Text = "HDOP";
            // 
            // labelPrecisionScaleTopRight
            // 
            this.labelPrecisionScaleTopRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPrecisionScaleTopRight.Font = new System.Drawing.Font("Verdana", 8F);
            this.labelPrecisionScaleTopRight.Location = new System.Drawing.Point(456, 150);
            this.labelPrecisionScaleTopRight.Name = "labelPrecisionScaleTopRight";
            this.labelPrecisionScaleTopRight.Size = new System.Drawing.Size(80, 13);
            this.labelPrecisionScaleTopRight.TabIndex = 123;
            this.labelPrecisionScaleTopRight.Text = "0";
            this.labelPrecisionScaleTopRight.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // comboBoxPrecisionUnits
            // 
            this.comboBoxPrecisionUnits.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxPrecisionUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrecisionUnits.Font = new System.Drawing.Font("Verdana", 8F);
            this.comboBoxPrecisionUnits.Items.AddRange(new object[] {
            "m",
            "ft"});
            this.comboBoxPrecisionUnits.Location = new System.Drawing.Point(429, 80);
            this.comboBoxPrecisionUnits.Name = "comboBoxPrecisionUnits";
            this.comboBoxPrecisionUnits.Size = new System.Drawing.Size(62, 21);
            this.comboBoxPrecisionUnits.TabIndex = 102;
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
            this.panel1.TabIndex = 124;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Precision";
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
            this.panel2.Controls.Add(this.panelPrecisionErrorEllipse);
            this.panel2.Controls.Add(this.textBoxAltitudePrecision);
            this.panel2.Controls.Add(this.textBoxErrorEllipseAzimuth);
            this.panel2.Controls.Add(this.labelPrecisionScaleBottomRight);
            this.panel2.Controls.Add(this.labelPrecisionScaleBottomLeft);
            this.panel2.Controls.Add(this.labelPrecisionScaleTopLeft);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.labelPrecisionZero1);
            this.panel2.Controls.Add(this.labelPrecisionAzimuthDegrees);
            this.panel2.Controls.Add(this.textBoxErrorEllipseB);
            this.panel2.Controls.Add(this.textBoxErrorEllipseA);
            this.panel2.Controls.Add(this.labelErrorEllipseAzimuth);
            this.panel2.Controls.Add(this.labelErrorEllipseB);
            this.panel2.Controls.Add(this.labelErrorEllipseA);
            this.panel2.Controls.Add(this.labelAltitudePrecision);
            this.panel2.Controls.Add(this.textBoxEastingPrecision);
            this.panel2.Controls.Add(this.labelEastingPrecision);
            this.panel2.Controls.Add(this.textBoxNorthingPrecision);
            this.panel2.Controls.Add(this.labelNorthingPrecision);
            this.panel2.Controls.Add(this.textBoxPrecisionPDOP);
            this.panel2.Controls.Add(this.labelPrecisionPDOP);
            this.panel2.Controls.Add(this.textBoxPrecisionVDOP);
            this.panel2.Controls.Add(this.labelPrecisionVDOP);
            this.panel2.Controls.Add(this.textBoxPrecisionHDOP);
            this.panel2.Controls.Add(this.labelPrecisionHDOP);
            this.panel2.Controls.Add(this.labelPrecisionScaleTopRight);
            this.panel2.Controls.Add(this.comboBoxPrecisionUnits);
            this.panel2.Controls.Add(this.comboBoxPrecisionProbability);
            this.panel2.Location = new System.Drawing.Point(2, 35);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(698, 465);
            this.panel2.TabIndex = 125;
            // 
            // panelPrecisionErrorEllipse
            // 
            this.panelPrecisionErrorEllipse.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelPrecisionErrorEllipse.Location = new System.Drawing.Point(221, 166);
            this.panelPrecisionErrorEllipse.Name = "panelPrecisionErrorEllipse";
            this.panelPrecisionErrorEllipse.Size = new System.Drawing.Size(260, 260);
            this.panelPrecisionErrorEllipse.TabIndex = 103;
            // 
            // PrecisionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "PrecisionControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
