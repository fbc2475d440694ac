/*
 * Builds the WinForms layout for a heading status panel. A Cornsilk title bar holds the caption
 * and an X close button. Below it, a white body panel holds three custom drawing panels, captioned
 * text boxes for heading, COG, ROT, yaw, pitch, roll, heave and speed, and a speed-unit combo box.
 */
namespace PM3
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class HeadingStatusControl : UserControl
    {
        private IContainer components;
        /// <summary>
        /// The controls are protected so that a derived class can attach their events and read or
        /// write their values.
        /// </summary>
        protected Panel panel1;
        protected Label labelTitle;
        protected Button buttonClose;
        protected CustomControls.CustomPanel panelVectorDashboardSpeed;
        protected CustomControls.CustomPanel panelVectorDashboardROT;
        protected CustomControls.CustomPanel panelVectorDashboard;
        private Label labelSpeed;
        protected ComboBox comboBoxSpeedType;
        protected TextBox textBoxHeave;
        private Label labelHeave;
        private Label labelRoll;
        private Label labelPitch;
        private Label labelROT;
        private Label labelCOG;
        private Label labelHeading;
        protected TextBox textBoxRoll;
        protected TextBox textBoxPitch;
        protected TextBox textBoxSpeed;
        protected TextBox textBoxROT;
        protected TextBox textBoxCOG;
        protected TextBox textBoxHeading;
        protected Panel panel2;
        private Label labelYAW;
        protected TextBox textBoxYAW;
        protected Label labelRawXYTilt;
        protected Label labelHeadingType;

        public HeadingStatusControl()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it can be null here. It is only
            // disposed on an explicit Dispose, not from the finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on both panels and on the control while properties are set, then
        /// resumed at the end, so positions are worked out once and not after each change.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.labelTitle = new Label();
            this.buttonClose = new Button();
            this.panel2 = new Panel();
            this.labelRawXYTilt = new Label();
            this.labelYAW = new Label();
            this.textBoxYAW = new TextBox();
            this.panelVectorDashboardSpeed = new CustomControls.CustomPanel();
            this.panelVectorDashboardROT = new CustomControls.CustomPanel();
            this.panelVectorDashboard = new CustomControls.CustomPanel();
            this.labelSpeed = new Label();
            this.comboBoxSpeedType = new ComboBox();
            this.textBoxHeave = new TextBox();
            this.labelHeave = new Label();
            this.labelRoll = new Label();
            this.labelPitch = new Label();
            this.labelROT = new Label();
            this.labelCOG = new Label();
            this.labelHeading = new Label();
            this.textBoxRoll = new TextBox();
            this.textBoxPitch = new TextBox();
            this.textBoxSpeed = new TextBox();
            this.textBoxROT = new TextBox();
            this.textBoxCOG = new TextBox();
            this.textBoxHeading = new TextBox();
            this.labelHeadingType = new Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.Cornsilk;
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(700, 0x19);
            this.panel1.TabIndex = 0x79;
            this.labelTitle.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.labelTitle.Location = new Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(0xd0, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Heading - Status";
            this.buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonClose.BackColor = Color.Cornsilk;
            this.buttonClose.Font = new Font("Tahoma", 8f, FontStyle.Bold);
            this.buttonClose.Location = new Point(0x2a4, 2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(0x15, 20);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "X";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.panel2.Anchor = AnchorStyles.Top;
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.labelHeadingType);
            this.panel2.Controls.Add(this.labelRawXYTilt);
            this.panel2.Controls.Add(this.labelYAW);
            this.panel2.Controls.Add(this.textBoxYAW);
            this.panel2.Controls.Add(this.panelVectorDashboardSpeed);
            this.panel2.Controls.Add(this.panelVectorDashboardROT);
            this.panel2.Controls.Add(this.panelVectorDashboard);
            this.panel2.Controls.Add(this.labelSpeed);
            this.panel2.Controls.Add(this.comboBoxSpeedType);
            this.panel2.Controls.Add(this.textBoxHeave);
            this.panel2.Controls.Add(this.labelHeave);
            this.panel2.Controls.Add(this.labelRoll);
            this.panel2.Controls.Add(this.labelPitch);
            this.panel2.Controls.Add(this.labelROT);
            this.panel2.Controls.Add(this.labelCOG);
            this.panel2.Controls.Add(this.labelHeading);
            this.panel2.Controls.Add(this.textBoxRoll);
            this.panel2.Controls.Add(this.textBoxPitch);
            this.panel2.Controls.Add(this.textBoxSpeed);
            this.panel2.Controls.Add(this.textBoxROT);
            this.panel2.Controls.Add(this.textBoxCOG);
            this.panel2.Controls.Add(this.textBoxHeading);
            this.panel2.Location = new Point(0, 0x1f);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(700, 0x1d5);
            this.panel2.TabIndex = 0x7a;
            this.labelRawXYTilt.Anchor = AnchorStyles.Top;
            this.labelRawXYTilt.Font = new Font("Verdana", 9f);
            this.labelRawXYTilt.Location = new Point(0x15c, 0x1a8);
            this.labelRawXYTilt.Name = "labelRawXYTilt";
            this.labelRawXYTilt.Size = new Size(0x14f, 0x11);
            this.labelRawXYTilt.TabIndex = 0x48;
            this.labelYAW.Anchor = AnchorStyles.Top;
            this.labelYAW.Font = new Font("Verdana", 9f);
            this.labelYAW.Location = new Point(0xab, 0x18a);
            this.labelYAW.Name = "labelYAW";
            this.labelYAW.Size = new Size(0x48, 20);
            this.labelYAW.TabIndex = 0x47;
            this.labelYAW.Text = "YAW:";
            this.textBoxYAW.Anchor = AnchorStyles.Top;
            this.textBoxYAW.Font = new Font("Verdana", 9f);
            this.textBoxYAW.Location = new Point(0xf7, 0x188);
            this.textBoxYAW.Multiline = true;
            this.textBoxYAW.Name = "textBoxYAW";
            this.textBoxYAW.Size = new Size(0x4b, 0x13);
            this.textBoxYAW.TabIndex = 70;
            this.textBoxYAW.TextAlign = HorizontalAlignment.Right;
            this.panelVectorDashboardSpeed.Anchor = AnchorStyles.Top;
            this.panelVectorDashboardSpeed.Location = new Point(0x18f, 0xae);
            this.panelVectorDashboardSpeed.Name = "panelVectorDashboardSpeed";
            this.panelVectorDashboardSpeed.Size = new Size(0xb6, 120);
            this.panelVectorDashboardSpeed.TabIndex = 0x43;
            this.panelVectorDashboardROT.Anchor = AnchorStyles.Top;
            this.panelVectorDashboardROT.Location = new Point(0x18f, 14);
            this.panelVectorDashboardROT.Name = "panelVectorDashboardROT";
            this.panelVectorDashboardROT.Size = new Size(0xb6, 120);
            this.panelVectorDashboardROT.TabIndex = 0x44;
            this.panelVectorDashboard.Anchor = AnchorStyles.Top;
            this.panelVectorDashboard.Location = new Point(0x54, 14);
            this.panelVectorDashboard.Name = "panelVectorDashboard";
            this.panelVectorDashboard.Size = new Size(280, 280);
            this.panelVectorDashboard.TabIndex = 0x45;
            this.labelSpeed.Anchor = AnchorStyles.Top;
            this.labelSpeed.Font = new Font("Verdana", 9f);
            this.labelSpeed.Location = new Point(0x159, 0x186);
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.Size = new Size(0x3d, 20);
            this.labelSpeed.TabIndex = 0x34;
            this.labelSpeed.Text = "Speed:";
            this.comboBoxSpeedType.Anchor = AnchorStyles.Top;
            this.comboBoxSpeedType.Font = new Font("Verdana", 7.25f);
            this.comboBoxSpeedType.Items.AddRange(new object[] { "m/s", "km/h", "mph", "knots" });
            this.comboBoxSpeedType.Location = new Point(0x1eb, 0x186);
            this.comboBoxSpeedType.Name = "comboBoxSpeedType";
            this.comboBoxSpeedType.Size = new Size(0x39, 20);
            this.comboBoxSpeedType.TabIndex = 0x3b;
            this.textBoxHeave.Anchor = AnchorStyles.Top;
            this.textBoxHeave.Font = new Font("Verdana", 9f);
            this.textBoxHeave.Location = new Point(0x19a, 0x174);
            this.textBoxHeave.Multiline = true;
            this.textBoxHeave.Name = "textBoxHeave";
            this.textBoxHeave.Size = new Size(0x4b, 0x13);
            this.textBoxHeave.TabIndex = 60;
            this.textBoxHeave.TextAlign = HorizontalAlignment.Right;
            this.labelHeave.Anchor = AnchorStyles.Top;
            this.labelHeave.Font = new Font("Verdana", 9f);
            this.labelHeave.Location = new Point(0x159, 0x175);
            this.labelHeave.Name = "labelHeave";
            this.labelHeave.Size = new Size(0x3d, 0x13);
            this.labelHeave.TabIndex = 0x3d;
            this.labelHeave.Text = "Heave:";
            this.labelRoll.Anchor = AnchorStyles.Top;
            this.labelRoll.Font = new Font("Verdana", 9f);
            this.labelRoll.Location = new Point(0x159, 0x162);
            this.labelRoll.Name = "labelRoll";
            this.labelRoll.Size = new Size(0x2b, 20);
            this.labelRoll.TabIndex = 0x3e;
            this.labelRoll.Text = "Roll:";
            this.labelPitch.Anchor = AnchorStyles.Top;
            this.labelPitch.Font = new Font("Verdana", 9f);
            this.labelPitch.Location = new Point(0x159, 0x14f);
            this.labelPitch.Name = "labelPitch";
            this.labelPitch.Size = new Size(0x3b, 20);
            this.labelPitch.TabIndex = 0x3f;
            this.labelPitch.Text = "Pitch:";
            this.labelROT.Anchor = AnchorStyles.Top;
            this.labelROT.Font = new Font("Verdana", 9f);
            this.labelROT.Location = new Point(0xab, 0x176);
            this.labelROT.Name = "labelROT";
            this.labelROT.Size = new Size(0x48, 20);
            this.labelROT.TabIndex = 0x40;
            this.labelROT.Text = "ROT:";
            this.labelCOG.Anchor = AnchorStyles.Top;
            this.labelCOG.Font = new Font("Verdana", 9f, FontStyle.Bold);
            this.labelCOG.ForeColor = Color.Orange;
            this.labelCOG.Location = new Point(0xab, 0x164);
            this.labelCOG.Name = "labelCOG";
            this.labelCOG.Size = new Size(0x48, 20);
            this.labelCOG.TabIndex = 0x41;
            this.labelCOG.Text = "COG:";
            this.labelHeading.Anchor = AnchorStyles.Top;
            this.labelHeading.Font = new Font("Verdana", 9f, FontStyle.Bold);
            this.labelHeading.ForeColor = Color.Blue;
            this.labelHeading.Location = new Point(0xab, 0x152);
            this.labelHeading.Name = "labelHeading";
            this.labelHeading.Size = new Size(0x48, 20);
            this.labelHeading.TabIndex = 0x42;
            this.labelHeading.Text = "Heading:";
            this.textBoxRoll.Anchor = AnchorStyles.Top;
            this.textBoxRoll.Font = new Font("Verdana", 9f);
            this.textBoxRoll.Location = new Point(0x19a, 0x161);
            this.textBoxRoll.Multiline = true;
            this.textBoxRoll.Name = "textBoxRoll";
            this.textBoxRoll.Size = new Size(0x4b, 0x13);
            this.textBoxRoll.TabIndex = 0x3a;
            this.textBoxRoll.TextAlign = HorizontalAlignment.Right;
            this.textBoxPitch.Anchor = AnchorStyles.Top;
            this.textBoxPitch.Font = new Font("Verdana", 9f);
            this.textBoxPitch.Location = new Point(0x19a, 0x14f);
            this.textBoxPitch.Multiline = true;
            this.textBoxPitch.Name = "textBoxPitch";
            this.textBoxPitch.Size = new Size(0x4b, 0x13);
            this.textBoxPitch.TabIndex = 0x39;
            this.textBoxPitch.TextAlign = HorizontalAlignment.Right;
            this.textBoxSpeed.Anchor = AnchorStyles.Top;
            this.textBoxSpeed.Font = new Font("Verdana", 9f);
            this.textBoxSpeed.Location = new Point(0x19a, 0x187);
            this.textBoxSpeed.Multiline = true;
            this.textBoxSpeed.Name = "textBoxSpeed";
            this.textBoxSpeed.Size = new Size(0x4b, 0x13);
            this.textBoxSpeed.TabIndex = 0x38;
            this.textBoxSpeed.TextAlign = HorizontalAlignment.Right;
            this.textBoxROT.Anchor = AnchorStyles.Top;
            this.textBoxROT.Font = new Font("Verdana", 9f);
            this.textBoxROT.Location = new Point(0xf7, 0x174);
            this.textBoxROT.Multiline = true;
            this.textBoxROT.Name = "textBoxROT";
            this.textBoxROT.Size = new Size(0x4b, 0x13);
            this.textBoxROT.TabIndex = 0x37;
            this.textBoxROT.TextAlign = HorizontalAlignment.Right;
            this.textBoxCOG.Anchor = AnchorStyles.Top;
            this.textBoxCOG.Font = new Font("Verdana", 9f);
            this.textBoxCOG.Location = new Point(0xf7, 0x162);
            this.textBoxCOG.Multiline = true;
            this.textBoxCOG.Name = "textBoxCOG";
            this.textBoxCOG.Size = new Size(0x4b, 0x13);
            this.textBoxCOG.TabIndex = 0x36;
            this.textBoxCOG.TextAlign = HorizontalAlignment.Right;
            this.textBoxHeading.Anchor = AnchorStyles.Top;
            this.textBoxHeading.Font = new Font("Verdana", 9f);
            this.textBoxHeading.Location = new Point(0xf7, 0x150);
            this.textBoxHeading.Multiline = true;
            this.textBoxHeading.Name = "textBoxHeading";
            this.textBoxHeading.Size = new Size(0x4b, 0x13);
            this.textBoxHeading.TabIndex = 0x35;
            this.textBoxHeading.TextAlign = HorizontalAlignment.Right;
            this.labelHeadingType.Anchor = AnchorStyles.Top;
            this.labelHeadingType.Font = new Font("Verdana", 9f);
            this.labelHeadingType.Location = new Point(0x143, 0x151);
            this.labelHeadingType.Name = "labelHeadingType";
            this.labelHeadingType.Size = new Size(0x14, 20);
            this.labelHeadingType.TabIndex = 0x49;
            this.labelHeadingType.Text = "X";
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.Name = "HeadingStatusControl";
            base.Size = new Size(700, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
