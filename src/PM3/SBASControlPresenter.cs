/*
 * Connects an ISBASControlView to the shared GPSDatabase singleton and to the view's serial
 * stream. User choices on the radio buttons and combo boxes become "$JWAASPRN" command lines
 * written to that stream, and the auto or manual choice is also stored in the database. A
 * one-second WinForms timer copies the PRN, azimuth, elevation, longitude and BER figures from the
 * database into the view and invalidates the plot panel. The panel's paint handler draws the
 * lSBASBER1 and lSBASBER2 histories against a horizontal scale that the user changes by dragging
 * or with two buttons, and the view's dispose event stops the timer updates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCode;

namespace PM3 {
  public class SBASControlPresenter {

    private ISBASControlView  view;
    /// <summary>
    /// Singleton shared with the rest of the program; the presenter reads its values and writes
    /// only bSBAS_AutoMode.
    /// </summary>
    GPSDatabase         db = GPSDatabase.Instance;

    /// <summary>
    /// A Forms timer raises Tick on the UI thread, so the tick handler can set view properties
    /// directly.
    /// </summary>
    System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();

    private SolidBrush          whiteBrush;
    private SolidBrush          yellowBrush;
    private SolidBrush          grayBrush;
    /// <summary>
    /// Takes view.BackColor once, at construction, so a later change to the view's colour does not
    /// reach this brush.
    /// </summary>
    private SolidBrush          backgroundBrush;
    private Pen                 blackPen;
    private Pen                 bluePen;
    private Pen                 greenPen;
    private Pen                 maroonPen;
    private Pen                 whitePen;
    private Pen                 yellowPen;

    /// <summary>
    /// Pointer position at mouse-down; only the X value is later used, by the mouse-up handler.
    /// </summary>
    private int               iMouseDownX;
    private int               iMouseDownY;
    /// <summary>
    /// Number of plot samples per vertical grid interval; the full plot width covers five times
    /// this value. Every handler that changes it keeps it at 10 or more.
    /// </summary>
    long                      lPlotXScale = 100;
    bool                      TimerEnabled;

    /// <summary>
    /// Hooks every view event to its handler, creates the drawing tools once for all repaints, and
    /// starts the timer. Tick is attached after Enabled is set, but a Forms timer cannot fire
    /// before the constructor returns to the message loop.
    /// </summary>
    public SBASControlPresenter(ISBASControlView View) {
      this.view = View;
      this.view.panelBERErrorPlotPaint      += new System.Windows.Forms.PaintEventHandler(this.view_panelBERErrorPlotPaint);
      this.view.panelBERErrorPlotMouseDown  += new System.Windows.Forms.MouseEventHandler(this.view_panelBERErrorPlotMouseDown);
      this.view.panelBERErrorPlotMouseUp    += new System.Windows.Forms.MouseEventHandler(this.view_panelBERErrorPlotMouseUp);
      this.view.ControlLoaded               += new System.EventHandler(view_ControlLoaded);
      this.view.ControlDisposed             += new System.EventHandler(this.view_ControlDisposed);
      this.view.buttonXLeftClick            += new System.EventHandler(this.view_buttonXLeftClick);
      this.view.buttonXRightClick           += new System.EventHandler(this.view_buttonXRightClick);
      this.view.comboBoxSBASPRN1SelectedIndexChanged += new System.EventHandler(this.view_comboBoxSBASPRN1SelectedIndexChanged);
      this.view.comboBoxSBASPRN2SelectedIndexChanged += new System.EventHandler(this.view_comboBoxSBASPRN2SelectedIndexChanged);
      this.view.comboBoxSBASPRN3SelectedIndexChanged += new System.EventHandler(this.view_comboBoxSBASPRN3SelectedIndexChanged);
      this.view.radioButtonSBASAutoModeCheckedChanged += new System.EventHandler(this.view_radioButtonSBASAutoModeCheckedChanged);
      this.view.radioButtonSBASPRNManualCheckedChanged += new System.EventHandler(this.view_radioButtonSBASPRNManualCheckedChanged);

      whiteBrush  = new SolidBrush(Color.White);
      yellowBrush = new SolidBrush(Color.Yellow);
      grayBrush   = new SolidBrush(Color.LightGray);

      backgroundBrush = new SolidBrush(view.BackColor);
      blackPen  = new Pen(Color.Black);
      whitePen  = new Pen(Color.White);
      yellowPen = new Pen(Color.Yellow);
      bluePen   = new Pen(Color.Blue, 2.0f);
      greenPen  = new Pen(Color.Green, 2.0f);
      maroonPen = new Pen(Color.Maroon, 2.0f);

      timer1.Interval = 1000; //update values every second
      timer1.Enabled = true;
      TimerEnabled = true;

      timer1.Tick += new EventHandler(timer1_Tick);

    }

    void view_ControlLoaded(object sender, EventArgs e)
    {
      // Shows the third-channel controls only when db.Eclipse or db.Eclipse2 is set. The hiding
      // branch also hides the third BER label and progress bar, which the showing branch leaves
      // unchanged.
      if(db.Eclipse || db.Eclipse2)
      {
        view.labelChannel3PRN_Visible = true;
        view.comboBoxSBASPRN3_Visible = true;
        view.textBoxPRN3_Az_Visible = true;
        view.textBoxPRN3_Ele_Visible = true;
        view.textBoxPRN3_Lon_Visible = true;
        view.textBoxPRN3_Visible = true;
      }
      else
      {
        view.labelChannel3PRN_Visible = false;
        view.comboBoxSBASPRN3_Visible = false;
        view.textBoxPRN3_Az_Visible = false;
        view.textBoxPRN3_Ele_Visible = false;
        view.textBoxPRN3_Lon_Visible = false;
        view.labelPRN3_BER_Visible = false;
        view.verticalProgressBar3_Visible = false;
        view.textBoxPRN3_Visible = false;
      }
      // Both lines are sent on every load, after the visibility choice is made.
      OnWriteLine("$JGEO,ALL");
      OnWriteLine("$JWAASPRN");
    }

    private void OnWriteLine(string str)
    {
      // Every outgoing command goes through this one call, which writes one line to the view's
      // serial stream.
      view.SerialConnection.Stream.WriteLine(str);
    }


    void view_ControlDisposed(object sender, EventArgs e)
    {
      // The timer is released with the view; the flag stops a pending tick from touching it.
      TimerEnabled = false;           //disable updates
      timer1.Dispose();
    }


    void view_radioButtonSBASPRNManualCheckedChanged(object sender, EventArgs e)
    {
      // Checking one radio button also unchecks the other, so both handlers fire. The db flag test
      // makes each one act only on a real change of mode.
      if(view.radioButtonSBASPRNManual_Checked && db.bSBAS_AutoMode)
      {
        db.bSBAS_AutoMode = false;
        // The visibility of the channel-3 label decides whether two or three PRN values are sent,
        // matching the layout chosen on load.
        if(view.labelChannel3PRN_Visible)
        {
          OnWriteLine("$JWAASPRN," + view.textBoxPRN1_Text + "," + view.textBoxPRN2_Text + "," + view.textBoxPRN3_Text);
        }
        else
        {
          OnWriteLine("$JWAASPRN," + view.textBoxPRN1_Text + "," + view.textBoxPRN2_Text);
        }
      }
    }

    void view_radioButtonSBASAutoModeCheckedChanged(object sender, EventArgs e)
    {
      if(view.radioButtonSBASAutoMode_Checked && !db.bSBAS_AutoMode)
      {
        db.bSBAS_AutoMode = true;
        OnWriteLine("$JWAASPRN,AUTO");
      }
    }

    /// <summary>
    /// Sends the newly chosen PRN for channel 1 with the current text of the other channels, then
    /// sends the bare command, the same line sent on load.
    /// </summary>
    void view_comboBoxSBASPRN1SelectedIndexChanged(object sender, EventArgs e)
    {
      if(view.labelChannel3PRN_Visible)
        OnWriteLine("$JWAASPRN," + view.comboBoxSBASPRN1_Text + "," + view.textBoxPRN2_Text + ","  + view.textBoxPRN3_Text);
      else
        OnWriteLine("$JWAASPRN," + view.comboBoxSBASPRN1_Text + "," + view.textBoxPRN2_Text);
      OnWriteLine("$JWAASPRN");
    }

    void view_comboBoxSBASPRN2SelectedIndexChanged(object sender, EventArgs e)
    {
      if(view.labelChannel3PRN_Visible)
        OnWriteLine("$JWAASPRN," + view.textBoxPRN1_Text + "," + view.comboBoxSBASPRN2_Text + ","  + view.textBoxPRN3_Text);
      else
        OnWriteLine("$JWAASPRN," + view.textBoxPRN1_Text + "," + view.comboBoxSBASPRN2_Text);
      OnWriteLine("$JWAASPRN");
    }

    void view_comboBoxSBASPRN3SelectedIndexChanged(object sender, EventArgs e)
    {
      // Always sends three values; this combo box is shown only when channel 3 is visible.
      OnWriteLine("$JWAASPRN," + view.textBoxPRN1_Text + ","  + view.textBoxPRN2_Text + "," + view.comboBoxSBASPRN3_Text);
      OnWriteLine("$JWAASPRN");
    }

    void view_panelBERErrorPlotMouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
    {
      iMouseDownX = e.X;
      iMouseDownY = e.Y;
    }

    void view_panelBERErrorPlotMouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
    {
      // Adds the horizontal drag distance in pixels to the scale. For example, a scale of 100
      // dragged 40 px right gives 140, and dragged 150 px left gives -50, which is raised to 10.
      lPlotXScale += (e.X - iMouseDownX);
      if(lPlotXScale < 10)
        lPlotXScale = 10;
      view.panelBERErrorPlot_Invalidate();
    }

    private void view_buttonXLeftClick(object sender, System.EventArgs e)
    {
      // Doubling the samples per interval shows a longer history, so the plot appears compressed.
      lPlotXScale = lPlotXScale * 2;
      if (lPlotXScale < 10)
        lPlotXScale = 10;
      view.panelBERErrorPlot_Invalidate();
    }
    private void view_buttonXRightClick(object sender, System.EventArgs e)
    {
      // Integer halving. For example, 15 becomes 7 and is raised to 10.
      lPlotXScale = lPlotXScale / 2;
      if (lPlotXScale < 10)
        lPlotXScale = 10;
      view.panelBERErrorPlot_Invalidate();
    }



    void view_panelBERErrorPlotPaint(object sender, PaintEventArgs e)
    {
      Graphics g = e.Graphics;
      // The plot is drawn on an offscreen bitmap and copied to the panel in one DrawImage call.
      // Both the bitmap and its Graphics are disposed at the end of the handler.
      Bitmap bitmap = new Bitmap(view.panelBERErrorPlot_ClientRectangle.Width, view.panelBERErrorPlot_ClientRectangle.Height);
      Graphics graphics = Graphics.FromImage(bitmap);

      Rectangle r = view.panelBERErrorPlot_ClientRectangle;
      // Shrinking the rectangle by one pixel keeps the right and bottom grid lines inside the
      // panel.
      r.Width -= 1;
      r.Height -= 1;

      graphics.FillRectangle(grayBrush,0, 0, view.panelBERErrorPlot_ClientRectangle.Width, view.panelBERErrorPlot_ClientRectangle.Height);

      // Five horizontal lines at 0, 1/4, 2/4, 3/4 and all of the height, and six vertical lines at
      // fifths of the width. This gives four rows and five columns, matching the five scale
      // labels.
      for (int i = 0; i < 5; i++)
      {
        float f = i / 4.0f;
        graphics.DrawLine(whitePen, 0, (int)(f * r.Height), r.Width, (int)(f * r.Height));
      }
      for (int i = 0; i < 6; i++)
      {
        float f = i / 5.0f;
        graphics.DrawLine(whitePen, (int)(f * r.Width), 0, (int)(f * r.Width), r.Height);
      }

      view.labelPlotScaleX1_Text = lPlotXScale.ToString();
      view.labelPlotScaleX2_Text = (2 * lPlotXScale).ToString();
      view.labelPlotScaleX3_Text = (3 * lPlotXScale).ToString();
      view.labelPlotScaleX4_Text = (4 * lPlotXScale).ToString();
      view.labelPlotScaleX5_Text = (5 * lPlotXScale).ToString();

      // BER values are mapped onto a 0 to 500 range, with 0 at the bottom. For example, when
      // r.Height is 200, fy is 0.4, and a value of 250 is drawn at y = (500 - 250) * 0.4 = 100.
      float fy = (float)r.Height / 500.0f;
      // Pixels per sample. When r.Width is 500 and the scale is 100, fx is 1, so three samples
      // land at x = 497, 498 and 499. The newest sample sits one step left of the right edge, and
      // samples older than five scales fall at negative x.
      float fx = (float)r.Width / (5.0f * (float)lPlotXScale);

      //PRN BER points for the plot
      try
      {
        // The array is sized from the list's Count and then indexed into the list. Any exception
        // while building or drawing a trace is caught, and only that trace is skipped.
        Point[] p1 = new Point[db.lSBASBER1.Count];
        for (int i = 0; i < p1.Length; i++)
        {
          // Points are placed from the right edge backwards by their age, so the last list entry
          // is the rightmost point.
          p1[i].X = r.Width - (int)(fx * (p1.Length - i));
          p1[i].Y = (int)((500 - db.lSBASBER1[i]) * fy);
        }
        // DrawLines is given only a non-empty array, so an empty history draws nothing.
        if (p1.Length > 0)
          graphics.DrawLines(bluePen, p1);
      }
      catch (Exception ex)
      {
      }
      try
      {
        Point[] p2 = new Point[db.lSBASBER2.Count];
        for (int i = 0; i < p2.Length; i++)
        {
          p2[i].X = r.Width - (int)(fx * (p2.Length - i));
          p2[i].Y = (int)((500 - db.lSBASBER2[i]) * fy);
        }
        if (p2.Length > 0)
          graphics.DrawLines(greenPen, p2);
      }
      catch (Exception ex)
      {
      }
      try
      {
        g.DrawImage(bitmap, 0, 0);
      }
      catch (Exception ex)
      {
      }
      graphics.Dispose();
      bitmap.Dispose();
    }

    void timer1_Tick(object sender, EventArgs e)
    {
      if (TimerEnabled)
      {
        // The branches below set both radio buttons and lock the PRN inputs in auto mode. Setting
        // them here raises the checked-changed handlers, but the db flag checks there stop any
        // command from being sent.
        view.radioButtonSBASAutoMode_Checked = db.bSBAS_AutoMode;
        if (db.bSBAS_AutoMode)
        {
          view.radioButtonSBASAutoMode_Checked = true;
          view.radioButtonSBASPRNManual_Checked = false;
          view.comboBoxSBASPRN1_Enabled = false;
          view.comboBoxSBASPRN2_Enabled = false;
          view.comboBoxSBASPRN3_Enabled = false;
          view.textBoxPRN1_ReadOnly = true;
          view.textBoxPRN2_ReadOnly = true;
          view.textBoxPRN3_ReadOnly = true;
        }
        else
        {
          view.radioButtonSBASAutoMode_Checked = false;
          view.radioButtonSBASPRNManual_Checked = true;
          view.comboBoxSBASPRN1_Enabled = true;
          view.comboBoxSBASPRN2_Enabled = true;
          view.comboBoxSBASPRN3_Enabled = true;
          view.textBoxPRN1_ReadOnly = false;
          view.textBoxPRN2_ReadOnly = false;
          view.textBoxPRN3_ReadOnly = false;
        }

        view.textBoxPRN1_Az_Text  = db.iSBAS_PRN1_Az.ToString();
        view.textBoxPRN2_Az_Text  = db.iSBAS_PRN2_Az.ToString();
        view.textBoxPRN3_Az_Text  = db.iSBAS_PRN3_Az.ToString();

        view.labelPRN1_BER_Text   = db.iSBAS_PRN1_BER.ToString();
        view.labelPRN2_BER_Text   = db.iSBAS_PRN2_BER.ToString();
        view.labelPRN3_BER_Text   = db.iSBAS_PRN3_BER.ToString();

        view.textBoxPRN1_Ele_Text = db.iSBAS_PRN1_Ele.ToString();
        view.textBoxPRN2_Ele_Text = db.iSBAS_PRN2_Ele.ToString();
        view.textBoxPRN3_Ele_Text = db.iSBAS_PRN3_Ele.ToString();

        view.textBoxPRN1_Lon_Text = db.iSBAS_PRN1_Lon.ToString();
        view.textBoxPRN2_Lon_Text = db.iSBAS_PRN2_Lon.ToString();
        view.textBoxPRN3_Lon_Text = db.iSBAS_PRN3_Lon.ToString();

        view.textBoxPRN1_Text     = db.iSBAS_PRN1.ToString();
        view.textBoxPRN2_Text     = db.iSBAS_PRN2.ToString();
        view.textBoxPRN3_Text     = db.iSBAS_PRN3.ToString();

        view.verticalProgressBar1_Value1 = db.iSBAS_PRN1_BER;
        view.verticalProgressBar2_Value1 = db.iSBAS_PRN2_BER;
        view.verticalProgressBar3_Value1 = db.iSBAS_PRN3_BER;

        // Forces the plot to repaint once a second, so new BER samples appear without user input.
        view.panelBERErrorPlot_Invalidate();
      }
    }

  }
}
