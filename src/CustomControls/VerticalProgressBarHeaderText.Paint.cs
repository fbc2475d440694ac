/*
 * Draws up to three vertical fill bars side by side inside a bordered panel beneath a header
 * label. Each bar shows its value's share of the range from a common Minimum to that bar's own
 * maximum. Property setters clamp their input, update the two value labels for the first two bars,
 * and call Invalidate. OnInvalidated forwards that call to the bar panel, whose Paint handler
 * redraws every bar from the current fields. Minimum and the maximums constrain one another, so
 * the order in which they are set matters: each value is clamped against whatever the other bound
 * holds at that moment.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CustomControls
{
    public class VerticalProgressBarHeaderText : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Surface the bars are painted on through panelBars_Paint; it also hosts label1 and
        /// label2.
        /// </summary>
        private CustomControls.CustomPanel panelBars;
        private Panel panelHeaderText;
        private Label labelHeader;
        /// <summary>
        /// Shows Value1 as text over the first bar; only the Value1 setter changes its visibility
        /// and text.
        /// </summary>
        private Label label1;
        /// <summary>
        /// Shows Value2 as text over the second bar, under the same rules as label1.
        /// </summary>
        private Label label2;
        private int _myMinimum;
        /// <summary>
        /// Upper bound of bar one; the Minimum setter also clamps to this value.
        /// </summary>
        private int _myMaximum1;
        private int _myMaximum2;
        private int _myMaximum3;
        /// <summary>
        /// Number of bars drawn, kept within 1..3 by the Bars setter.
        /// </summary>
        private int _myBars;
        private int _myValue1;
        private int _myValue2;
        private int _myValue3;
        private Boolean _myShowLabels;
        /// <summary>
        /// Values below this threshold always hide their label; the constructor sets it to 7.
        /// </summary>
        private int _myMinimumLabelVisible;
        private Color _myProgressBarColor1;
        private Color _myProgressBarColor2;
        private Color _myProgressBarColor3;
        /// <summary>
        /// Fills the whole bitmap before the bars are drawn; it holds the BackColor the control had
        /// when the constructor ran.
        /// </summary>
        private SolidBrush backgroundBrush;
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
            this.panelHeaderText = new System.Windows.Forms.Panel();
            this.labelHeader = new System.Windows.Forms.Label();
            this.panelBars = new CustomControls.CustomPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelHeaderText.SuspendLayout();
            this.panelBars.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeaderText
            // 
            this.panelHeaderText.BackColor = System.Drawing.Color.White;
            this.panelHeaderText.Controls.Add(this.labelHeader);
            this.panelHeaderText.Location = new System.Drawing.Point(0, 0);
            this.panelHeaderText.Name = "panelHeaderText";
            this.panelHeaderText.Size = new System.Drawing.Size(32, 17);
            this.panelHeaderText.TabIndex = 0;
            // 
            // labelHeader
            // 
            this.labelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHeader.Location = new System.Drawing.Point(0, 0);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(28, 13);
            this.labelHeader.TabIndex = 0;
            this.labelHeader.Text = "txt";
            this.labelHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelBars
            // 
            this.panelBars.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelBars.Controls.Add(this.label2);
            this.panelBars.Controls.Add(this.label1);
            this.panelBars.Location = new System.Drawing.Point(0, 18);
            this.panelBars.Name = "panelBars";
            this.panelBars.Size = new System.Drawing.Size(28, 62);
            this.panelBars.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Location = new System.Drawing.Point(14, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 9);
            this.label2.TabIndex = 1;
            this.label2.Text = "10";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Location = new System.Drawing.Point(1, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 9);
            this.label1.TabIndex = 0;
            this.label1.Text = "10";
            this.label1.Visible = false;
            // 
            // VerticalProgressBarHeaderText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelHeaderText);
            this.Controls.Add(this.panelBars);
            this.Name = "VerticalProgressBarHeaderText";
            this.Size = new System.Drawing.Size(28, 80);
            this.panelHeaderText.ResumeLayout(false);
            this.panelBars.ResumeLayout(false);
            this.panelBars.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
        public VerticalProgressBarHeaderText()
        {
            InitializeComponent();

            HeaderText = "";
            // Label text is white over a background that is set to the matching bar color a few
            // lines below.
            label1.ForeColor = System.Drawing.Color.White;
            label2.ForeColor = System.Drawing.Color.White;

            this.ShowLabels = false;
            // Fields are assigned directly, skipping the setters' clamping, so these defaults do
            // not depend on the order of assignment.
            _myMinimumLabelVisible = 7;
            _myMinimum = 0;
            _myMaximum1 = _myMaximum2 = _myMaximum3 = 100;
            _myBars = 2;
            _myValue1 = 50;
            _myValue2 = 25;
            _myValue3 = 12;
            _myProgressBarColor1 = Color.Blue;
            this.label1.BackColor = _myProgressBarColor1;
            _myProgressBarColor2 = Color.Green;
            this.label2.BackColor = _myProgressBarColor2;
            _myProgressBarColor3 = Color.Maroon;
            backgroundBrush = new SolidBrush(this.BackColor);

            // Bars are drawn in the panel's Paint event; OnInvalidated makes each Invalidate call
            // here reach that handler.
            panelBars.Paint += new PaintEventHandler(panelBars_Paint);
        }

        /// <summary>
        /// Turning this on moves both labels to the bottom of panelBars, for example a 62-high
        /// panel and a 9-high label give Top 53. It does not change Visible; a label appears only
        /// when Value1 or Value2 next changes within range.
        /// </summary>
        public Boolean ShowLabels
        {
            get { return _myShowLabels; }
            set
            {
                _myShowLabels = value;
                if (_myShowLabels) { label1.Top = panelBars.Height - label1.Height; label2.Top = panelBars.Height - label2.Height; }
            }
        }

        public int Bars
        {
            get { return _myBars; }
            set
            {
                // Out-of-range input is clamped to 1 or 3 and always invalidates, even if the
                // stored count is unchanged; in-range input invalidates only when it changes.
                if (value > 3)
                {
                    _myBars = 3;
                    Invalidate();
                }
                else if (value < 1)
                {
                    _myBars = 1;
                    Invalidate();
                }
                else if (_myBars != value)
                {
                    _myBars = value;
                    Invalidate();
                }

                // Labels exist for the first two bars only, so three bars switch them off; for
                // example, Bars = 5 stores 3 and sets ShowLabels to false.
                if (_myBars > 2)
                { ShowLabels = false; }
            }
        }

        public int Minimum
        {
            get
            {
                return _myMinimum;
            }
            set
            {
                // Keeps Minimum within 0..Maximum1; Maximum2 and Maximum3 are not consulted here.
                if (value < 0)
                {
                    _myMinimum = 0;
                    Invalidate();
                }
                else if (value > _myMaximum1)
                {
                    _myMinimum = _myMaximum1;
                    Invalidate();
                }
                else if (_myMinimum != value)
                {
                    _myMinimum = value;
                    Invalidate();
                }
            }
        }

        public int Maximum1
        {
            get
            {
                return _myMaximum1;
            }
            set
            {
                // Maximum1 never drops below Minimum; a smaller input is raised to Minimum.
                if (value < _myMinimum)
                {
                    _myMaximum1 = _myMinimum;
                    Invalidate();
                }
                else if (_myMaximum1 != value)
                {
                    _myMaximum1 = value;
                    Invalidate();
                }
            }
        }

        public int Maximum2
        {
            get
            {
                return _myMaximum2;
            }
            set
            {
                // Same rule as Maximum1, applied to the second bar's upper bound.
                if (value < _myMinimum)
                {
                    _myMaximum2 = _myMinimum;
                    Invalidate();
                }
                else if (_myMaximum2 != value)
                {
                    _myMaximum2 = value;
                    Invalidate();
                }
            }
        }

        public int Maximum3
        {
            get
            {
                return _myMaximum3;
            }
            set
            {
                if (value < _myMinimum)
                {
                    _myMaximum3 = _myMinimum;
                    Invalidate();
                }
                else if (_myMaximum3 != value)
                {
                    _myMaximum3 = value;
                    Invalidate();
                }
            }
        }

        public int Value1
        {
            get
            {
                return _myValue1;
            }
            set
            {
                // Clamps into Minimum..Maximum1. Input below the range hides label1, input above
                // it leaves visibility as it was, and an in-range change shows the label only if
                // ShowLabels is true.
                if (value < _myMinimum)
                {
                    _myValue1 = _myMinimum;
                    label1.Visible = false;
                    Invalidate();
                }
                else if (value > _myMaximum1)
                {
                    _myValue1 = _myMaximum1;
                    Invalidate();
                }
                else if (_myValue1 != value)
                {
                    _myValue1 = value;
                    label1.Visible = _myShowLabels;
                    Invalidate();
                }

                // Whichever branch ran, values under the threshold hide the label and the text is
                // always refreshed. For example, with ShowLabels true, changing Value1 from 50 to
                // 5 first makes the label visible, then 5 < 7 hides it, and its text becomes "5".
                if (_myValue1 < _myMinimumLabelVisible)
                {
                    label1.Visible = false;
                }
                label1.Text = _myValue1.ToString();
            }
        }

        public int Value2
        {
            get
            {
                return _myValue2;
            }
            set
            {
                // Same rules as Value1, using Maximum2 and label2.
                if (value < _myMinimum)
                {
                    _myValue2 = _myMinimum;
                    label2.Visible = false;
                    Invalidate();
                }
                else if (value > _myMaximum2)
                {
                    _myValue2 = _myMaximum2;
                    Invalidate();
                }
                else if (_myValue2 != value)
                {
                    _myValue2 = value;
                    label2.Visible = _myShowLabels;
                    Invalidate();
                }

                if (_myValue2 < _myMinimumLabelVisible)
                { label2.Visible = false; }
                label2.Text = _myValue2.ToString();
            }
        }

        public int Value3
        {
            get
            {
                return _myValue3;
            }
            set
            {
                // Clamps into Minimum..Maximum3; the third bar has no label, so only the stored
                // value and a repaint change.
                if (value < _myMinimum)
                {
                    _myValue3 = _myMinimum;
                    Invalidate();
                }
                else if (value > _myMaximum3)
                {
                    _myValue3 = _myMaximum3;
                    Invalidate();
                }
                else if (_myValue3 != value)
                {
                    _myValue3 = value;
                    Invalidate();
                }
            }
        }

        public Color BarColor1
        {
            get
            {
                return _myProgressBarColor1;
            }
            set
            {
                // Repaints only when the color actually changes.
                if (_myProgressBarColor1 != value)
                {
                    _myProgressBarColor1 = value;
                    Invalidate();
                }
            }
        }

        public Color BarColor2
        {
            get
            {
                return _myProgressBarColor2;
            }
            set
            {
                if (_myProgressBarColor2 != value)
                {
                    _myProgressBarColor2 = value;
                    Invalidate();
                }
            }
        }

        public Color BarColor3
        {
            get
            {
                return _myProgressBarColor3;
            }
            set
            {
                if (_myProgressBarColor3 != value)
                {
                    _myProgressBarColor3 = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Stored in the header label itself rather than in a field.
        /// </summary>
        public String HeaderText
        {
            get
            {
                return this.labelHeader.Text;
            }
            set
            {
                this.labelHeader.Text = value;
            }
        }

        public Font HeaderFont
        {
            get
            {
                return this.labelHeader.Font;
            }
            set
            {
                this.labelHeader.Font = value;
            }
        }

        /// <summary>
        /// Setters invalidate this control, but the bars are painted by panelBars, so the panel is
        /// invalidated as well; without this, a property change would not redraw the bars.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            panelBars.Invalidate();
        }

        /// <summary>
        /// Builds the frame in a bitmap sized to this control's client area, then copies it to the
        /// panel in one DrawImage call. The bitmap, its Graphics, and every brush and pen are
        /// created and disposed on each paint.
        /// </summary>
        private void panelBars_Paint(object sender, PaintEventArgs e)
        {
            Graphics gPaint = e.Graphics;
            Bitmap memoryImage = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
            Graphics g = Graphics.FromImage(memoryImage);
            g.FillRectangle(backgroundBrush, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);

            // Each bar takes this share of the panel width: all of it for one bar, half for two
            // and 0.33 for three.
            double rangeFactor = 1.0;
            if (_myBars == 2) {rangeFactor = 0.5;}
            else if (_myBars == 3) {rangeFactor = 0.33;}
            else if (_myBars == 0) {rangeFactor = 0;}

            SolidBrush drawBrush = new SolidBrush(_myProgressBarColor1);
            // Fill is proportional to (value − Minimum) over (maximum − Minimum), truncated to
            // whole pixels. Example: 28×62 panel, Bars 2, Value1 50 of 0..100 gives 0.5, so the
            // bar is 31 high, starts at Y 31 and is 14 wide.
            float fillPercent = (float)(_myValue1 - _myMinimum) / (float)(_myMaximum1 - _myMinimum);
            Rectangle fillRect = panelBars.ClientRectangle;
            fillRect.Height = (int)(fillRect.Height * fillPercent);
            fillRect.Y = panelBars.ClientRectangle.Height - fillRect.Height;
            fillRect.Width = (int)(fillRect.Width * rangeFactor);
            g.FillRectangle(drawBrush, fillRect);
            drawBrush.Dispose();
            // The second bar is shifted right by this control's Width times rangeFactor; with the
            // default width of 28 and two bars, that is (int)(28 × 0.5) = 14.
            if (_myBars >= 2)
            {
                drawBrush = new SolidBrush(_myProgressBarColor2);
                fillPercent = (float)(_myValue2 - _myMinimum) / (float)(_myMaximum2 - _myMinimum);
                fillRect = panelBars.ClientRectangle;
                fillRect.Height = (int)(fillRect.Height * fillPercent);
                fillRect.Y = panelBars.ClientRectangle.Height - fillRect.Height;
                fillRect.Width = (int)(fillRect.Width * rangeFactor);
                fillRect.X += (int)(Width * rangeFactor);
                g.FillRectangle(drawBrush, fillRect);
                drawBrush.Dispose();
            }
            // The third bar is shifted twice that far; with width 28 and three bars, each bar is
            // (int)(28 × 0.33) = 9 wide, at X 0, 9 and 18.
            if (_myBars >= 3)
            {
                drawBrush = new SolidBrush(_myProgressBarColor3);
                fillPercent = (float)(_myValue3 - _myMinimum) / (float)(_myMaximum3 - _myMinimum);
                fillRect = panelBars.ClientRectangle;
                fillRect.Height = (int)(fillRect.Height * fillPercent);
                fillRect.Y = panelBars.ClientRectangle.Height - fillRect.Height;
                fillRect.Width = (int)(fillRect.Width * rangeFactor);
                fillRect.X += 2*(int)(Width * rangeFactor);
                g.FillRectangle(drawBrush, fillRect);
                drawBrush.Dispose();
            }

            // Dark gray top and left edges and white bottom and right edges give an inset border.
            // Subtracting the pen width keeps the right and bottom lines on the panel's last
            // pixel, and drawing after the bars puts the border on top of them.
            Pen borderPen = new Pen(Color.DarkGray, 1);
            Pen borderPenWhite = new Pen(Color.White, 1);
            g.DrawLine(borderPen, panelBars.ClientRectangle.Left, panelBars.ClientRectangle.Top, (panelBars.ClientRectangle.Width - borderPen.Width), panelBars.ClientRectangle.Top);
            g.DrawLine(borderPen, panelBars.ClientRectangle.Left, panelBars.ClientRectangle.Top, panelBars.ClientRectangle.Left, (panelBars.ClientRectangle.Height - borderPen.Width));
            g.DrawLine(borderPenWhite, panelBars.ClientRectangle.Left, (panelBars.ClientRectangle.Height - borderPenWhite.Width), (panelBars.ClientRectangle.Width - borderPenWhite.Width), (panelBars.ClientRectangle.Height - borderPenWhite.Width));
            g.DrawLine(borderPenWhite, (panelBars.ClientRectangle.Width - borderPenWhite.Width), panelBars.ClientRectangle.Top, (panelBars.ClientRectangle.Width - borderPenWhite.Width), (panelBars.ClientRectangle.Height - borderPenWhite.Width));
            borderPen.Dispose();
            borderPenWhite.Dispose();

            gPaint.DrawImage(memoryImage, 0, 0);
            g.Dispose();
            memoryImage.Dispose();
        }
    }
}
