/*
 * Drives a live heading dashboard: three hand-drawn dials plus text boxes showing heading, COG,
 * speed, rate of turn, heave, pitch, yaw and roll. The constructor subscribes to the view's
 * lifecycle, combo box and panel Paint events. Loading creates the shared pens and brushes,
 * restores the saved speed-type selection and starts a 100 ms timer. Each tick copies text values
 * from GPSDatabase and invalidates the panels, whose Paint handlers then redraw the compass,
 * rate-of-turn and speed dials off-screen from the numeric database fields. Disposal clears the
 * flag the tick checks and releases the timer.
 */
using System;
using CommonCode;
using System.Drawing;
using PM3;

namespace PM3
{
    public class HeadingStatusControlPresenter
    {
        private IHeadingStatusControlView view;
        /// <summary>
        /// Read on every tick and every paint. The text boxes take its string fields, while the
        /// dials use the numeric fHeading, fCOG, fROT and fSpeed values.
        /// </summary>
        GPSDatabase db = GPSDatabase.Instance;

        #region Paint Stuff
        /// <summary>
        /// Created once in view_ControlLoaded and reused by every paint. backgroundBrush copies
        /// view.BackgroundColor at load time, so a later background change is not picked up.
        /// </summary>
        SolidBrush whiteBrush;
        SolidBrush yellowBrush;
        SolidBrush grayBrush;
        SolidBrush backgroundBrush;

        Pen blackPen;
        Pen whitePen;
        Pen blackPen2;
        Pen orangePen;
        Pen bluePen;
        #endregion

        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Checked by each tick so that nothing is refreshed after ControlDisposed. It is set at
        /// the same time the timer starts.
        /// </summary>
        bool TimerEnabled;

        /// <summary>
        /// Wires six view events: load, dispose, the speed-type combo box, and the Paint events of
        /// the three dashboard panels, which this presenter draws itself.
        /// </summary>
        public HeadingStatusControlPresenter(IHeadingStatusControlView View)
        {
            this.view = View;

            this.view.ControlLoaded += new EventHandler(view_ControlLoaded);
            this.view.ControlDisposed += new EventHandler(view_ControlDisposed);
			this.view.comboBoxSpeedTypeSelectedIndexChanged += new EventHandler(view_comboBoxSpeedTypeSelectedIndexChanged);

            this.view.panelVectorDashboardPaint += new System.Windows.Forms.PaintEventHandler(view_panelVectorDashboardPaint);
            this.view.panelVectorDashboardROTPaint += new System.Windows.Forms.PaintEventHandler(view_panelVectorDashboardROTPaint);
            this.view.panelVectorDashboardSpeedPaint += new System.Windows.Forms.PaintEventHandler(view_panelVectorDashboardSpeedPaint);
        }

        /// <summary>
        /// Brushes and pens are built first. The stored speed-type index is then pushed to the
        /// combo box, and a 100 ms timer starts, refreshing dials and text about ten times per
        /// second.
        /// </summary>
        private void view_ControlLoaded(object sender, EventArgs e)
        {
            whiteBrush = new SolidBrush(System.Drawing.Color.White);
            yellowBrush = new SolidBrush(System.Drawing.Color.Yellow);
            grayBrush = new SolidBrush(System.Drawing.Color.LightGray);
            backgroundBrush = new SolidBrush(this.view.BackgroundColor);

            blackPen = new Pen(System.Drawing.Color.Black);
            whitePen = new Pen(System.Drawing.Color.White);
            blackPen2 = new Pen(System.Drawing.Color.Black, 2);
            orangePen = new Pen(System.Drawing.Color.Orange, 2);
            bluePen = new Pen(System.Drawing.Color.Blue, 2);

            view.comboBoxSpeedType_SelectedIndex = PocketMaxRegistryHandler.Instance.SpeedTypeIndex;

            timer1.Enabled = true;
            TimerEnabled = true;
            timer1.Interval = 100;
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        private void view_ControlDisposed(object sender, EventArgs e)
        {
            // The flag is cleared and the timer released with the view.
            TimerEnabled = false;
            timer1.Dispose();
        }

        /// <summary>
        /// Invalidate only queues a repaint. The Paint handlers below run later from the message
        /// loop, after this tick has already updated the text boxes.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {

                view.panelVectorDashboard_Invalidate();
                view.panelVectorDashboardROT_Invalidate();
                view.panelVectorDashboardSpeed_Invalidate();


                view.textBoxCOG_Text = db.COG;
                view.textBoxSpeed_Text = db.Speed;
                view.textBoxROT_Text = db.DataVectorConfig.ROT;
                view.textBoxHeave_Text = db.DataVectorConfig.Heave;
                view.textBoxPitch_Text = db.DataVectorConfig.Pitch;
                view.textBoxYAW_Text = db.DataVectorConfig.Yaw;
                view.textBoxRoll_Text = db.DataVectorConfig.Roll;

                // When ValidHeading is false, the heading box shows Invalid instead of a stale
                // value, and the compass paint skips the heading needle.
                if (db.DataVectorConfig.ValidHeading == true)
                {
                    view.textBoxHeading_Text = db.DataVectorConfig.Heading;
                }
                else
                {
                    view.textBoxHeading_Text = "Invalid";
                }
            }
        }

		/// <summary>
		/// Writes each new selection back to the same PocketMaxRegistryHandler property that
		/// view_ControlLoaded reads, so the next load restores it.
		/// </summary>
		private void view_comboBoxSpeedTypeSelectedIndexChanged(object sender, EventArgs e)
		{
			PocketMaxRegistryHandler.Instance.SpeedTypeIndex = view.comboBoxSpeedType_SelectedIndex;
		}

        /// <summary>
        /// Draws the compass into a bitmap the size of the panel and copies it over in one
        /// DrawImage call, so the panel never shows a half-drawn frame.
        /// </summary>
        void view_panelVectorDashboardPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;
                       
            System.Drawing.Bitmap b = new Bitmap(view.panelVectorDashboard_ClientRectangle.Width, view.panelVectorDashboard_ClientRectangle.Height);
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(b);

            Rectangle rect = view.panelVectorDashboard_ClientRectangle;
            // Shrinking by one pixel keeps the right and bottom edges of the outline inside the
            // bitmap, whose last pixel column is Width-1.
            rect.Width -= 1;
            rect.Height -= 1;
            int width = rect.Width;
            int height = rect.Height;

            graphics.FillRectangle(backgroundBrush, 0, 0, view.panelVectorDashboard_ClientRectangle.Width, view.panelVectorDashboard_ClientRectangle.Height);


            graphics.FillEllipse(grayBrush, rect);
            graphics.DrawEllipse(blackPen, rect);

            int radius = width / 2;

            // Draws 24 red spokes, one every 15 degrees, from the centre to the rim. The gray
            // ellipse filled next, inset 6 pixels, covers all but their outer ends, leaving tick
            // marks around the edge.
            for (int angle = 0; angle < 360; angle += 15)
            {
                double angleRadians = (double)angle * Math.PI / 180.0;

                int XX2 = Convert.ToInt32(width / 2) + Convert.ToInt32(radius * Math.Sin(angleRadians));
                int YY2 = Convert.ToInt32(height / 2) + Convert.ToInt32(radius * Math.Cos(angleRadians));

                using (Pen redPen = new Pen(System.Drawing.Color.Red, 1)) graphics.DrawLine(redPen, Convert.ToInt32(width / 2), Convert.ToInt32(height / 2), XX2, YY2);
            }

            graphics.FillEllipse(grayBrush, rect.X + 6, rect.Y + 6, rect.Width - 12, rect.Height - 12);

            rect = view.panelVectorDashboard_ClientRectangle;
            rect.Width -= 1;
            rect.Height -= 1;

			// A white crosshair through the centre, one vertical and one horizontal line, splits
			// the dial into quadrants.
			graphics.DrawLine(whitePen, rect.X + rect.Width / 2, rect.Y, rect.X + rect.Width / 2, rect.Y + rect.Height);
			graphics.DrawLine(whitePen, rect.X, rect.Y + rect.Height / 2, rect.X + rect.Width, rect.Y + rect.Height / 2);


            System.Drawing.SolidBrush stringBrush = new System.Drawing.SolidBrush(Color.DarkBlue);
            System.Drawing.SolidBrush blackStringBrush = new System.Drawing.SolidBrush(Color.Black);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            StringFormat blackStringFormat = new StringFormat();

            Font stringFont = new Font("Verdana", 8, FontStyle.Regular);

            // Each label box is 30x16, centred on a point 10 pixels inside the rim. Angles are
            // math angles, counter-clockwise from the right, with Y flipped for the screen. So
            // 3.5·π/2 (315°) lands lower right, where bearing 135 belongs; 0.5·π/2 lands upper
            // right for 45; 1.5·π/2 upper left for 315; and 2.5·π/2 lower left for 225.
            Rectangle stringRect135 = new Rectangle((int)(rect.Width / 2 + (radius - 10) * Math.Cos(Math.PI / 2 * 3.5)) - 15, (int)(rect.Height / 2 - (radius - 10) * Math.Sin(Math.PI / 2 * 3.5)) - 8, 30, 16);
            Rectangle stringRect45 = new Rectangle((int)(rect.Width / 2 + (radius - 10) * Math.Cos(Math.PI / 2 * 0.5)) - 15, (int)(rect.Height / 2 - (radius - 10) * Math.Sin(Math.PI / 2 * 0.5)) - 8, 30, 16);
            Rectangle stringRect315 = new Rectangle((int)(rect.Width / 2 + (radius - 10) * Math.Cos(Math.PI / 2 * 1.5)) - 15, (int)(rect.Height / 2 - (radius - 10) * Math.Sin(Math.PI / 2 * 1.5)) - 8, 30, 16);
            Rectangle stringRect225 = new Rectangle((int)(rect.Width / 2 + (radius - 10) * Math.Cos(Math.PI / 2 * 2.5)) - 15, (int)(rect.Height / 2 - (radius - 10) * Math.Sin(Math.PI / 2 * 2.5)) - 8, 30, 16);

            graphics.DrawString("135", stringFont, stringBrush, stringRect135, stringFormat);
            graphics.DrawString("225", stringFont, stringBrush, stringRect225, stringFormat);
            graphics.DrawString("315", stringFont, stringBrush, stringRect315, stringFormat);
            graphics.DrawString("45", stringFont, stringBrush, stringRect45, stringFormat);

            // blackStringFormat is left at its defaults, so each point is the text's top-left
            // corner. E and S are pulled 16 pixels in from the right and bottom edges so they stay
            // on the bitmap.
            graphics.DrawString("W", stringFont, blackStringBrush, (float)0, (float)(rect.Height / 2), blackStringFormat);
            graphics.DrawString("E", stringFont, blackStringBrush, (float)(rect.Width - 16), (float)(rect.Height / 2), blackStringFormat);
            graphics.DrawString("S", stringFont, blackStringBrush, (float)(rect.Width / 2), (float)(rect.Height - 16), blackStringFormat);
            graphics.DrawString("N", stringFont, blackStringBrush, (float)(rect.Width / 2), (float)0, blackStringFormat);

            if (db.DataVectorConfig.ValidHeading == true)
            {
                // Turns a compass bearing, clockwise from north, into a math angle. The sine term
                // is subtracted because screen Y grows downward. Example with a 200x200 rect:
                // heading 90 gives angle 0, so the needle ends at x = 100 + 100 = 200, y = 100,
                // pointing east.
                double angle = Math.PI / 2 - (db.DataVectorConfig.fHeading * Math.PI / 180.0);
                int XX2 = rect.X + rect.Width / 2 + (int)(((double)rect.Width / 2) * Math.Cos(angle));
                int YY2 = rect.Y + rect.Height / 2 - (int)(((double)rect.Width / 2) * Math.Sin(angle));

                graphics.DrawLine(bluePen, rect.X + rect.Width / 2, rect.Y + rect.Height / 2, XX2, YY2);
            }


            // COG uses the same conversion, but its needle is a third of the width long and
            // orange, setting it apart from the full-radius blue heading needle. It is drawn
            // whether or not the heading is valid.
            float cog = db.fCOG;
            double angle2 = Math.PI / 2 - (cog * Math.PI / 180.0);
            int XX3 = rect.X + rect.Width / 2 + (int)(((double)rect.Width / 3) * Math.Cos(angle2));
            int YY3 = rect.Y + rect.Height / 2 - (int)(((double)rect.Width / 3) * Math.Sin(angle2));
            graphics.DrawLine(orangePen, rect.X + rect.Width / 2, rect.Y + rect.Height / 2, XX3, YY3);

            // The finished frame is copied at the panel origin. Then the per-paint font, brushes,
            // Graphics and bitmap are disposed, while the shared pens and brushes from load are
            // kept.
            g.DrawImage(b, 0, 0);
            stringFont.Dispose();
            stringBrush.Dispose();
            blackStringBrush.Dispose();
            graphics.Dispose();
            b.Dispose();
        }

        /// <summary>
        /// Draws the rate-of-turn dial in the same off-screen way. The height grows by 20% and the
        /// width is then set equal to it, overriding the 50% widening. For a 100x80 panel, the
        /// circle is 96 pixels across, centred at (48,48), and the bitmap clips the part below
        /// y=80.
        /// </summary>
        void view_panelVectorDashboardROTPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;

            System.Drawing.Bitmap b = new Bitmap(view.panelVectorDashboardROT_ClientRectangle.Width, view.panelVectorDashboardROT_ClientRectangle.Height);
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(b);


            Rectangle rect = view.panelVectorDashboardROT_ClientRectangle;
            rect.Width += (int)(rect.Width * .5);
            rect.Height += (int)(rect.Height * .2);
            graphics.FillRectangle(backgroundBrush, 0, 0, view.panelVectorDashboardROT_ClientRectangle.Width, view.panelVectorDashboardROT_ClientRectangle.Height);

            rect.Width = rect.Height;

            graphics.FillEllipse(grayBrush, rect);
            graphics.DrawEllipse(blackPen, rect);

            System.Drawing.SolidBrush stringBrush = new System.Drawing.SolidBrush(Color.DarkBlue);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            Font stringFont = new Font("Verdana", 8, FontStyle.Regular);

            int radius = rect.Width / 2;

            // Labels sit at math angles: 250 upper right, 0 at the top, -250 upper left, 500 lower
            // right and -500 lower left.
            Rectangle stringRect135 = new Rectangle((int)(rect.Width / 2 + (radius - 10) * Math.Cos(Math.PI / 2 * 3.5)) - 15, (int)(rect.Height / 2 - (radius - 10) * Math.Sin(Math.PI / 2 * 3.5)) - 8, 30, 16);
            Rectangle stringRect45 = new Rectangle((int)(rect.Width / 2 + (radius - 10) * Math.Cos(Math.PI / 2 * 0.5)) - 15, (int)(rect.Height / 2 - (radius - 10) * Math.Sin(Math.PI / 2 * 0.5)) - 8, 30, 16);
            Rectangle stringRect315 = new Rectangle((int)(rect.Width / 2 + (radius - 10) * Math.Cos(Math.PI / 2 * 1.5)) - 15, (int)(rect.Height / 2 - (radius - 10) * Math.Sin(Math.PI / 2 * 1.5)) - 8, 30, 16);
            Rectangle stringRect225 = new Rectangle((int)(rect.Width / 2 + (radius - 10) * Math.Cos(Math.PI / 2 * 2.5)) - 15, (int)(rect.Height / 2 - (radius - 10) * Math.Sin(Math.PI / 2 * 2.5)) - 8, 30, 16);
            Rectangle stringRect90 = new Rectangle((int)(rect.Width / 2 + (radius - 10) * Math.Cos(Math.PI / 2)) - 15, (int)(rect.Height / 2 - (radius - 10) * Math.Sin(Math.PI / 2)) - 8, 30, 16);


            graphics.DrawString("250", stringFont, stringBrush, stringRect45, stringFormat);
            graphics.DrawString("-250", stringFont, stringBrush, stringRect315, stringFormat);
            graphics.DrawString("0", stringFont, stringBrush, stringRect90, stringFormat);
            graphics.DrawString("500", stringFont, stringBrush, stringRect135, stringFormat);
            graphics.DrawString("-500", stringFont, stringBrush, stringRect225, stringFormat);

            // Uses 0.27 degrees of sweep per unit of fROT, clamped to 135 degrees either side of
            // the top. Example: fROT 500 gives 135, pointing lower right at the 500 label; any
            // value past plus or minus 500 stays pinned at an end stop.
            float conversion = (float)((.27));
            float angleDegrees = conversion * (float)db.DataVectorConfig.fROT;
            if (angleDegrees < -135)
            {
                angleDegrees = -135;
            }
            else if (angleDegrees > 135)
            {
                angleDegrees = 135;
            }

            // Same bearing-to-math conversion as the compass needle, so positive values swing
            // clockwise from the top. The needle spans the full radius.
            double angle = Math.PI / 2 - (angleDegrees * Math.PI / 180.0);

            int XX2 = rect.X + rect.Width / 2 + (int)(((double)rect.Width / 2) * Math.Cos(angle));
            int YY2 = rect.Y + rect.Height / 2 - (int)(((double)rect.Width / 2) * Math.Sin(angle));

            graphics.DrawLine(blackPen2, rect.X + rect.Width / 2, rect.Y + rect.Height / 2, XX2, YY2);


            g.DrawImage(b, 0, 0);
            stringFont.Dispose();
            stringBrush.Dispose();
            graphics.Dispose();
            b.Dispose();
        }

        /// <summary>
        /// Uses the same enlarged circle, off-screen bitmap and disposal order as the rate-of-turn
        /// dial.
        /// </summary>
        void view_panelVectorDashboardSpeedPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;

            System.Drawing.Bitmap b = new Bitmap(view.panelVectorDashboardSpeed_ClientRectangle.Width, view.panelVectorDashboardSpeed_ClientRectangle.Height);
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(b);

            Rectangle rect = view.panelVectorDashboardSpeed_ClientRectangle;
            rect.Width += (int)(rect.Width * .5);
            rect.Height += (int)(rect.Height * .2);
            graphics.FillRectangle(backgroundBrush, 0, 0, view.panelVectorDashboardSpeed_ClientRectangle.Width, view.panelVectorDashboardSpeed_ClientRectangle.Height);

            rect.Width = rect.Height;

            graphics.FillEllipse(grayBrush, rect);
            graphics.DrawEllipse(blackPen, rect);

            System.Drawing.SolidBrush stringBrush = new System.Drawing.SolidBrush(Color.DarkBlue);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            Font stringFont = new Font("Verdana", 8, FontStyle.Regular);

            int radius = rect.Width / 2;

            // Label positions come from each rectangle's angle, not from its variable name. Going
            // 45 degrees apart, 0 is lower left, 10 left, 20 upper left, 30 top, 40 upper right,
            // 50 right and 60 lower right.
            Rectangle stringRect0 = new Rectangle((int)(rect.Width / 2 + (radius - 10) * Math.Cos(Math.PI)) - 15, (int)(rect.Height / 2 - (radius - 10) * Math.Sin(Math.PI)) - 8, 30, 16);
            Rectangle stringRect50 = new Rectangle((int)(rect.Width / 2 + (radius - 10) * Math.Cos(Math.PI / 2)) - 15, 
                                                 (int)(rect.Height / 2 - (radius - 10) * Math.Sin(Math.PI / 2)) - 8, 30, 16);

            Rectangle stringRect60 = new Rectangle((int)(rect.Width / 2 + (radius - 10) * Math.Cos(Math.PI / 2 * 2.5)) - 15, (int)(rect.Height / 2 - (radius - 10) * Math.Sin(Math.PI / 2 * 2.5)) - 8, 30, 16);
            Rectangle stringRect30 = new Rectangle((int)(rect.Width / 2 + (radius - 10) * Math.Cos(Math.PI / 2 * .5)) - 15, (int)(rect.Height / 2 - (radius - 10) * Math.Sin(Math.PI / 2 * .5)) - 8, 30, 16);
            Rectangle stringRect40 = new Rectangle((int)(rect.Width / 2 + (radius - 10) * Math.Cos(Math.PI / 2 * 1.5)) - 15, (int)(rect.Height / 2 - (radius - 10) * Math.Sin(Math.PI / 2 * 1.5)) - 8, 30, 16);
            Rectangle stringRect18 = new Rectangle((int)(rect.Width / 2 + (radius - 10) * Math.Cos(Math.PI / 2 * 0)) - 15, (int)(rect.Height / 2 - (radius - 10) * Math.Sin(Math.PI / 2 * 0)) - 8, 30, 16);
            Rectangle stringRect52 = new Rectangle((int)(rect.Width / 2 + (radius - 10) * Math.Cos(-Math.PI / 2 * .5)) - 15, (int)(rect.Height / 2 - (radius - 10) * Math.Sin(-Math.PI / 2 * .5)) - 8, 30, 16);

            graphics.DrawString("0", stringFont, stringBrush, stringRect60, stringFormat);
            graphics.DrawString("10", stringFont, stringBrush, stringRect0, stringFormat);
            graphics.DrawString("20", stringFont, stringBrush, stringRect40, stringFormat);
            graphics.DrawString("30", stringFont, stringBrush, stringRect50, stringFormat);
            graphics.DrawString("40", stringFont, stringBrush, stringRect30, stringFormat);
            graphics.DrawString("50", stringFont, stringBrush, stringRect18, stringFormat);
            graphics.DrawString("60", stringFont, stringBrush, stringRect52, stringFormat);

			// Any exception while placing or drawing the needle is caught and dropped, so the dial
			// face is still copied to the panel and the objects below are still disposed.
			try
			{
				// A sweep of 270 degrees over 60 units gives 4.5 degrees per unit, starting from
				// -135. Speed 0 gives -135 (lower left, at the 0 label), 30 gives 0 (top), and 60
				// gives 135 (lower right). Larger values hold at 135 and negative ones at -135.
				float conversion = (float)((270.0 / 60.0));
				float angleDegrees = -135 + conversion * db.fSpeed;
				if (angleDegrees < -135)
				{
					angleDegrees = -135;
				}
				else if (angleDegrees > 135)
				{
					angleDegrees = 135;
				}

				double angle = Math.PI / 2 - (angleDegrees * Math.PI / 180.0);

				int XX2 = rect.X + rect.Width / 2 + (int)(((double)rect.Width / 2) * Math.Cos(angle));
				int YY2 = rect.Y + rect.Height / 2 - (int)(((double)rect.Width / 2) * Math.Sin(angle));

				graphics.DrawLine(blackPen2, rect.X + rect.Width / 2, rect.Y + rect.Height / 2, XX2, YY2);
			}
			catch (Exception)
			{
			}

            g.DrawImage(b, 0, 0);
            stringFont.Dispose();
            stringBrush.Dispose();
            graphics.Dispose();
            b.Dispose();
        }
    }
}
