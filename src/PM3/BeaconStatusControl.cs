/*
 * Lays out a 700 by 500 status panel: a title strip with an X button over a white area holding a
 * properties list and four single-bar vertical gauges with scale and value labels, all starting at
 * zero.
 */
using System.Windows.Forms;
using System.Drawing;
using CustomControls;

namespace PM3
{
    public class BeaconStatusControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        protected Panel panel1;
        protected Label labelTitle;
        protected Button buttonClose;
        /// <summary>
        /// Each gauge's Maximum matches the text of its Top label. For example, bar 2 uses 25
        /// beside labelSNRTop "25", so changing a range means editing both.
        /// </summary>
        protected VerticalProgressBar verticalProgressBar4;
        protected VerticalProgressBar verticalProgressBar3;
        protected Label labelWER;
        protected VerticalProgressBar verticalProgressBar2;
        protected VerticalProgressBar verticalProgressBar1;
        protected Label labelSSValue;
        protected Label labelSSBottom;
        protected Label labelSS;
        protected Label labelSSTop;
        protected Label labelSNRValue;
        protected Label labelSNRBottom;
        protected Label labelSNR;
        protected Label labelSNRTop;
        protected Label labelMTPValue;
        protected Label labelMTPBottom;
        protected Label labelMTP;
        protected Label labelMTPTop;
        protected Label labelQValue;
        protected Label labelBottomQ;
        protected Label labelTopQ;
        protected PropertiesControlView propertiesControlView1;
        protected Panel panel2;

        public BeaconStatusControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on both panels and on the control before properties are set, and
        /// resumed at the end, so positioning runs once.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.labelTitle = new Label();
            this.buttonClose = new Button();
            this.verticalProgressBar4 = new VerticalProgressBar();
            this.verticalProgressBar3 = new VerticalProgressBar();
            this.labelWER = new Label();
            this.verticalProgressBar2 = new VerticalProgressBar();
            this.verticalProgressBar1 = new VerticalProgressBar();
            this.labelSSValue = new Label();
            this.labelSSBottom = new Label();
            this.labelSS = new Label();
            this.labelSSTop = new Label();
            this.labelSNRValue = new Label();
            this.labelSNRBottom = new Label();
            this.labelSNR = new Label();
            this.labelSNRTop = new Label();
            this.labelMTPValue = new Label();
            this.labelMTPBottom = new Label();
            this.labelMTP = new Label();
            this.labelMTPTop = new Label();
            this.labelQValue = new Label();
            this.labelBottomQ = new Label();
            this.labelTopQ = new Label();
            this.panel2 = new Panel();
            this.propertiesControlView1 = new PropertiesControlView();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.Cornsilk;
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(700, 25);
            this.panel1.TabIndex = 121;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.labelTitle.Location = new Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(208, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Beacon - Status";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonClose.BackColor = Color.Cornsilk;
            this.buttonClose.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.buttonClose.Location = new Point(676, 2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(21, 20);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "X";
            this.buttonClose.UseVisualStyleBackColor = false;
            // 
            // verticalProgressBar4
            // 
            this.verticalProgressBar4.Anchor = AnchorStyles.Top;
            this.verticalProgressBar4.BarColor1 = Color.Blue;
            this.verticalProgressBar4.BarColor2 = Color.Green;
            this.verticalProgressBar4.BarColor3 = Color.Maroon;
            this.verticalProgressBar4.Bars = 1;
            this.verticalProgressBar4.Location = new Point(497, 266);
            this.verticalProgressBar4.Maximum1 = 100;
            this.verticalProgressBar4.Maximum2 = 100;
            this.verticalProgressBar4.Maximum3 = 100;
            this.verticalProgressBar4.Minimum = 0;
            this.verticalProgressBar4.Name = "verticalProgressBar4";
            this.verticalProgressBar4.Size = new Size(25, 97);
            this.verticalProgressBar4.TabIndex = 37;
            this.verticalProgressBar4.Value1 = 0;
            this.verticalProgressBar4.Value2 = 0;
            this.verticalProgressBar4.Value3 = 0;
            // 
            // verticalProgressBar3
            // 
            this.verticalProgressBar3.Anchor = AnchorStyles.Top;
            this.verticalProgressBar3.BarColor1 = Color.Blue;
            this.verticalProgressBar3.BarColor2 = Color.Green;
            this.verticalProgressBar3.BarColor3 = Color.Maroon;
            this.verticalProgressBar3.Bars = 1;
            this.verticalProgressBar3.Location = new Point(389, 266);
            this.verticalProgressBar3.Maximum1 = 100;
            this.verticalProgressBar3.Maximum2 = 100;
            this.verticalProgressBar3.Maximum3 = 100;
            this.verticalProgressBar3.Minimum = 0;
            this.verticalProgressBar3.Name = "verticalProgressBar3";
            this.verticalProgressBar3.Size = new Size(25, 97);
            this.verticalProgressBar3.TabIndex = 36;
            this.verticalProgressBar3.Value1 = 0;
            this.verticalProgressBar3.Value2 = 0;
            this.verticalProgressBar3.Value3 = 0;
            // 
            // labelWER
            // 
            this.labelWER.Anchor = AnchorStyles.Top;
            this.labelWER.Font = new Font("Verdana", 9F);
            this.labelWER.Location = new Point(455, 307);
            this.labelWER.Name = "labelWER";
            this.labelWER.Size = new Size(36, 17);
            this.labelWER.TabIndex = 38;
            this.labelWER.Text = "WER";
            this.labelWER.TextAlign = ContentAlignment.TopRight;
            // 
            // verticalProgressBar2
            // 
            this.verticalProgressBar2.Anchor = AnchorStyles.Top;
            this.verticalProgressBar2.BarColor1 = Color.Blue;
            this.verticalProgressBar2.BarColor2 = Color.Green;
            this.verticalProgressBar2.BarColor3 = Color.Maroon;
            this.verticalProgressBar2.Bars = 1;
            this.verticalProgressBar2.Location = new Point(302, 266);
            this.verticalProgressBar2.Maximum1 = 25;
            this.verticalProgressBar2.Maximum2 = 25;
            this.verticalProgressBar2.Maximum3 = 25;
            this.verticalProgressBar2.Minimum = 0;
            this.verticalProgressBar2.Name = "verticalProgressBar2";
            this.verticalProgressBar2.Size = new Size(25, 97);
            this.verticalProgressBar2.TabIndex = 35;
            this.verticalProgressBar2.Value1 = 0;
            this.verticalProgressBar2.Value2 = 0;
            this.verticalProgressBar2.Value3 = 0;
            // 
            // verticalProgressBar1
            // 
            this.verticalProgressBar1.Anchor = AnchorStyles.Top;
            this.verticalProgressBar1.BarColor1 = Color.Blue;
            this.verticalProgressBar1.BarColor2 = Color.Green;
            this.verticalProgressBar1.BarColor3 = Color.Maroon;
            this.verticalProgressBar1.Bars = 1;
            this.verticalProgressBar1.Location = new Point(217, 266);
            this.verticalProgressBar1.Maximum1 = 50;
            this.verticalProgressBar1.Maximum2 = 50;
            this.verticalProgressBar1.Maximum3 = 50;
            this.verticalProgressBar1.Minimum = 0;
            this.verticalProgressBar1.Name = "verticalProgressBar1";
            this.verticalProgressBar1.Size = new Size(25, 97);
            this.verticalProgressBar1.TabIndex = 34;
            this.verticalProgressBar1.Value1 = 0;
            this.verticalProgressBar1.Value2 = 0;
            this.verticalProgressBar1.Value3 = 0;
            // 
            // labelSSValue
            // 
            this.labelSSValue.Anchor = AnchorStyles.Top;
            this.labelSSValue.Font = new Font("Verdana", 9F);
            this.labelSSValue.Location = new Point(214, 363);
            this.labelSSValue.Name = "labelSSValue";
            this.labelSSValue.Size = new Size(28, 44);
            this.labelSSValue.TabIndex = 39;
            this.labelSSValue.Text = "0";
            this.labelSSValue.TextAlign = ContentAlignment.TopCenter;
            // 
            // labelSSBottom
            // 
            this.labelSSBottom.Anchor = AnchorStyles.Top;
            this.labelSSBottom.Font = new Font("Verdana", 9F);
            this.labelSSBottom.Location = new Point(183, 353);
            this.labelSSBottom.Name = "labelSSBottom";
            this.labelSSBottom.Size = new Size(28, 18);
            this.labelSSBottom.TabIndex = 40;
            this.labelSSBottom.Text = "0";
            this.labelSSBottom.TextAlign = ContentAlignment.TopRight;
            // 
            // labelSS
            // 
            this.labelSS.Anchor = AnchorStyles.Top;
            this.labelSS.Font = new Font("Verdana", 9F);
            this.labelSS.Location = new Point(183, 307);
            this.labelSS.Name = "labelSS";
            this.labelSS.Size = new Size(28, 20);
            this.labelSS.TabIndex = 41;
            this.labelSS.Text = "SS";
            this.labelSS.TextAlign = ContentAlignment.TopRight;
            // 
            // labelSSTop
            // 
            this.labelSSTop.Anchor = AnchorStyles.Top;
            this.labelSSTop.Font = new Font("Verdana", 9F);
            this.labelSSTop.Location = new Point(183, 261);
            this.labelSSTop.Name = "labelSSTop";
            this.labelSSTop.Size = new Size(28, 24);
            this.labelSSTop.TabIndex = 42;
            this.labelSSTop.Text = "50";
            this.labelSSTop.TextAlign = ContentAlignment.TopRight;
            // 
            // labelSNRValue
            // 
            this.labelSNRValue.Anchor = AnchorStyles.Top;
            this.labelSNRValue.Font = new Font("Verdana", 9F);
            this.labelSNRValue.Location = new Point(300, 362);
            this.labelSNRValue.Name = "labelSNRValue";
            this.labelSNRValue.Size = new Size(28, 17);
            this.labelSNRValue.TabIndex = 43;
            this.labelSNRValue.Text = "0";
            this.labelSNRValue.TextAlign = ContentAlignment.TopCenter;
            // 
            // labelSNRBottom
            // 
            this.labelSNRBottom.Anchor = AnchorStyles.Top;
            this.labelSNRBottom.Font = new Font("Verdana", 9F);
            this.labelSNRBottom.Location = new Point(271, 353);
            this.labelSNRBottom.Name = "labelSNRBottom";
            this.labelSNRBottom.Size = new Size(28, 17);
            this.labelSNRBottom.TabIndex = 44;
            this.labelSNRBottom.Text = "0";
            this.labelSNRBottom.TextAlign = ContentAlignment.TopRight;
            // 
            // labelSNR
            // 
            this.labelSNR.Anchor = AnchorStyles.Top;
            this.labelSNR.Font = new Font("Verdana", 9F);
            this.labelSNR.Location = new Point(273, 307);
            this.labelSNR.Name = "labelSNR";
            this.labelSNR.Size = new Size(28, 17);
            this.labelSNR.TabIndex = 45;
            this.labelSNR.Text = "SNR";
            this.labelSNR.TextAlign = ContentAlignment.TopRight;
            // 
            // labelSNRTop
            // 
            this.labelSNRTop.Anchor = AnchorStyles.Top;
            this.labelSNRTop.Font = new Font("Verdana", 9F);
            this.labelSNRTop.Location = new Point(273, 261);
            this.labelSNRTop.Name = "labelSNRTop";
            this.labelSNRTop.Size = new Size(28, 17);
            this.labelSNRTop.TabIndex = 46;
            this.labelSNRTop.Text = "25";
            this.labelSNRTop.TextAlign = ContentAlignment.TopRight;
            // 
            // labelMTPValue
            // 
            this.labelMTPValue.Anchor = AnchorStyles.Top;
            this.labelMTPValue.Font = new Font("Verdana", 9F);
            this.labelMTPValue.Location = new Point(387, 362);
            this.labelMTPValue.Name = "labelMTPValue";
            this.labelMTPValue.Size = new Size(28, 17);
            this.labelMTPValue.TabIndex = 47;
            this.labelMTPValue.Text = "0";
            this.labelMTPValue.TextAlign = ContentAlignment.TopCenter;
            // 
            // labelMTPBottom
            // 
            this.labelMTPBottom.Anchor = AnchorStyles.Top;
            this.labelMTPBottom.Font = new Font("Verdana", 9F);
            this.labelMTPBottom.Location = new Point(355, 353);
            this.labelMTPBottom.Name = "labelMTPBottom";
            this.labelMTPBottom.Size = new Size(28, 17);
            this.labelMTPBottom.TabIndex = 48;
            this.labelMTPBottom.Text = "0";
            this.labelMTPBottom.TextAlign = ContentAlignment.TopRight;
            // 
            // labelMTP
            // 
            this.labelMTP.Anchor = AnchorStyles.Top;
            this.labelMTP.Font = new Font("Verdana", 9F);
            this.labelMTP.Location = new Point(357, 307);
            this.labelMTP.Name = "labelMTP";
            this.labelMTP.Size = new Size(28, 17);
            this.labelMTP.TabIndex = 49;
            this.labelMTP.Text = "MTP";
            this.labelMTP.TextAlign = ContentAlignment.TopRight;
            // 
            // labelMTPTop
            // 
            this.labelMTPTop.Anchor = AnchorStyles.Top;
            this.labelMTPTop.Font = new Font("Verdana", 9F);
            this.labelMTPTop.Location = new Point(349, 261);
            this.labelMTPTop.Name = "labelMTPTop";
            this.labelMTPTop.Size = new Size(36, 17);
            this.labelMTPTop.TabIndex = 50;
            this.labelMTPTop.Text = "100";
            this.labelMTPTop.TextAlign = ContentAlignment.TopRight;
            // 
            // labelQValue
            // 
            this.labelQValue.Anchor = AnchorStyles.Top;
            this.labelQValue.Font = new Font("Verdana", 9F);
            this.labelQValue.Location = new Point(496, 363);
            this.labelQValue.Name = "labelQValue";
            this.labelQValue.Size = new Size(28, 17);
            this.labelQValue.TabIndex = 51;
            this.labelQValue.Text = "0";
            this.labelQValue.TextAlign = ContentAlignment.TopCenter;
            // 
            // labelBottomQ
            // 
            this.labelBottomQ.Anchor = AnchorStyles.Top;
            this.labelBottomQ.Font = new Font("Verdana", 9F);
            this.labelBottomQ.Location = new Point(462, 353);
            this.labelBottomQ.Name = "labelBottomQ";
            this.labelBottomQ.Size = new Size(28, 17);
            this.labelBottomQ.TabIndex = 52;
            this.labelBottomQ.Text = "0";
            this.labelBottomQ.TextAlign = ContentAlignment.TopRight;
            // 
            // labelTopQ
            // 
            this.labelTopQ.Anchor = AnchorStyles.Top;
            this.labelTopQ.Font = new Font("Verdana", 9F);
            this.labelTopQ.Location = new Point(458, 261);
            this.labelTopQ.Name = "labelTopQ";
            this.labelTopQ.Size = new Size(39, 17);
            this.labelTopQ.TabIndex = 53;
            this.labelTopQ.Text = "100";
            this.labelTopQ.TextAlign = ContentAlignment.TopRight;
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top;
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.verticalProgressBar1);
            this.panel2.Controls.Add(this.verticalProgressBar4);
            this.panel2.Controls.Add(this.verticalProgressBar3);
            this.panel2.Controls.Add(this.verticalProgressBar2);
            this.panel2.Controls.Add(this.labelWER);
            this.panel2.Controls.Add(this.labelSSValue);
            this.panel2.Controls.Add(this.labelSSBottom);
            this.panel2.Controls.Add(this.labelSS);
            this.panel2.Controls.Add(this.labelSSTop);
            this.panel2.Controls.Add(this.labelSNRValue);
            this.panel2.Controls.Add(this.labelSNRBottom);
            this.panel2.Controls.Add(this.labelSNR);
            this.panel2.Controls.Add(this.labelSNRTop);
            this.panel2.Controls.Add(this.labelMTPValue);
            this.panel2.Controls.Add(this.labelMTPBottom);
            this.panel2.Controls.Add(this.labelMTP);
            this.panel2.Controls.Add(this.labelMTPTop);
            this.panel2.Controls.Add(this.labelQValue);
            this.panel2.Controls.Add(this.labelBottomQ);
            this.panel2.Controls.Add(this.labelTopQ);
            this.panel2.Controls.Add(this.propertiesControlView1);
            this.panel2.Location = new Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(700, 469);
            this.panel2.TabIndex = 123;
            // 
            // propertiesControlView1
            // 
            this.propertiesControlView1.Anchor = AnchorStyles.Top;
            this.propertiesControlView1.button1_Text = "...";
            this.propertiesControlView1.button1_Visible = false;
            this.propertiesControlView1.comboBox1_DropDownStyle = ComboBoxStyle.DropDownList;
            this.propertiesControlView1.comboBox1_Text = "";
            this.propertiesControlView1.comboBox1_Visible = false;
            this.propertiesControlView1.label1_Text = "labelTitle";
            this.propertiesControlView1.label1_Visible = false;
            this.propertiesControlView1.ListViewFont = new Font("Tahoma", 9F);
            this.propertiesControlView1.Location = new Point(125, 20);
            this.propertiesControlView1.Name = "propertiesControlView1";
            this.propertiesControlView1.Size = new Size(466, 238);
            this.propertiesControlView1.TabIndex = 1;
            this.propertiesControlView1.textBox1_Text = "";
            this.propertiesControlView1.textBox1_Visible = false;
            // 
            // BeaconStatusControl
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "BeaconStatusControl";
            this.Size = new Size(700, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
