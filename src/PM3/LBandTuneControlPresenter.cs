/*
 * Drives an L-band tuning view by writing receiver commands to the view's serial stream. Once the
 * control loads, a one-second Windows Forms timer sends "$JGEO" when NTRIP is inactive and shows
 * the sent and used frequencies held by the shared GPSDatabase. The continent combo refills the
 * beam list, and the named-tune button matches the chosen beam text to a fixed "$JFREQ" line.
 * Automatic and named tuning then wait 200 ms and send "$JBOOT,OMNI"; manual tuning sends one
 * "$JFREQ" built from the typed frequency and data rate. Polling stops when the control is
 * disposed.
 */
namespace PM3
{
    using System;
    using CommonCode;
    using System.Windows.Forms;

    public class LBandTuneControlPresenter
    {
        private ILBandTuneControlView view;
        /// <summary>
        /// Shared singleton: supplies bNTRIPActive and both frequencies, and receives the
        /// bSupressNextJGEO flag set after each poll.
        /// </summary>
        private CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
        /// <summary>
        /// userNFI parses the typed frequency; defaultNFI formats the value sent, so the command
        /// always carries a period decimal separator.
        /// </summary>
        private CommonCode.CommonResources cr = new CommonCode.CommonResources();
        /// <summary>
        /// Guards the tick body; cleared on disposal so a late tick does nothing.
        /// </summary>
        private bool TimerEnabled;
        /// <summary>
        /// Windows Forms timer, so ticks run on the UI thread and may touch the view directly.
        /// </summary>
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        
        public LBandTuneControlPresenter(ILBandTuneControlView View)
        {
            this.view = View;
            this.view.buttonAutomaticTuneClick += new EventHandler(this.view_buttonAutomaticTuneClick);
            this.view.buttonManualTuneClick += new EventHandler(this.view_buttonManualTuneClick);
            this.view.buttonTuneNameClick += new EventHandler(this.view_buttonTuneNameClick);
            this.view.comboBoxContinentSelectedIndexChanged += new EventHandler(this.view_comboBoxContinentSelectedIndexChanged);
            // Pre-filling the rate means manual tuning needs only a frequency to be entered.
            this.view.comboBoxManualDatarate_Text = "1200";

            
            // Polling is tied to the view's lifetime: it starts on ControlLoaded and ends on
            // ControlDisposed.
            this.view.ControlLoaded += new EventHandler(view_ControlLoaded);
            this.view.ControlDisposed += new EventHandler(view_ControlDisposed);
        }

        private void view_ControlLoaded(object sender, EventArgs e)
        {
            // Attaching Tick after enabling is harmless, since no tick can run on the UI thread
            // until this handler returns.
            this.timer1.Interval = 1000;
            this.timer1.Enabled = true;
            this.TimerEnabled = true;
            timer1.Tick += new EventHandler(timer1_Tick);
            // Runs the first poll at once instead of one interval later; the handler ignores its
            // arguments, so nulls are fine.
            timer1_Tick(null,null);
        }

        private void view_ControlDisposed(object sender, EventArgs e)
        {
            // Clears the flag and releases the timer with the view.
            this.TimerEnabled = false;
            timer1.Dispose();
        }


        /// <summary>
        /// Every command in this presenter goes out through here, one line per call.
        /// </summary>
        private void OnWriteLine(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (this.TimerEnabled == true)
            {
                //NOTE: if NTRIP is enabled, and the user switches to SX, the subscription is not active.
                //It only gets activated upon a "request TorriRix output";

                if(db.bNTRIPActive == false) //adding check to stop error when JGEO is sent to an active NTRIP port using SXI
                {
                    this.OnWriteLine("$JGEO");

                    // Set only when "$JGEO" was actually written, so it marks exactly one pending
                    // reply.
                    db.bSupressNextJGEO = true; //don't parse the next response that comes as a result of the JGEO above
                }
                // Display refreshes every tick even while NTRIP is active; "0.0000" in the current
                // culture turns 12.5 into "12.5000" or "12,5000".
                view.textBoxSentFrequency_Text = db.Omnistar_FreqSent.ToString("0.0000");
                view.textBoxUsedFrequency_Text = db.Omnistar_FreqUsed.ToString("0.0000");
            }
        }
        private void view_comboBoxContinentSelectedIndexChanged(object sender, System.EventArgs e)
        {
            view.comboBoxBeam_Items.Clear();

            // Indices 0 to 2 follow the continent list order; any other index leaves the beam list
            // empty.
            switch (view.comboBoxContinent_SelectedIndex)
            {
                case 0:  // "North America"
                    view.comboBoxBeam_Items.Add("MSV-E [Eastern U.S.]");
                    view.comboBoxBeam_Items.Add("MSV-C [Central U.S.]");
                    view.comboBoxBeam_Items.Add("MSV-W [Western U.S.]");
                    view.comboBoxBeam_Items.Add("ASAT [North, Central and South America]");
                    view.comboBoxBeam_Items.Add("AORW [Atlantic Ocean West]");
                    break;
                case 1:  // "Europe"
                    view.comboBoxBeam_Items.Add("AORE [Atlantic Ocean East]");
                    view.comboBoxBeam_Items.Add("ESAT [Europe, Africa & Middle-East]");
                    view.comboBoxBeam_Items.Add("IOR [India, CIS, Middle-East]");
                    break;
                case 2:  // "Asia"
                    view.comboBoxBeam_Items.Add("PASAT [Asia]");
                    view.comboBoxBeam_Items.Add("AUSAT [Australia & Pacific Rim]");
                    view.comboBoxBeam_Items.Add("PORL");
                    break;
            }
            view.comboBoxBeam_SelectedIndex = 0; // select the first item in the region
        }

        /// <summary>
        /// Thread.Sleep blocks the UI thread for 200 ms between the two commands.
        /// </summary>
        private void view_buttonAutomaticTuneClick(object sender, System.EventArgs e)
        {
            OnWriteLine("$JFREQ,AUTO");
            System.Threading.Thread.Sleep(200);
            OnWriteLine("$JBOOT,OMNI");
        }

        private void view_buttonManualTuneClick(object sender, System.EventArgs e)
        {
            // Both fields must be non-empty. Non-numeric frequency text sends nothing.
            double freq;
            // Frequency text is parsed in the user's culture with thousands separators allowed;
            // e.g. in a comma-decimal culture "1539,9325" gives 1539.9325, times 1000 is
            // 1539932.5, and "#.##" writes "1539932.5", while 1557.845 becomes "1557845" because
            // "#.##" drops trailing zeros. The rate text is appended exactly as typed.
            if ((view.comboBoxManualFreq_Text != "") && (view.comboBoxManualDatarate_Text != "")
                && double.TryParse(view.comboBoxManualFreq_Text, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, cr.userNFI, out freq))
            {
                string cmd = "$JFREQ," + (freq * 1000.0).ToString("#.##", cr.defaultNFI) + "," + view.comboBoxManualDatarate_Text;
                OnWriteLine(cmd); //format: $JFREQ,<freq>,{1200,600}
            }
        }

        /// <summary>
        /// Matches the beam text by prefix against the names loaded by the continent handler; no
        /// two prefixes overlap, since "PASAT" does not start with "ASAT".
        /// </summary>
        private void view_buttonTuneNameClick(object sender, System.EventArgs e)
        {
            if (view.comboBoxBeam_Text.StartsWith("MSV-E"))
            {
                OnWriteLine("$JFREQ,1557845.0,1200");
            }
            else if (view.comboBoxBeam_Text.StartsWith("MSV-C"))
            {
                OnWriteLine("$JFREQ,1557835.0,1200");
            }
            else if (view.comboBoxBeam_Text.StartsWith("MSV-W"))
            {
                OnWriteLine("$JFREQ,1557855.0,1200");
            }
            else if (view.comboBoxBeam_Text.StartsWith("ASAT"))
            {
                OnWriteLine("$JFREQ,1539932.5,1200");
            }
            else if (view.comboBoxBeam_Text.StartsWith("AORW"))
            {
                OnWriteLine("$JFREQ,1539962.5,600");
            }
            else if (view.comboBoxBeam_Text.StartsWith("AORE"))
            {
                OnWriteLine("$JFREQ,1539972.5,600");
            }
            else if (view.comboBoxBeam_Text.StartsWith("ESAT"))
            {
                OnWriteLine("$JFREQ,1539912.5,1200");
            }
            else if (view.comboBoxBeam_Text.StartsWith("IOR"))
            {
                OnWriteLine("$JFREQ,1539932.5,1200");
            }
            else if (view.comboBoxBeam_Text.StartsWith("PASAT"))
            {
                OnWriteLine("$JFREQ,1539922.5,1200");
            }
            else if (view.comboBoxBeam_Text.StartsWith("AUSAT"))
            {
                OnWriteLine("$JFREQ,1539962.5,1200");
            }
            else if (view.comboBoxBeam_Text.StartsWith("PORL"))
            {
                OnWriteLine("$JFREQ,1539952.5,1200");
            }
            // The boot command is sent after the pause even when no prefix matched and no
            // frequency line was written.
            System.Threading.Thread.Sleep(200);
            OnWriteLine("$JBOOT,OMNI");
        }


    }
}
