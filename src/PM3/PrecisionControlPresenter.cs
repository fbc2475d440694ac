/*
 * Shows the receiver's precision figures and draws its error ellipse on a panel, using an MVP view
 * interface for every control it touches. A 2-second timer copies DOP values, ellipse sigmas and
 * azimuth, and per-axis error strings from the shared GPSDatabase into the view's text boxes. The
 * panel's paint handler reads those same text boxes back, so the ellipse always reflects the last
 * tick. The tick asks for a repaint only when a figure has moved noticeably from the values last
 * drawn. The two combo boxes load their indices from PocketMaxRegistryHandler when the control
 * loads and write them back when they change.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;
using CommonCode;

namespace PM3
{
    /// <summary>
    /// PrecisionControlPresenter updates the display with the latest precision information
    /// from the GPS database and allows the user to update the precision display format.
    /// </summary>
    public class PrecisionControlPresenter
    {
        private IPrecisionControlView view;
        private GPSDatabase db = GPSDatabase.Instance;
        private SolidBrush whiteBrush;
        private SolidBrush yellowBrush;
        private SolidBrush grayBrush;
        private SolidBrush backgroundBrush;
        private SolidBrush greenBrush;
        private SolidBrush orangeBrush;
        private SolidBrush GLONASSBrush;

        private Pen blackPen;
        private Pen whitePen;
        private Pen yellowPen;
        private Pen altErrorPen;
        private Pen latErrorPen;
        private Pen lonErrorPen;

        /// <summary>
        /// Values parsed and drawn by the last paint; timer1_Tick compares fresh readings against
        /// them to decide whether the panel needs repainting.
        /// </summary>
        private float fErrorA;
        private float fErrorB;
        private float fErrorAxis;

        /// <summary>
        /// Supplies userNFI, the number format used for every float.Parse of displayed text in this
        /// class.
        /// </summary>
        private CommonResources cr = new CommonResources();
        private Timer timer1 = new Timer();
        /// <summary>
        /// Checked on each tick; on disposal the timer is released and this flag stops a pending
        /// update.
        /// </summary>
        private bool TimerEnabled;
        /// <summary>
        /// Subscribes to the view's events first, then builds the pens and brushes and starts the
        /// timer; backgroundBrush copies view.BackgroundColor, so the view must already have that
        /// colour set when it is passed in.
        /// </summary>
        public PrecisionControlPresenter(IPrecisionControlView View)
        {
            view = View;
            view.panelPrecisionErrorEllipsePaint += new PaintEventHandler(view_panelPrecisionErrorEllipsePaint);
            view.comboBoxPrecisionUnitsSelectedIndexChanged += new EventHandler(view_comboBoxPrecisionUnitsSelectedIndexChanged);
            view.comboBoxPrecisionProbabilitySelectedIndexChanged += new EventHandler(view_comboBoxPrecisionProbabilitySelectedIndexChanged);
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);

            // define the drawing items
            whiteBrush = new SolidBrush(Color.White);
            yellowBrush = new SolidBrush(Color.Yellow);
            grayBrush = new SolidBrush(Color.LightGray);
            greenBrush = new SolidBrush(Color.Green);
            orangeBrush = new SolidBrush(Color.Orange);
            GLONASSBrush = new SolidBrush(Color.Brown);
            backgroundBrush = new SolidBrush(view.BackgroundColor);

            blackPen = new Pen(Color.Black);
            whitePen = new Pen(Color.White);
            yellowPen = new Pen(Color.Yellow);
            altErrorPen = new Pen(Color.Black, 2);
            latErrorPen = new Pen(Color.Blue, 2);
            lonErrorPen = new Pen(Color.DarkOrange, 2);
            timer1.Interval = 2000;
            TimerEnabled= true;  // start the timer
            timer1.Enabled = true;
            timer1.Tick+=new EventHandler(timer1_Tick);

        }
        /// <summary>
        /// Restores both combo selections from the saved indices, then runs one tick at once so the
        /// figures and ellipse appear without waiting 2 seconds for the first timer tick.
        /// </summary>
        void view_ControlLoaded(object sender, EventArgs e)
        {
            view.comboBoxPrecisionUnits_SelectedIndex = PocketMaxRegistryHandler.Instance.HeightTypeIndex;
			view.comboBoxPrecisionProbability_SelectedIndex = PocketMaxRegistryHandler.Instance.PrecisionTypeIndex;
            
            timer1_Tick(null, null); // make first update
        }
        /// <summary>
        /// Clearing the flag first makes any tick already in progress or queued do nothing after
        /// the view is gone.
        /// </summary>
        void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;  // stop the updates
            timer1.Dispose();
        }
        /// <summary>
        /// Stores the chosen probability index; no redraw follows here, so the display changes only
        /// on later ticks.
        /// </summary>
        void view_comboBoxPrecisionProbabilitySelectedIndexChanged(object sender, EventArgs e)
        {
            PocketMaxRegistryHandler.Instance.PrecisionTypeIndex = view.comboBoxPrecisionProbability_SelectedIndex;
        }
        void view_comboBoxPrecisionUnitsSelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the chosen units index so view_ControlLoaded can restore it next time.
            PocketMaxRegistryHandler.Instance.HeightTypeIndex = view.comboBoxPrecisionUnits_SelectedIndex;
            view.comboBoxPrecisionUnits_SelectedIndex = view.comboBoxPrecisionUnits_SelectedIndex;
        }
        /// <summary>
        /// Draws into an off-screen bitmap the size of the panel and copies it to the panel in one
        /// DrawImage call at the end; both the bitmap and its Graphics are disposed after the copy.
        /// </summary>
        void view_panelPrecisionErrorEllipsePaint(object sender, PaintEventArgs e)
        {
            Graphics formGraphics = e.Graphics;
            Bitmap graphicsMemory = new Bitmap(view.panelPrecisionErrorEllipse_ClientRectangle.Width, view.panelPrecisionErrorEllipse_ClientRectangle.Height);
            Graphics screenMemoryGraphics = Graphics.FromImage(graphicsMemory);

            Rectangle clientRect = view.panelPrecisionErrorEllipse_ClientRectangle;
			// Shrinking by one pixel keeps the border from DrawRectangle, which covers Width+1 by
			// Height+1 pixels, inside the bitmap.
			clientRect.Width -= 1;
			clientRect.Height -= 1;

			// An empty text box counts as zero; with errorA at zero the smallest-range branch is
			// chosen and the ellipse has no area.
			float errorA = 0f;
			float errorB = 0f;
			float errorAxis = 0f;
			if (view.textBoxErrorEllipseA_Text != "")
				errorA = float.Parse(view.textBoxErrorEllipseA_Text, cr.userNFI);
			if (view.textBoxErrorEllipseB_Text != "")
				errorB = float.Parse(view.textBoxErrorEllipseB_Text, cr.userNFI);
			if (view.textBoxErrorEllipseAzimuth_Text != "")
				errorAxis = float.Parse(view.textBoxErrorEllipseAzimuth_Text, cr.userNFI);

            // Remembered for timer1_Tick's change test; these are the values actually drawn, not
            // the database values.
            fErrorA = errorA;
            fErrorB = errorB;
            fErrorAxis = errorAxis;

            // The scale in pixels per unit is picked from the semi-major axis alone, and sScale is
            // the text for the corner labels; for example errorA 3.0 falls in the >= 2 band,
            // giving 20 pixels per unit, so the major axis is 60 pixels, and corner labels showing
            // 5.
            float scale;
            string sScale;

            // determine ellipse sizes
            if (errorA >= 5f)
            {
                scale = 10;
                sScale = "10";
            }
            else if (errorA >= 2f)
            {
                scale = 20;
                sScale = "5";
            }
            else if (errorA >= 1f)
            {
                scale = 50.0f;
                sScale = "2";
            }
            else if (errorA >= 0.5f)
            {
                scale = 100.0f;
                sScale = "1";
            }
            else if (errorA >= 0.1f)
            {
                scale = 200.0f;
                sScale = "0.5";
            }
            else
            {
                scale = 1000.0f;
                sScale = "0.1";
            }

            // Corner labels are coordinate pairs, negative on the left and bottom, positive on the
            // right and top.
            view.labelPrecisionScaleBottomLeft_Text = "(-" + sScale + ",-" + sScale + ")";
            view.labelPrecisionScaleBottomRight_Text = "(" + sScale + ",-" + sScale + ")";
            view.labelPrecisionScaleTopLeft_Text = "(-" + sScale + "," + sScale + ")";
            view.labelPrecisionScaleTopRight_Text = "(" + sScale + "," + sScale + ")";

            // Centre of the shrunken client rectangle in panel pixels; integer division rounds
            // down for odd sizes.
            int iCX = (clientRect.X + clientRect.Width) / 2;  // center of ellipse, screen co-ords
            int iCY = (clientRect.Y + clientRect.Height) / 2;
            // The azimuth from the text box is in degrees; Math.Cos and Math.Sin need radians.
            double dAxisInverted = errorAxis * Math.PI / 180; // covert to radians				
            // clear the screen
            screenMemoryGraphics.FillRectangle(grayBrush, 0, 0, view.panelPrecisionErrorEllipse_ClientRectangle.Width, view.panelPrecisionErrorEllipse_ClientRectangle.Height); // erase old error region
            // draw the grid
            for (int i = 0; i < 10; i++)
            {
                // Lines at tenths 0 to 0.9 of the width and height; i = 0 gives the top and left
                // edges, while the bottom and right edges come from the final DrawRectangle.
                float fRatio = ((float)i) / 10f;
                screenMemoryGraphics.DrawLine(blackPen, 0, (int)(fRatio * clientRect.Height), clientRect.Width, (int)(fRatio * clientRect.Height));
                screenMemoryGraphics.DrawLine(blackPen, (int)(fRatio * clientRect.Width), 0, (int)(fRatio * clientRect.Width), clientRect.Height);
            }
            // Builds the ellipse as a polygon: each point is errorA*scale*cos and errorB*scale*sin
            // of its angle, turned by RotatePoint, then shifted to the panel centre.
            Point[] aellipsepoints = new Point[3600];
            for (int i = 0; i < aellipsepoints.Length; i++)
            {
                aellipsepoints[i].X = Convert.ToInt32(errorA * scale * Math.Cos(i / 10 * Math.PI / 180.0));
                aellipsepoints[i].Y = Convert.ToInt32(errorB * scale * Math.Sin(i / 10 * Math.PI / 180.0));
                // The turn is the azimuth minus 90 degrees, the same angle used for the major-axis
                // line below, so the fill and the axis lines line up.
                aellipsepoints[i] = RotatePoint(aellipsepoints[i], dAxisInverted - Math.PI / 2);
                aellipsepoints[i].X = aellipsepoints[i].X + iCX;
                aellipsepoints[i].Y = aellipsepoints[i].Y + iCY;
            }
            screenMemoryGraphics.FillPolygon(yellowBrush, aellipsepoints);

            // draw a vector from the center to the rightmost axis of the ellipse
            int iDist;
            int dx;
            int dy;

            // Major-axis line: length errorA*scale at angle azimuth-90 degrees; for azimuth 90 the
            // angle is 0, so the line runs straight right from the centre.
            iDist = (int)(errorA * scale);
            double dAngle = dAxisInverted - (Math.PI / 2);
            dx = (int)(iDist * Math.Cos(dAngle));
            dy = (int)(iDist * Math.Sin(dAngle));
            screenMemoryGraphics.DrawLine(blackPen, iCX, iCY, iCX + dx, iCY + dy);

            // Minor-axis line, a further 90 degrees clockwise on screen, with length errorB*scale;
            // for azimuth 90 the angle is -90 degrees, so the line runs straight up from the
            // centre.
            dAngle = -Math.PI / 2 + dAngle;
            iDist = (int)(errorB * scale);
            dx = (int)(iDist * Math.Cos(dAngle));
            dy = (int)(iDist * Math.Sin(dAngle));
            screenMemoryGraphics.DrawLine(blackPen, iCX, iCY, iCX + dx, iCY + dy);

            screenMemoryGraphics.DrawRectangle(blackPen, clientRect);
            // Only now does anything reach the panel; until this call every drawing went to the
            // memory bitmap.
            formGraphics.DrawImage(graphicsMemory, 0, 0);
            screenMemoryGraphics.Dispose();
            graphicsMemory.Dispose();
        }
        /// <summary>
        /// Rotates a point about the origin with the standard 2D rotation; the results are cast to
        /// int, which truncates toward zero, so a point rotated by 0 comes back unchanged.
        /// </summary>
        Point RotatePoint(Point inPt, double radians)
        {
            double x;
            double y;
            x = inPt.X * Math.Cos(radians) - inPt.Y * Math.Sin(radians);
            y = inPt.X * Math.Sin(radians) + inPt.Y * Math.Cos(radians);
            return new Point((int)x, (int)y);
        }
        /// <summary>
        /// Runs on every timer tick and once from view_ControlLoaded; when TimerEnabled is false it
        /// does nothing.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                // labels
                view.textBoxPrecisionHDOP_Text = db.HDOP.ToString("0.00");
                view.textBoxPrecisionVDOP_Text = db.VDOP.ToString("0.00");
                view.textBoxPrecisionPDOP_Text = db.PDOP.ToString("0.00");
                view.textBoxErrorEllipseA_Text = db.fErrorEllipseSigmaA.ToString("0.00");
                view.textBoxErrorEllipseB_Text = db.fErrorEllipseSigmaB.ToString("0.00");
                view.textBoxErrorEllipseAzimuth_Text = db.fErrorEllipseAzimuth.ToString("0.00");

                view.textBoxNorthingPrecision_Text = db.sLatitudeError;
                view.textBoxEastingPrecision_Text = db.sLongitudeError;
                view.textBoxAltitudePrecision_Text = db.sAltitudeError;
                // Each figure is reparsed from the text just written and compared with the value
                // last drawn; a repaint is requested if that value was zero or changed by more
                // than 15 percent, e.g. last drawn 2.0 and now 2.4 gives 0.2 and a repaint, while
                // 2.2 gives 0.1 and does not.
                bool bRedraw = false;
                float dTemp = float.Parse(view.textBoxErrorEllipseA_Text, cr.userNFI);
                if (fErrorA == 0)
                    bRedraw = true;
                else if ((Math.Abs(dTemp - fErrorA) / fErrorA) > 0.15f)
                    bRedraw = true;
                dTemp = float.Parse(view.textBoxErrorEllipseB_Text, cr.userNFI);
                if (fErrorB == 0)
                    bRedraw = true;
                else if ((Math.Abs(dTemp - fErrorB) / fErrorB) > 0.15f)
                    bRedraw = true;
                dTemp = float.Parse(view.textBoxErrorEllipseAzimuth_Text, cr.userNFI);
                // The azimuth uses the same relative test, so whenever the drawn azimuth is 0
                // every tick triggers a repaint.
                if (fErrorAxis == 0)
                    bRedraw = true;
                else if ((Math.Abs(dTemp - fErrorAxis) / fErrorAxis) > 0.15f)
                    bRedraw = true;
                if (bRedraw)
                    view.panelPrecisionErrorEllipse_Invalidate();  // redraw the error ellipse
            }
        }

    }
}
