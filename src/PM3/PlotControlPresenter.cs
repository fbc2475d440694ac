/*
 * Shows a scrolling plot of position error against a reference point, together with the reference
 * coordinates and the current error values, through the IPlotControlView interface. The
 * constructor subscribes to the view's events, creates the drawing brushes and pens, and starts a
 * one-second timer. Each tick refreshes the error text boxes and, once plotting has been enabled
 * by the snapshot or use-this-point buttons, invalidates the panel. The paint handler then draws a
 * grid, scale labels and three error series from the database's lists into an off-screen bitmap
 * and copies it to the screen. Zoom buttons and mouse drags change the vertical and horizontal
 * scales, and the combo boxes store unit choices in the registry handler and reload the reference
 * strings.
 */
namespace PM3
{
  using System;
  using System.Windows.Forms;
  using Microsoft.Win32;
  using System.Drawing;

  /// <summary>
  /// Plot Control Presenter
  /// </summary>
  public class PlotControlPresenter
  {
    private IPlotControlView view;

    /// <summary>
    /// Created once in the constructor and reused by every paint, so drawing allocates no GDI
    /// objects apart from the bitmap.
    /// </summary>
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
    /// Recorded on mouse-down so that mouse-up can measure the horizontal drag.
    /// </summary>
    private int iMouseDownX = 0;
    private int iMouseDownY = 0;
    /// <summary>
    /// Error units per vertical grid division. The panel spans four divisions, from -2 to +2 times
    /// this value around the centre line.
    /// </summary>
    private float fPlotYScale = 1.0f;
    /// <summary>
    /// Samples per horizontal grid division. Five divisions mean the panel shows at most the latest
    /// 5 times this many samples. Every handler that changes it keeps it at 10 or more.
    /// </summary>
    private long lPlotXScale = 100;

    /// <summary>
    /// Stays false until a snapshot or an accepted reference, and until then ticks do not
    /// invalidate the panel. Zoom and scroll handlers invalidate it regardless.
    /// </summary>
    private bool EnablePlot;
    private bool TimerEnabled = false;

    private CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
    private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="View">The associated View</param>
    public PlotControlPresenter(IPlotControlView View)
    {

      this.view = View;

      this.view.panelPositionErrorPlotPaint += new PaintEventHandler(view_panelPositionErrorPlotPaint);
      this.view.buttonUseThisPointClick += new EventHandler(view_buttonUseThisPointClick);
      this.view.buttonSnapshotClick += new EventHandler(view_buttonSnapshotClick);
      this.view.buttonZoomInClick += new EventHandler(view_buttonZoomInClick);
      this.view.buttonZoomOutClick += new EventHandler(view_buttonZoomOutClick);
      this.view.buttonXLeftClick += new EventHandler(view_buttonXLeftClick);
      this.view.buttonXRightClick += new EventHandler(view_buttonXRightClick);
      this.view.comboBoxPlotReferenceDMSLatitudeSelectedIndexChanged += new EventHandler(view_comboBoxPlotReferenceDMSLatitudeSelectedIndexChanged);
      this.view.comboBoxPlotReferenceDMSLongitudeSelectedIndexChanged += new EventHandler(view_comboBoxPlotReferenceDMSLongitudeSelectedIndexChanged);
      this.view.comboBoxPlotReferenceAltitudeUnitsSelectedIndexChanged += new EventHandler(view_comboBoxPlotReferenceAltitudeUnitsSelectedIndexChanged);
      this.view.ControlLoaded += new EventHandler(view_ControlLoaded);
      this.view.ControlDisposed += new EventHandler(view_ControlDisposed);
      this.view.panelPositionErrorPlotMouseDown += new MouseEventHandler(view_panelPositionErrorPlotMouseDown);
      this.view.panelPositionErrorPlotMouseUp += new MouseEventHandler(view_panelPositionErrorPlotMouseUp);





      this.whiteBrush = new SolidBrush(Color.White);
      this.yellowBrush = new SolidBrush(Color.Yellow);
      this.grayBrush = new SolidBrush(Color.LightGray);
      this.greenBrush = new SolidBrush(Color.Green);
      this.orangeBrush = new SolidBrush(Color.Orange);
      this.GLONASSBrush = new SolidBrush(Color.Brown);
      this.backgroundBrush = new SolidBrush(view.BackgroundColor);



      this.blackPen = new Pen(Color.Black);
      this.whitePen = new Pen(Color.White);
      this.yellowPen = new Pen(Color.Yellow);
      this.altErrorPen = new Pen(Color.Black, 2.0f);
      this.latErrorPen = new Pen(Color.Blue, 2.0f);
      this.lonErrorPen = new Pen(Color.DarkOrange, 2.0f);

      // The timer starts here rather than on load, so ticks run from construction, guarded only by
      // TimerEnabled.
      this.timer1.Enabled = true;
      this.TimerEnabled = true;

      this.timer1.Interval = 1000; // 1000 mS
      this.timer1.Tick += new EventHandler(timer1_Tick);

    }


    private void view_ControlDisposed(object sender, EventArgs e)
    {
      // The timer is released with the view; this flag makes a pending tick do nothing.
      this.TimerEnabled = false;
      timer1.Dispose();
    }



    private void view_ControlLoaded(object sender, EventArgs e)
    {
      // Both DMS combos take the same stored index. Setting them may raise the change handlers
      // below, which write the same index back.
      this.view.comboBoxPlotReferenceDMSLatitude_SelectedIndex = PocketMaxRegistryHandler.Instance.DMSTypeIndex;
      this.view.comboBoxPlotReferenceDMSLongitude_SelectedIndex = PocketMaxRegistryHandler.Instance.DMSTypeIndex;
      this.view.comboBoxPlotReferenceAltitudeUnits_SelectedIndex = PocketMaxRegistryHandler.Instance.HeightTypeIndex;
    }


    private void view_comboBoxPlotReferenceDMSLatitudeSelectedIndexChanged(object sender, EventArgs e)
    {
      // Latitude and longitude share one DMS setting, so changing either combo copies it to the
      // other and reloads both reference strings from the database. The other combo's handler then
      // finds the index already equal, so the exchange ends.
      PocketMaxRegistryHandler.Instance.DMSTypeIndex = view.comboBoxPlotReferenceDMSLatitude_SelectedIndex;
      this.view.comboBoxPlotReferenceDMSLongitude_SelectedIndex = PocketMaxRegistryHandler.Instance.DMSTypeIndex;

      this.view.textBoxPlotReferenceLatitude_Text = this.db.sReferenceLatitude;
      this.view.textBoxPlotReferenceLongitude_Text = this.db.sReferenceLongitude;

    }

    private void view_comboBoxPlotReferenceDMSLongitudeSelectedIndexChanged(object sender, EventArgs e)
    {
      PocketMaxRegistryHandler.Instance.DMSTypeIndex = view.comboBoxPlotReferenceDMSLongitude_SelectedIndex;
      this.view.comboBoxPlotReferenceDMSLatitude_SelectedIndex = PocketMaxRegistryHandler.Instance.DMSTypeIndex;

      this.view.textBoxPlotReferenceLatitude_Text = this.db.sReferenceLatitude;
      this.view.textBoxPlotReferenceLongitude_Text = this.db.sReferenceLongitude;

    }


    private void view_comboBoxPlotReferenceAltitudeUnitsSelectedIndexChanged(object sender, EventArgs e)
    {
      // Stores the height unit that paint reads to choose between 1 and 3.28084 for the scale
      // labels.
      PocketMaxRegistryHandler.Instance.HeightTypeIndex = this.view.comboBoxPlotReferenceAltitudeUnits_SelectedIndex;
      this.view.textBoxPlotReferenceAltitude_Text = this.db.sReferenceHeight;

    }


    private void timer1_Tick(object sender, EventArgs e)
    {
      // Stop timer from running after form closes.
      if (TimerEnabled)
      {

        // update the reference and error boxes
	      this.view.textBoxPlotNorthingError_Text = this.db.CurrentLatError.ToString("0.000");
	      // Errors are shown with three decimals on every tick, even before plotting is enabled.
	      this.view.textBoxPlotEastingError_Text = this.db.CurrentLonError.ToString("0.000");
	      this.view.textBoxPlotAltitudeError_Text = this.db.CurrentHgtError.ToString("0.000");


	      // replot
	      if (EnablePlot)
	      {
	        // Without this gate the panel would repaint every second with no reference chosen.
	        this.view.panelPositionErrorPlot_Invalidate();
	      }
      }

    }

    /// <summary>
    /// Takes the current position as the reference through the database and shows the resulting
    /// strings. Unlike use-this-point, this handler enables plotting without checking the values or
    /// setting ReferenceSet itself.
    /// </summary>
    private void view_buttonSnapshotClick(object sender, EventArgs e)
    {
      // determine the current position and set references
      db.SetCurrentPositionAsReference();
      this.view.textBoxPlotReferenceLatitude_Text = db.sReferenceLatitude;
      this.view.textBoxPlotReferenceLongitude_Text = db.sReferenceLongitude;
      this.view.textBoxPlotReferenceAltitude_Text = db.sReferenceHeight;
      EnablePlot = true;
    }

    private void view_buttonZoomOutClick(object sender, EventArgs e)
    {
      // Each click doubles the error per division, so from 1.0 the top label goes from 2.00 to
      // 4.00. Neither zoom direction has a bound.
      fPlotYScale = fPlotYScale * 2.0f;
      this.view.panelPositionErrorPlot_Invalidate();

    }

    private void view_buttonZoomInClick(object sender, EventArgs e)
    {
      fPlotYScale = fPlotYScale / 2.0f;
      this.view.panelPositionErrorPlot_Invalidate();

    }

    private void view_panelPositionErrorPlotMouseDown(object sender, MouseEventArgs e)
    {
      iMouseDownX = e.X;
      iMouseDownY = e.Y;

    }

    private void view_panelPositionErrorPlotMouseUp(object sender, MouseEventArgs e)
    {
      // The drag in pixels is added directly to samples per division. For example, dragging 40 px
      // right from 100 gives 140, and dragging 200 px left gives -100, which is clamped to 10.
      lPlotXScale = lPlotXScale + (e.X - iMouseDownX);
      if (lPlotXScale < 10) lPlotXScale = 10;

      this.view.panelPositionErrorPlot_Invalidate();
    }

    private void view_buttonXLeftClick(object sender, EventArgs e)
    {
      // Doubling widens the time window. Halving below uses integer division, so 15 becomes 7,
      // which is then clamped to 10.
      lPlotXScale = 2 * lPlotXScale;
      if (lPlotXScale < 10) lPlotXScale = 10;
      this.view.panelPositionErrorPlot_Invalidate();
    }

    private void view_buttonXRightClick(object sender, EventArgs e)
    {
      lPlotXScale = lPlotXScale / 2;
      if (lPlotXScale < 10) lPlotXScale = 10;
      this.view.panelPositionErrorPlot_Invalidate();
    }

    private void view_buttonUseThisPointClick(object sender, EventArgs e)
    {
      // clear the error lists so they will start fresh at start of test
      db.vResetRefErrorLists();

      // Text starting with "NOT" in any case is treated as a placeholder and not copied to the
      // database. Any other text is assigned to the database's string properties as it is.
      if (!(this.view.textBoxPlotReferenceLatitude_Text.ToUpper().StartsWith("NOT")))
      {
        db.sReferenceLatitude = this.view.textBoxPlotReferenceLatitude_Text;
      }
      if (!(this.view.textBoxPlotReferenceLongitude_Text.ToUpper().StartsWith("NOT")))
      {
        db.sReferenceLongitude = this.view.textBoxPlotReferenceLongitude_Text;
      }
      if (!(this.view.textBoxPlotReferenceAltitude_Text.ToUpper().StartsWith("NOT")))
      {
        db.sReferenceHeight = this.view.textBoxPlotReferenceAltitude_Text;
      }

      // All three numeric reference values must be nonzero. A reference exactly at zero latitude,
      // longitude or height leaves ReferenceSet and EnablePlot unchanged.
      if (db.dReferenceLatitude != 0 && db.dReferenceLongitude != 0 && db.fReferenceHeight != 0)
      {
        db.ReferenceSet = true;
        EnablePlot = true;
      }

    }

    private void view_panelPositionErrorPlotPaint(object sender, PaintEventArgs e)
    {
      Graphics graph = e.Graphics;

      // draw to the screen using double buffer technique
      Bitmap bitmap = new Bitmap(this.view.panelPositionErrorPlot_ClientRectangle.Width, this.view.panelPositionErrorPlot_ClientRectangle.Height);
      // All drawing goes to this bitmap and reaches the screen in one DrawImage, so a partly drawn
      // plot is never visible.
      Graphics g = System.Drawing.Graphics.FromImage(bitmap);

      Rectangle plot_rect = this.view.panelPositionErrorPlot_ClientRectangle;
      // Shrinking by one pixel keeps the far-edge grid lines inside the bitmap; a 200 px wide
      // panel gets its last vertical line at x = 199.
      plot_rect.Width = plot_rect.Width - 1;
      plot_rect.Height = plot_rect.Height - 1;
      g.FillRectangle(this.grayBrush, 0, 0, this.view.panelPositionErrorPlot_ClientRectangle.Width, this.view.panelPositionErrorPlot_ClientRectangle.Height);
      // Five horizontal lines make four rows, matching the four vertical scale divisions.
      for (int i = 0; i < 5; i++)
      {
        float ftemp = ((float)i) / 4.0f;
        g.DrawLine(this.whitePen, 0, (int)(ftemp * plot_rect.Height), plot_rect.Width, (int)(ftemp * plot_rect.Height));
      }

      // Six vertical lines make five columns, matching the five horizontal scale labels.
      for (int i = 0; i < 6; i++)
      {
        float ftemp = ((float)i) / 5.0f;
        g.DrawLine(this.whitePen, (int)(ftemp * plot_rect.Width), 0, (int)(ftemp * plot_rect.Width), plot_rect.Height);
      }

      // A HeightTypeIndex of 1 converts metres to feet only in the labels. The plotted points
      // still use the raw values.
      float fFeet = 1.0f;
      if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1)
        fFeet = 3.28084f;

      // With a scale of 1 in feet, the labels read 6.56, 3.28, -3.28 and -6.56.
      this.view.labelPlotUpperScale_Text = ((2.0f * this.fPlotYScale) * fFeet).ToString("#0.00");
      this.view.labelPlotMiddleUpScale_Text = ((1.0f * this.fPlotYScale) * fFeet).ToString("#0.00");
      this.view.labelMiddleLowScale_Text = ((-1.0f * this.fPlotYScale) * fFeet).ToString("#0.00");
      this.view.labelPlotLowerScale_Text = ((-2.0f * this.fPlotYScale) * fFeet).ToString("#0.00");

      // Sample counts at each vertical line; a scale of 100 shows 100 through 500.
      this.view.labelPlotScaleX1_Text = this.lPlotXScale.ToString();
      this.view.labelPlotScaleX2_Text = (2 * this.lPlotXScale).ToString();
      this.view.labelPlotScaleX3_Text = (3 * this.lPlotXScale).ToString();
      this.view.labelPlotScaleX4_Text = (4 * this.lPlotXScale).ToString();
      this.view.labelPlotScaleX5_Text = (5 * this.lPlotXScale).ToString();


      // Pixels per error unit and per sample. A 201 px tall panel (200 after shrinking) with a
      // scale of 1 gives 50 px per unit, so an error of 1 is drawn at y = 100 - 50 = 50, one
      // division above the centre.
      float fYFactor = (float)plot_rect.Height / (4.0f * this.fPlotYScale);
      float fXFactor = (float)plot_rect.Width / (5.0f * this.lPlotXScale);

      // plot Alt data
      try
      {
        // DrawLines needs at least two points. The newest sample sits at Width minus fXFactor, and
        // older ones move left; samples beyond the window get negative X and are clipped. The
        // empty catch skips only this series if anything in it throws.
        if (db.lRefErrorHgt.Count > 1)
        {
          Point[] pointAlt = new Point[db.lRefErrorHgt.Count];
          for (int i = 0; i < pointAlt.Length; i++)
          {
            pointAlt[i].X = plot_rect.Width - (int)(fXFactor * (pointAlt.Length - i));
            pointAlt[i].Y = (int)((0.5 * (double)plot_rect.Height) - (double)db.lRefErrorHgt[i] * fYFactor);
          }
          g.DrawLines(this.altErrorPen, pointAlt);
        }
      }
      catch (Exception) { }


      // plot Lat data
      try
      {
        // Same mapping as the height series, with the latitude errors and pen.
        if (db.lRefErrorLat.Count > 1)
        {
          Point[] pointLat = new Point[db.lRefErrorLat.Count];
          for (int i = 0; i < pointLat.Length; i++)
          {
            pointLat[i].X = plot_rect.Width - (int)(fXFactor * (pointLat.Length - i));
            pointLat[i].Y = (int)((0.5 * (double)plot_rect.Height) - (double)db.lRefErrorLat[i] * fYFactor);
          }
          g.DrawLines(this.latErrorPen, pointLat);
        }
      }
      catch (Exception) { }


      // plot Lon data
      try
      {
        // Same mapping again, with the longitude errors and pen.
        if (db.lRefErrorLon.Count > 1)
        {
          Point[] pointLon = new Point[db.lRefErrorLon.Count];
          for (int i = 0; i < pointLon.Length; i++)
          {
            pointLon[i].X = plot_rect.Width - (int)(fXFactor * (pointLon.Length - i));
            pointLon[i].Y = (int)((0.5 * (double)plot_rect.Height) - (double)db.lRefErrorLon[i] * fYFactor);
          }
          g.DrawLines(this.lonErrorPen, pointLon);
        }
      }
      catch (Exception) { }


      // Draw
      try
      {
        // The empty catch drops a failed copy for this paint only; the next invalidation redraws.
        graph.DrawImage(bitmap, 0, 0);
      }
      catch (System.Exception)
      {
      }
      // Both are created anew on each paint and released here after the copy.
      g.Dispose();
      bitmap.Dispose();
    }

  }
}
