/*
 * Polls the shared GPS database singleton every two seconds, once the view reports it has loaded,
 * and copies L-band receiver status into the view's text properties and progress bar. The
 * constructor only subscribes to the view's load and dispose events. Loading sets up and starts
 * the WinForms timer, attaches the tick handler and runs one tick at once. Each tick turns the
 * used frequency (and, for two frequencies, the sign of the approximate longitude) into a
 * spot-beam label and turns status bits into OK or BAD strings. Disposal clears the guard flag and
 * disposes the timer.
 */
namespace PM3
{
  using System;

  /// <summary>
  /// L-Band status presenter
  /// </summary>
  public class LBandStatusControlPresenter
  {
    /// <summary>
    /// Serves as both the source of the load and dispose events and the target of every value
    /// written on a tick.
    /// </summary>
    private ILBANDControlView view;

    #region Member Variables

    /// <summary>
    /// Set true on load and false on dispose, so a tick that is already queued when the view goes
    /// away writes nothing.
    /// </summary>
    private bool TimerEnabled = false;

    #endregion

    /// <summary>
    /// Read on every tick. The presenter never writes back to it.
    /// </summary>
    private CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
    private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();

    /// <summary>
    /// Constructor
    /// </summary>
    public LBandStatusControlPresenter(ILBANDControlView View)
    {

      this.view = View;

      this.view.ControlLoaded += new EventHandler(view_ControlLoaded);
      this.view.ControlDisposed += new EventHandler(view_ControlDisposed);

    }

    private void view_ControlLoaded(object sender, EventArgs e)
    {
      // The WinForms timer raises Tick through this thread's message loop, so enabling it before
      // the handler is attached cannot lose a tick that fires mid-method.
      this.timer1.Interval = 2000; // 2000 mS
      this.timer1.Enabled = true;
      TimerEnabled = true;
      this.timer1.Tick += new EventHandler(timer1_Tick);

      // Called directly with null sender and args, which the handler ignores, so the view is
      // filled now instead of two seconds later.
      timer1_Tick(null, null);
    }

    private void view_ControlDisposed(object sender, EventArgs e)
    {
      // The flag is cleared and the timer released with the view.
      TimerEnabled = false;
      timer1.Dispose();
    }

    private void timer1_Tick(object sender, EventArgs e)
    {
      // Stop timer from running after form closes.
      if (TimerEnabled)
      {

        // Formatting with the invariant culture to four decimals keeps the comparison independent
        // of the locale's decimal separator; e.g. 1557.845 becomes "1557.8450" and takes the first
        // branch, while 1539.9325 with a longitude of 0 or more matches no branch and shows
        // "Unknown".
        if (this.db.Omnistar_FreqUsed.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture) == "1557.8450")
          this.view.textBoxSpotBeam_Text = "Eastern U.S. - MSV-E";
        else if (this.db.Omnistar_FreqUsed.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture) == "1557.8350")
          this.view.textBoxSpotBeam_Text = "Central U.S. - MSV-C";
        else if (this.db.Omnistar_FreqUsed.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture) == "1557.8550")
          this.view.textBoxSpotBeam_Text = "Western U.S. - MSV-W";
        else if ((this.db.Omnistar_FreqUsed.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture) == "1539.9325") &&
            (CommonCode.GPSDatabase.Instance.DataRxConfig.fApproximateLongitude < 0.0F))
          this.view.textBoxSpotBeam_Text = "Americas,Caribbean - ASAT";
        else if ((this.db.Omnistar_FreqUsed.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture) == "1539.9225") &&
            (CommonCode.GPSDatabase.Instance.DataRxConfig.fApproximateLongitude > 0.0F))
          this.view.textBoxSpotBeam_Text = "Asia,Pacific Islands - PASAT";
        else if (this.db.Omnistar_FreqUsed.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture) == "1537.4400")
          this.view.textBoxSpotBeam_Text = "Europe,Africa,Middle East - EUSAT";
        else if (this.db.Omnistar_FreqUsed.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture) == "1535.1850")
          this.view.textBoxSpotBeam_Text = "Australia,Far East - AUSAT";
        else this.view.textBoxSpotBeam_Text = "Unknown";

        // This display string uses the current culture, unlike the comparisons above, so its
        // decimal separator can differ from theirs.
        this.view.textBoxOmnistarFreqUsed_Text = this.db.Omnistar_FreqUsed.ToString("0.0000");
        this.view.textBoxOmnistarDataRate_Text = this.db.Omnistar_baud.ToString();

        // Each of bits 0x01 to 0x80 and bit 0x8000 of iDIFFStatus drives one box: set shows
        // StatusBAD, clear shows StatusOK. For example, 0x0009 marks subscription and satellite
        // link BAD and the rest OK. Bits 0x100 to 0x4000 are not read.
        if ((this.db.iDIFFStatus & 0x01) == 0x01) this.view.textBoxSubscriptionStatus_Text = Properties.Resources.StatusBAD;
        else this.view.textBoxSubscriptionStatus_Text = Properties.Resources.StatusOK;

        if ((this.db.iDIFFStatus & 0x02) == 0x02) this.view.textBoxRegionStatus_Text = Properties.Resources.StatusBAD;
        else this.view.textBoxRegionStatus_Text = Properties.Resources.StatusOK;

        if ((this.db.iDIFFStatus & 0x04) == 0x04) this.view.textBoxMaritimeStatus_Text = Properties.Resources.StatusBAD;
        else this.view.textBoxMaritimeStatus_Text = Properties.Resources.StatusOK;

        if ((this.db.iDIFFStatus & 0x08) == 0x08) this.view.textBoxSatLinkStatus_Text = Properties.Resources.StatusBAD;
        else this.view.textBoxSatLinkStatus_Text = Properties.Resources.StatusOK;

        if ((this.db.iDIFFStatus & 0x10) == 0x10) this.view.textBoxRemoteSiteStatus_Text = Properties.Resources.StatusBAD;
        else this.view.textBoxRemoteSiteStatus_Text = Properties.Resources.StatusOK;

        if ((this.db.iDIFFStatus & 0x20) == 0x20) this.view.textBoxAlmanacStatus_Text = Properties.Resources.StatusBAD;
        else this.view.textBoxAlmanacStatus_Text = Properties.Resources.StatusOK;

        if ((this.db.iDIFFStatus & 0x40) == 0x40) this.view.textBoxPositionStatus_Text = Properties.Resources.StatusBAD;
        else this.view.textBoxPositionStatus_Text = Properties.Resources.StatusOK;

        if ((this.db.iDIFFStatus & 0x80) == 0x80) this.view.textBoxTimeStatus_Text = Properties.Resources.StatusBAD;
        else this.view.textBoxTimeStatus_Text = Properties.Resources.StatusOK;

        if ((this.db.iDIFFStatus & 0x8000) == 0x8000) this.view.textBoxSatUpdateStatus_Text = Properties.Resources.StatusBAD;
        else this.view.textBoxSatUpdateStatus_Text = Properties.Resources.StatusOK;


        this.view.textBoxOmnistarLongitude_Text = this.db.Omnistar_Longitude.ToString();
        this.view.textBoxOmnistarElevation_Text = this.db.Omnistar_Elevation.ToString();
        this.view.textBoxOmniStarAzimuth_Text = this.db.Omnistar_Azimuth.ToString();
        // The BER value goes to the progress bar without scaling or clamping.
        this.view.verticalProgressBar1_Value1 = this.db.Omnistar_BER;
      }

    }
  }
}
