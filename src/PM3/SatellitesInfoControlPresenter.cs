/*
 * Keeps a satellite status panel in step with the shared GPS database: it fills count text boxes,
 * per-satellite SNR bars and a polar sky plot through the view interface, and sends receiver
 * commands over the view's serial stream. When the control loads, tabs for constellations that are
 * not authorized are removed, a one-second timer starts and one tick runs at once. Each tick
 * refreshes the text and visibility state, repaints the plot only if satellite data changed since
 * the previous tick, and then rebuilds the bars. Painting draws into an off-screen bitmap that is
 * then copied to the panel. Disposal clears a flag that stops the tick body and releases the
 * timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace PM3
{
	public class SatellitesInfoControlPresenter
	{
		/// <summary>
		/// Every count, PRN, SNR and position shown comes from this shared singleton; the presenter
		/// holds no copy of the data.
		/// </summary>
		private CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;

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

		private ISatellitesControlView view;
		/// <summary>
		/// Set by the data-changed event and cleared by the tick, so several data changes inside
		/// one second cause only one repaint.
		/// </summary>
		private bool InvalidatePanel;
		private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();

		/// <summary>
		/// Checked at the top of each tick, so a tick that still fires after disposal does nothing.
		/// </summary>
		private bool TimerEnabled;

		/// <summary>
		/// Subscribes to all view events and creates the brushes and pens once, so each paint
		/// reuses them; the background brush takes the view's colour at construction time only.
		/// </summary>
		public SatellitesInfoControlPresenter(ISatellitesControlView View)
		{
			this.view = View;
			this.view.SatelliteDataChanged += new EventHandler(view_SatelliteDataChanged);
			this.view.panelSatellitePolarPlotPaint +=
				new System.Windows.Forms.PaintEventHandler(
				this.view_panelSatellitePolarPlotPaint);
			this.view.ControlDisposed += new EventHandler(view_ControlDisposed);
			this.view.ControlLoad += new EventHandler(view_ControlLoad);
			this.view.radioButtonMasterCheckedChanged += new EventHandler(view_radioButtonMasterCheckedChanged);

			this.whiteBrush = new SolidBrush(Color.White);
			this.yellowBrush = new SolidBrush(Color.Yellow);
			this.grayBrush = new SolidBrush(Color.LightGray);
			this.greenBrush = new SolidBrush(Color.Green);
			this.orangeBrush = new SolidBrush(Color.Orange);
			this.GLONASSBrush = new SolidBrush(Color.Brown);
			this.backgroundBrush = new SolidBrush(this.view.BackgroundColor);

			this.blackPen = new Pen(Color.Black);
			this.whitePen = new Pen(Color.White);
			this.yellowPen = new Pen(Color.Yellow);

			this.altErrorPen = new Pen(Color.Black, 2);
			this.latErrorPen = new Pen(Color.Blue, 2);
			this.lonErrorPen = new Pen(Color.DarkOrange, 2);
		}

		/// <summary>
		/// Needs the view's serial connection and its stream to be present.
		/// </summary>
		private void OnWriteLine(string str)
		{
			this.view.SerialConnection.Stream.WriteLine(str);
		}

		private void view_ControlLoad(object sender, EventArgs e)
		{
			if (this.db.IsVector)
				OnWriteLine("$JWCONFIG,12,0");
			if (!this.db.AuthorizedGLONASS)
				this.view.tabControlSNRBars_TabPages.RemoveAt(
					this.view.tabPageSNRGLONASS_Index);
			if(!this.db.AuthorizedGalileo)
				this.view.tabControlSNRBars_TabPages.RemoveAt(
					this.view.tabPageSNRGalileo_Index);

			this.timer1.Interval = 1000;
			this.timer1.Enabled = true;
			this.TimerEnabled = true;
			// The tick is also called directly, with null arguments, so the view is filled
			// immediately instead of a second later; the handler never reads its arguments.
			this.timer1.Tick += new EventHandler(timer1_Tick);
			this.timer1_Tick(null, null);
		}

		private void view_ControlDisposed(object sender, EventArgs e)
		{
			// Stops the tick body and releases the timer.
			this.TimerEnabled = false;
			timer1.Dispose();
		}

		private void view_SatelliteDataChanged(object sender, EventArgs e)
		{
			this.InvalidatePanel = true;
		}

		/// <summary>
		/// Sends value 0 when the master button is checked and 1 otherwise. It then blocks the UI
		/// thread for 100 ms before sending the same command with no value.
		/// </summary>
		private void view_radioButtonMasterCheckedChanged(object sender, EventArgs e)
		{
			if (this.view.radioButtonMaster_Checked)
				OnWriteLine("$JWCONFIG,12,0");
			else
				OnWriteLine("$JWCONFIG,12,1");
				
			System.Threading.Thread.Sleep(100);
			OnWriteLine("$JWCONFIG,12");
		}

		/// <summary>
		/// Bar slots 0–11 take PRNs 1–63 in the order found, and slots 12–15 take PRNs of 64 and
		/// above. Afterwards, GPS slots from endLoop to 11 are hidden, and so are slots
		/// 12+GPSInView to 15. With SBAS, for example, endLoop 10 and GPSInView 2 hide slots 10,
		/// 11, 14 and 15, even if the first loop has just filled them. Any IndexOutOfRangeException
		/// ends the method silently and leaves the remaining bars as they were, GLONASS included.
		/// </summary>
		private void UpdateVerticalProgressBars()
		{
			try
			{
				int endLoop;
				int GPSInView;
				if (this.db.Eclipse || this.db.Eclipse2)
				{
					endLoop = 12;
					GPSInView = 3;
				}
				else if (this.db.SBAS)
				{
					endLoop = 10;
					GPSInView = 2;
				}
				else
				{
					endLoop = 12;
					GPSInView = 0;
				}

				int GPSCount = 0;
				int SBASCount = 12;

				// A PRN of 0 or below fills no slot, so the visibility of the slot it would have
				// used is left unchanged.
				for (int k = 0; k < 16; k++)
				{
					if (this.db.PRN[k] < 64 && this.db.PRN[k] > 0)
					{
						view.vGPSProgressBars[GPSCount].Visible = true;
						view.vGPSProgressBars[GPSCount].HeaderText = this.db.PRN[k].ToString();
						view.vGPSProgressBars[GPSCount].Bars = this.db.iGPSBars;
						view.vGPSProgressBars[GPSCount].Value1 = Convert.ToInt32(this.db.fGPSL1SNRs[k]);
						view.vGPSProgressBars[GPSCount].Value2 = Convert.ToInt32(this.db.fGPSL2SNRs[k]);
						view.vGPSProgressBars[GPSCount].Value3 = Convert.ToInt32(this.db.fGPSL5SNRs[k]);
						
						GPSCount++;
					}
					else if (this.db.PRN[k] >= 64)
					{
						view.vGPSProgressBars[SBASCount].Visible = true;
						view.vGPSProgressBars[SBASCount].HeaderText = this.db.PRN[k].ToString();
						// These high-PRN slots always show one bar, whatever iGPSBars says.
						view.vGPSProgressBars[SBASCount].Bars = 1;
						view.vGPSProgressBars[SBASCount].Value1 = Convert.ToInt32(this.db.fGPSL1SNRs[k]);
						view.vGPSProgressBars[SBASCount].Value2 = Convert.ToInt32(this.db.fGPSL2SNRs[k]);
						view.vGPSProgressBars[SBASCount].Value3 = Convert.ToInt32(this.db.fGPSL5SNRs[k]);
						
						SBASCount++;
					}
				}
				
				for (int i = endLoop; i < 12; i++)
				{
					view.vGPSProgressBars[i].Visible = false;
				}

				for (int j = 12 + GPSInView; j < 16; j++)
				{
					view.vGPSProgressBars[j].Visible = false;
				}

				// Every non-null GLONASS slot is made visible; when the PRN is 0 or below, the
				// header is blank but the SNR values are still written.
				if (this.db.AuthorizedGLONASS)
				{
					for (int k = 0; k < this.db.GLOPRN.Length; k++)
					{
						if (view.vGLONASSProgressBars[k] != null)
						{
							view.vGLONASSProgressBars[k].Visible = true;
                            if (this.db.GLOPRN[k] > 0)
                            {
                                view.vGLONASSProgressBars[k].HeaderText = this.db.GLOPRN[k].ToString();
                            }
                            else
                            {
                                view.vGLONASSProgressBars[k].HeaderText = "";
                            }
							view.vGLONASSProgressBars[k].Bars = this.db.iGLOBars;
							view.vGLONASSProgressBars[k].Value1 = Convert.ToInt32(this.db.fGLOL1SNRs[k]);
							view.vGLONASSProgressBars[k].Value2 = Convert.ToInt32(this.db.fGLOL2SNRs[k]);
							view.vGLONASSProgressBars[k].Value3 = Convert.ToInt32(this.db.fGLOL5SNRs[k]);
						}
					}
				}
			}
			catch (IndexOutOfRangeException io)
			{
			}
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			if (TimerEnabled)
			{
				this.view.textBoxGNSSTracked_Text = this.db.iSatsTracked.ToString();
				this.view.textBoxAboveMask_Text = this.db.iStasAboveMask.ToString();
				this.view.textBoxCorrections_Text = this.db.iCorrections.ToString();

				// A used-L1 value of "0" is replaced by the database's total satellite count.
				if (this.db.DataRxConfig.UsedL1Sats == "0")
					this.view.textBoxUsedL1_Text = this.db.GNSSNumOfSats.ToString();
				else
					this.view.textBoxUsedL1_Text = this.db.DataRxConfig.UsedL1Sats;

				this.view.textBoxUsedL2_Text = this.db.DataRxConfig.UsedL2Sats;
				this.view.textBoxUsedG1_Text = this.db.DataRxConfig.UsedG1Sats;
				this.view.textBoxUsedG2_Text = this.db.DataRxConfig.UsedG2Sats;

				// If any of these strings is not a valid integer, the adjustments below stop and
				// the values already written from the database stay.
				try
				{
					// Corrections are shown as corrections plus used G1 satellites, but never more
					// than the number tracked. For example, 6 + 4 = 10 is capped to 8 when 8 are
					// tracked.
					if (int.Parse(this.db.DataRxConfig.UsedG1Sats) > 0 && this.db.iCorrections > 0)
					{
						try
						{
							int iCor = (db.iCorrections + int.Parse(this.db.DataRxConfig.UsedG1Sats));
							if (iCor > this.db.iSatsTracked)
								iCor = this.db.iSatsTracked;
							this.view.textBoxCorrections_Text = iCor.ToString();
						}
						catch (Exception exce)
						{
							this.view.textBoxCorrections_Text = this.db.iCorrections.ToString();
						}
					}
					// The tracked and above-mask counts are raised to at least used L1 plus used
					// G1. For example, "7" and "3" against 9 tracked shows 10.
					if (this.db.iSatsTracked < int.Parse(this.view.textBoxUsedL1_Text) + int.Parse(this.db.DataRxConfig.UsedG1Sats))
						this.view.textBoxGNSSTracked_Text = (int.Parse(this.view.textBoxUsedL1_Text) + int.Parse(this.db.DataRxConfig.UsedG1Sats)).ToString();
					if (this.db.iStasAboveMask < int.Parse(this.view.textBoxUsedL1_Text) + int.Parse(this.db.DataRxConfig.UsedG1Sats))
						this.view.textBoxAboveMask_Text = (int.Parse(this.view.textBoxUsedL1_Text) + int.Parse(this.db.DataRxConfig.UsedG1Sats)).ToString();
				}
				catch (Exception exc)
				{
				}

				this.view.textBoxSBASTracked_Text = this.db.iSBASSatellitesTracked.ToString();
				this.view.textBoxSBASUsed_Text = this.db.iSBASSatellitesUsed.ToString();

				this.view.radioButtonMaster_Visible = this.db.IsVector;
				this.view.radioButtonSlave_Visible = this.db.IsVector;

				if (this.db.SBAS)
				{
					this.view.textBoxSBASUsed_Visible = true;
					this.view.textBoxSBASTracked_Visible = true;
					this.view.labelSBASUsed_Visible = true;
					this.view.labelSBASTracked_Visible = true;
					this.view.labelSBASSatsStatic_Visible = true;
				}
				else
				{
					this.view.textBoxSBASUsed_Visible = false;
					this.view.textBoxSBASTracked_Visible = false;
					this.view.labelSBASUsed_Visible = false;
					this.view.labelSBASTracked_Visible = false;
					this.view.labelSBASSatsStatic_Visible = false;
				}

				// The plot repaints here at most once per tick, and only when new data has been
				// flagged.
				if (this.InvalidatePanel)
				{
					this.view.panelSatellitePolarPlot_Invalidate();
					this.InvalidatePanel = false;
				}


				this.UpdateVerticalProgressBars();
			}
		}

		/// <summary>
		/// Everything is drawn on a bitmap the size of the panel's client area and copied in one
		/// call.
		/// </summary>
		private void view_panelSatellitePolarPlotPaint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			Bitmap PlotImage = new Bitmap(this.view.panelSatellitePolarPlot_ClientRectangle.Width, this.view.panelSatellitePolarPlot_ClientRectangle.Height);
			Graphics MemoryGraphics = Graphics.FromImage(PlotImage);

			Rectangle PlotRectangle = this.view.panelSatellitePolarPlot_ClientRectangle;

			// One pixel is taken off the width and height so that the right and bottom edges of
			// the outline fall inside the bitmap.
			PlotRectangle.Width -= 1;
			PlotRectangle.Height -= 1;

			int MaxX = PlotRectangle.Width;
			int MaxY = PlotRectangle.Height;

			MemoryGraphics.FillRectangle(this.backgroundBrush, 0, 0, this.view.panelSatellitePolarPlot_ClientRectangle.Width, this.view.panelSatellitePolarPlot_ClientRectangle.Height);

			MemoryGraphics.FillEllipse(this.grayBrush, PlotRectangle);
			MemoryGraphics.DrawEllipse(this.blackPen, PlotRectangle);

			// Draws five rings, each narrower by a sixth of the full size and moved by half of
			// that so they stay centred. For a width of 299 the step is 49, which gives widths
			// 250, 201, 152, 103 and 54.
			for (int i = 1; i <= 5; i++)
			{
				PlotRectangle.X += (int)(MaxX * 0.16666666666666666) / 2;
				PlotRectangle.Y += (int)(MaxY * 0.16666666666666666) / 2;
				PlotRectangle.Width -= (int)(MaxX * 0.16666666666666666);
				PlotRectangle.Height -= (int)(MaxY * 0.16666666666666666);

				MemoryGraphics.DrawEllipse(this.whitePen, PlotRectangle);
			}


			PlotRectangle = this.view.panelSatellitePolarPlot_ClientRectangle;

			PlotRectangle.Width -= 1;
			PlotRectangle.Height -= 1;

			// Draws a vertical and a horizontal line through the centre.
			MemoryGraphics.DrawLine(this.whitePen, PlotRectangle.X + PlotRectangle.Width / 2, PlotRectangle.Y, PlotRectangle.X + PlotRectangle.Width / 2, PlotRectangle.Y + PlotRectangle.Height);
			MemoryGraphics.DrawLine(this.whitePen, PlotRectangle.X, PlotRectangle.Y + PlotRectangle.Height / 2, PlotRectangle.X + PlotRectangle.Width, PlotRectangle.Y + PlotRectangle.Height / 2);

			// Each satellite marker is one thirteenth of the plot width across.
			int sizeSat = (int)((double)PlotRectangle.Width / 13);

			for (int i = 0; i < this.db.iMaximumChannels; i++)
			{
				// Channels with zero elevation or zero azimuth are taken as having no position and
				// are not drawn.
				if (this.db.Elevations[i] != 0 && this.db.Azimuths[i] != 0)
				{
					// The compass azimuth, measured clockwise from north, is turned into a math
					// angle measured anticlockwise from the +x axis. The radius is (90 −
					// elevation)/90 of half the width, so the zenith falls at the centre and the
					// horizon at the edge. Y is subtracted because screen y grows downward. For
					// example, azimuth 90 with elevation 0 gives angle 0, a point at the right
					// edge.
					double azimuthInRadians = (Math.PI / 2) - (this.db.Azimuths[i] * Math.PI / 180);
					int X = PlotRectangle.X + PlotRectangle.Width / 2 + (int)(
						(double)(90 - this.db.Elevations[i]) / 90 *
						(double)PlotRectangle.Width / 2 * (double)Math.Cos(azimuthInRadians));

					int Y = PlotRectangle.Y + PlotRectangle.Height / 2 - (int)(
						(double)(90 - this.db.Elevations[i]) / 90 *
						(double)PlotRectangle.Width / 2 * (double)Math.Sin(azimuthInRadians));

					Rectangle tempRect = new Rectangle(X-sizeSat/2, Y-sizeSat/2, sizeSat, sizeSat);
					// PRNs below 120 are white at or below the mask angle and orange above it;
					// PRNs of 120 and above are always yellow.
					if (this.db.PRN[i] < 120)
					{
						if (this.db.Elevations[i] <= this.db.DataRxConfig.iMaskAngle)
							MemoryGraphics.FillEllipse(this.whiteBrush, tempRect);
						else
							MemoryGraphics.FillEllipse(this.orangeBrush, tempRect);
					}
					else
						MemoryGraphics.FillEllipse(this.yellowBrush, tempRect);

					MemoryGraphics.DrawEllipse(this.blackPen, tempRect);
				}
			}

			// GLONASS channels use the same projection, and are brown above the mask angle.
			for (int j = 0; j < this.db.iMaximumGLOChannels; j++)
			{
				if (this.db.GLOElevations[j] != 0 && this.db.GLOAzimuths[j] != 0)
				{
					double azimuthInRadians = (Math.PI / 2) - (this.db.GLOAzimuths[j] * Math.PI / 180);
					int X = PlotRectangle.X + PlotRectangle.Width / 2 + (int)(
						(double)(90 - this.db.GLOElevations[j]) / 90 *
						(double)PlotRectangle.Width / 2 * (double)Math.Cos(
						azimuthInRadians));

					int Y = PlotRectangle.Y + PlotRectangle.Height / 2 - (int)(
						(double)(90 - this.db.GLOElevations[j]) / 90 *
						(double)PlotRectangle.Width / 2 * (double)Math.Sin(
						azimuthInRadians));

					Rectangle tempRect = new Rectangle(X - sizeSat / 2, Y - sizeSat / 2, sizeSat, sizeSat);

					if (this.db.GLOElevations[j] <= this.db.DataRxConfig.iMaskAngle)
						MemoryGraphics.FillEllipse(this.whiteBrush, tempRect);
					else
						MemoryGraphics.FillEllipse(this.GLONASSBrush, tempRect);
					MemoryGraphics.DrawEllipse(this.blackPen, tempRect);
				}
			}

			//Draw PlotImage onto e.Graphics
			g.DrawImage(PlotImage, 0, 0);
			// The graphics and the bitmap are created anew on each paint and released here.
			MemoryGraphics.Dispose();
			PlotImage.Dispose();
		}
	}
}
