/*
 * Binds a receiver-configuration view to the shared GPSDatabase singleton. The constructor
 * subscribes to the view's events and, when the receiver supports the include flags, copies them
 * into checkboxes whose changes write straight back to DataRxConfig. On load it builds a
 * four-column property grid in which each row pairs a read-only value from OriginalRxConfig with
 * an editable one from DataRxConfig. It then binds the grid and starts a two-second timer that
 * refreshes the rows until the view is disposed. The two reset buttons send a $JRESET command over
 * the view's serial stream, wait about ten seconds while pumping messages, then ask the
 * configurator to re-query the receiver.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using CommonCode;

namespace PM3
{
    /// <summary>
    /// Keeps no reference to the controls themselves: it reads and writes them only through
    /// IReceiverConfigControlView properties, and it reaches the receiver through
    /// view.SerialConnection.
    /// </summary>
    public class ReceiverConfigControlPresenter
    {
        private IReceiverConfigControlView view;
        /// <summary>
        /// Singleton instance, so edits made here through DataRxConfig are seen by any other code
        /// that reads the same instance.
        /// </summary>
        GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread through the message loop and may
        /// touch the view directly.
        /// </summary>
        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Gate checked by timer1_Tick and cleared on dispose, so a tick that arrives after
        /// disposal does nothing.
        /// </summary>
        private bool TimerEnabled;

        public ReceiverConfigControlPresenter(IReceiverConfigControlView View)
        {
            this.view = View;
            // Only the load, dispose and reset events are attached on every path; the checkbox
            // events depend on the receiver check below.
            this.view.ControlLoaded += new System.EventHandler(view_ControlLoaded);
            this.view.ControlDisposed += new System.EventHandler(view_ControlDisposed);
            this.view.buttonFactoryResetClick += new EventHandler(view_buttonFactoryResetClick);
            this.view.buttonResetAlmanacClick += new EventHandler(view_buttonResetAlmanacClick);
            // The nine include checkboxes are shown and wired only when the receiver reports it
            // knows these flags; otherwise the panel is hidden and this presenter never changes
            // DataRxConfig's include flags.
            if (db.RxKnowsJDIFFInclude)
            {
                this.view.panelMFA_Visible = true;
                // The checkbox states are seeded before their change handlers are attached, so
                // these assignments cannot write back into DataRxConfig.
                this.view.checkBoxRox_Checked = db.DataRxConfig.IncludeROX;
                this.view.checkBoxCMR_Checked = db.DataRxConfig.IncludeCMR;
                this.view.checkBoxSBAS_Checked = db.DataRxConfig.IncludeSBAS;
                this.view.checkBoxDFX_Checked = db.DataRxConfig.IncludeDFX;
                this.view.checkBoxRTCM2_Checked = db.DataRxConfig.IncludeRTCM2;
                this.view.checkBoxRTCM3_Checked = db.DataRxConfig.IncludeRTCM3;
                this.view.checkBoxOmniVBS_Checked = db.DataRxConfig.IncludeOmniVBS;
                this.view.checkBoxOmniHP_Checked = db.DataRxConfig.IncludeOmniHP;
                this.view.checkBoxEDIF_Checked = db.DataRxConfig.IncludeEDIF;
                this.view.checkBoxCMRCheckStateChanged += new EventHandler(view_checkBoxCMRCheckStateChanged);
                this.view.checkBoxDFXCheckStateChanged += new EventHandler(view_checkBoxDFXCheckStateChanged);
                this.view.checkBoxEDIFCheckStateChanged += new EventHandler(view_checkBoxEDIFCheckStateChanged);
                this.view.checkBoxOmniHPCheckStateChanged += new EventHandler(view_checkBoxOmniHPCheckStateChanged);
                this.view.checkBoxOmniVBSCheckStateChanged += new EventHandler(view_checkBoxOmniVBSCheckStateChanged);
                this.view.checkBoxROXCheckStateChanged += new EventHandler(view_checkBoxROXCheckStateChanged);
                this.view.checkBoxRTCM2CheckStateChanged += new EventHandler(view_checkBoxRTCM2CheckStateChanged);
                this.view.checkBoxRTCM3CheckStateChanged += new EventHandler(view_checkBoxRTCM3CheckStateChanged);
                this.view.checkBoxSBASCheckStateChanged += new EventHandler(view_checkBoxSBASCheckStateChanged);
            }
            else
            {
                this.view.panelMFA_Visible = false;
            }
        }
        /// <summary>
        /// All nine handlers below follow one pattern: read a single checkbox from the view and
        /// store it in the matching Include flag of the shared DataRxConfig.
        /// </summary>
        void view_checkBoxCMRCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeCMR = this.view.checkBoxCMR_Checked;
        }
        void view_checkBoxDFXCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeDFX = this.view.checkBoxDFX_Checked;
        }
        void view_checkBoxEDIFCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeEDIF = this.view.checkBoxEDIF_Checked;
        }
        void view_checkBoxOmniHPCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeOmniHP = this.view.checkBoxOmniHP_Checked;
        }
        void view_checkBoxOmniVBSCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeOmniVBS = this.view.checkBoxOmniVBS_Checked;
        }
        void view_checkBoxROXCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeROX = this.view.checkBoxRox_Checked;
        }
        void view_checkBoxRTCM2CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM2 = this.view.checkBoxRTCM2_Checked;
        }
        void view_checkBoxRTCM3CheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeRTCM3 = this.view.checkBoxRTCM3_Checked;
        }
        void view_checkBoxSBASCheckStateChanged(object sender, EventArgs e)
        {
            db.DataRxConfig.IncludeSBAS = this.view.checkBoxSBAS_Checked;
        }
        /// <summary>
        /// Writes one line to the serial stream owned by the view's connection; both reset handlers
        /// send their command through it.
        /// </summary>
        private void OnWriteLine(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }
        void view_buttonFactoryResetClick(object sender, EventArgs e)
        {
            // The property grid and both reset buttons are disabled before the question is asked,
            // so no edit or second reset can start during the confirmation or the wait below.
            this.view.propertiesControlView1_Enabled = false;
            this.view.buttonFactoryReset_Enabled = false;
            this.view.buttonResetAlmanac_Enabled = false;
            // The finally block re-enables all three controls and hides the status panel on every
            // path: the user answers No, the reset completes, or any call inside throws.
            try
            {
                // Button2 makes No the default button, so pressing Enter cancels the reset.
                if (MessageBox.Show("Are you sure you want to perform a factory reset?", "Factory Reset", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    this.view.panelResetStatus_Visible = true;
                    // The command goes to the receiver first; the same text, framed in CRLFs, is
                    // then echoed into the terminal data held by the database.
                    this.OnWriteLine("$JRESET,BOOT");
                    db.AddToTerminalData("\r\n$JRESET,BOOT\r\n\r\n");
                    // 50 × 200 ms = 10 s spent on the UI thread before the re-query; window messages
                    // are pumped between the sleeps.
                    for (int a = 0; a < 50; a++)
                    {
                        // Because messages are pumped, timer1 keeps ticking during the wait and
                        // may refresh the property rows while the reset is in progress.
                        Application.DoEvents();
                        Thread.Sleep(200);
                    }
                    // Re-reads the receiver's settings only once the wait ends; without the wait,
                    // the query would go out immediately after the reset command.
                    view.SerialConnection.Configurator.ReQueryReceiverSettings();
                }
            }
            finally
            {
                this.view.buttonFactoryReset_Enabled = true;
                this.view.buttonResetAlmanac_Enabled = true;
                this.view.propertiesControlView1_Enabled = true;
                this.view.panelResetStatus_Visible = false;
            }
        }
        /// <summary>
        /// Same flow as the factory reset, differing only in the confirmation text and in sending
        /// $JRESET,ALL instead of $JRESET,BOOT.
        /// </summary>
        void view_buttonResetAlmanacClick(object sender, EventArgs e)
        {
            this.view.buttonFactoryReset_Enabled = false;
            this.view.buttonResetAlmanac_Enabled = false;
            this.view.propertiesControlView1_Enabled = false;
            try
            {
                if (MessageBox.Show("Are you sure you want to perform an almanac factory reset?", "Factory Reset", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    this.view.panelResetStatus_Visible = true;
                    this.OnWriteLine("$JRESET,ALL");
                    db.AddToTerminalData("\r\n$JRESET,ALL\r\n\r\n");
                    // Same ten-second pumped wait as the factory reset, done before the settings
                    // are re-queried.
                    for (int a = 0; a < 50; a++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(200);
                    }
                    view.SerialConnection.Configurator.ReQueryReceiverSettings();
                }
            }
            finally
            {
                this.view.buttonFactoryReset_Enabled = true;
                this.view.buttonResetAlmanac_Enabled = true;
                this.view.propertiesControlView1_Enabled = true;
                this.view.panelResetStatus_Visible = false;
            }
        }
        /// <summary>
        /// Each 2000 ms tick asks the view to update the grid rows, as long as the control has not
        /// been disposed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                this.view.propertiesControlView1_UpdateRows();
            }
        }
        void view_ControlLoaded(object sender, EventArgs e)
        {
            // Columns are built first and rows second, then the grid is bound once both exist;
            // each row fills the first three columns in order: caption, current value, editable
            // value.
            AddColumnsToPropertyControl();
            AddRowsToPropertyControl();
            view.propertiesControlView1_Bind();
            // The timer starts only after the grid is bound, so the first refresh finds rows in
            // place. Tick is attached after Enabled, but ticks arrive through the message loop, so
            // none can be delivered before this method returns.
            this.timer1.Interval = 2000;
            this.timer1.Enabled = true;
            TimerEnabled = true;
            this.timer1.Tick += new EventHandler(timer1_Tick);
        }
        void view_ControlDisposed(object sender, EventArgs e)
        {
            // Clearing the flag first means any tick that still arrives does nothing; Dispose then
            // releases the timer.
            TimerEnabled = false;
            timer1.Dispose();
        }
        private void AddColumnsToPropertyControl()
        {
            // Clearing first keeps a repeated call from duplicating columns.
            view.propertiesControlView1_Columns.Clear();
            // Column order decides where each row's items land: Parameter holds the caption,
            // Current the read-only original value, and Change the editable value.
            view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
            view.propertiesControlView1_Columns.Add("ValueColumn", "Current", -2, HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("OptionsColumn", "Change", -2, HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, HorizontalAlignment.Center);
        }
        private void AddRowsToPropertyControl()
        {
            // Rows are rebuilt from scratch on each load.
            view.propertiesControlView1_Rows.Clear();

            // Each row gets three items: a caption, a property of OriginalRxConfig shown
            // read-only, and the same property name on DataRxConfig with an editor. Because both
            // use the same name string, the Current and Change cells show the same setting.
            CustomControls.CustomRow diffSource = new CustomControls.CustomRow("DiffSource");
            diffSource.Items.Add("Diff Source");
            diffSource.Items.Add(db.OriginalRxConfig, "DiffSource",
                CustomControls.EditMode.ReadOnly, true);
            // ComboBox rows pass the list of choices offered in the Change cell; most lists below
            // begin with an empty string entry.
            diffSource.Items.Add(db.DataRxConfig, "DiffSource",
                CustomControls.EditMode.ComboBox,
                new string[] { "SBAS", "PORTA", "PORTB", "PORTC", "NONE", "BEACON", "RTK", "LBAND" }, true, true);

            CustomControls.CustomRow maxDiffAge = new CustomControls.CustomRow("MaxDiffAge");
            maxDiffAge.Items.Add("Diff Age");
            maxDiffAge.Items.Add(db.OriginalRxConfig, "MaxDiffAge",
                CustomControls.EditMode.ReadOnly, true);
            maxDiffAge.Items.Add(db.DataRxConfig, "MaxDiffAge",
                CustomControls.EditMode.TextBox, true);

            CustomControls.CustomRow elevationMask = new CustomControls.CustomRow("ElevationMask");
            elevationMask.Items.Add("Elevation Mask");
            elevationMask.Items.Add(db.OriginalRxConfig, "MaskAngle",
                CustomControls.EditMode.ReadOnly, true);
            elevationMask.Items.Add(db.DataRxConfig, "MaskAngle",
                CustomControls.EditMode.TextBox, true);

            CustomControls.CustomRow decimals = new CustomControls.CustomRow("Decimals");
            decimals.Items.Add("Decimal Precision");
            decimals.Items.Add(db.OriginalRxConfig, "Decimals",
                CustomControls.EditMode.ReadOnly, true);
            decimals.Items.Add(db.DataRxConfig, "Decimals",
                CustomControls.EditMode.ComboBox,
                new string[] { "", "1", "2", "3", "4", "5", "6", "7", "8" }, true, true);

            CustomControls.CustomRow smoothingTime = new CustomControls.CustomRow("SmoothingTime");
            smoothingTime.Items.Add("Smoothing Time");
            smoothingTime.Items.Add(db.OriginalRxConfig, "SmoothingTime",
                CustomControls.EditMode.ReadOnly, true);
            smoothingTime.Items.Add(db.DataRxConfig, "SmoothingTime",
                CustomControls.EditMode.ComboBox,
                new string[] { "", "LONG900", "SHORT300" }, false, true);

            CustomControls.CustomRow altitudeAiding = new CustomControls.CustomRow("AltitudeAiding");
            altitudeAiding.Items.Add("Altitude Aiding Mode");
            // The row name is AltitudeAiding, but the bound property name is BindAltitudeAiding;
            // only the property string is passed to the config objects.
            altitudeAiding.Items.Add(db.OriginalRxConfig, "BindAltitudeAiding",
                CustomControls.EditMode.ReadOnly, true);
            altitudeAiding.Items.Add(db.DataRxConfig, "BindAltitudeAiding",
                CustomControls.EditMode.ComboBox,
                new string[] { "", "NEVER (3D ONLY)", "SOMETIMES (PDOP)", "AUTO 2D/3D", "SATS", "ALWAYS (ELL HGT)" }, true, true);

            CustomControls.CustomRow aidingNumericalValue = new CustomControls.CustomRow("AidingNumericalValue");
            aidingNumericalValue.Items.Add("Altitude Aiding Value");
            aidingNumericalValue.Items.Add(db.OriginalRxConfig, "AidingNumericalValue",
                CustomControls.EditMode.ReadOnly, true);
            aidingNumericalValue.Items.Add(db.DataRxConfig, "AidingNumericalValue",
                CustomControls.EditMode.TextBox, true);

            CustomControls.CustomRow residLimit = new CustomControls.CustomRow("Limit");
            residLimit.Items.Add("RESID Limit");
            residLimit.Items.Add(db.OriginalRxConfig, "Limit",
                CustomControls.EditMode.ReadOnly, true);
            residLimit.Items.Add(db.DataRxConfig, "Limit",
                CustomControls.EditMode.ComboBox,
                new string[] { "", "NOFilter" }, false, true);

            CustomControls.CustomRow gpsOnly = new CustomControls.CustomRow("GPSOnlyMode");
            gpsOnly.Items.Add("GPS Only Mode");
            gpsOnly.Items.Add(db.OriginalRxConfig, "GPSOnlyMode",
                CustomControls.EditMode.ReadOnly, true);
            gpsOnly.Items.Add(db.DataRxConfig, "GPSOnlyMode",
                CustomControls.EditMode.ComboBox,
                new string[] { "", "YES", "NO" }, true, true);

            CustomControls.CustomRow forestMode = new CustomControls.CustomRow("ForestMode");
            forestMode.Items.Add("Forest Mode");
            forestMode.Items.Add(db.OriginalRxConfig, "ForestMode",
                CustomControls.EditMode.ReadOnly, true);
            forestMode.Items.Add(db.DataRxConfig, "ForestMode",
                CustomControls.EditMode.ComboBox,
                new string[] { "", "YES", "NO" }, true, true);

            CustomControls.CustomRow nullNmeaMode = new CustomControls.CustomRow("NullNMEAMode");
            nullNmeaMode.Items.Add("Null NMEA Mode");
            nullNmeaMode.Items.Add(db.OriginalRxConfig, "NullNMEAMode",
                CustomControls.EditMode.ReadOnly, true);
            nullNmeaMode.Items.Add(db.DataRxConfig, "NullNMEAMode",
                CustomControls.EditMode.ComboBox,
                new string[] { "", "YES", "NO" }, true, true);

            CustomControls.CustomRow tunnelMode = new CustomControls.CustomRow("TunnelMode");
            tunnelMode.Items.Add("TunnelMode");
            tunnelMode.Items.Add(db.OriginalRxConfig, "TunnelMode",
                CustomControls.EditMode.ReadOnly, true);
            tunnelMode.Items.Add(db.DataRxConfig, "TunnelMode",
                CustomControls.EditMode.ComboBox,
                new string[] { "", "YES", "NO" }, true, true);

            CustomControls.CustomRow sas = new CustomControls.CustomRow("SBASRMode");
            sas.Items.Add("SBAS Ranging Mode");
            sas.Items.Add(db.OriginalRxConfig, "SBASRMode",
                CustomControls.EditMode.ReadOnly, true);
            sas.Items.Add(db.DataRxConfig, "SBASRMode",
                CustomControls.EditMode.ComboBox,
                new string[] { "", "YES", "NO" }, true, true);

            CustomControls.CustomRow mixedMode = new CustomControls.CustomRow("MixedMode");
            mixedMode.Items.Add("Mixed Mode");
            mixedMode.Items.Add(db.OriginalRxConfig, "MixedMode",
                CustomControls.EditMode.ReadOnly, true);
            mixedMode.Items.Add(db.DataRxConfig, "MixedMode",
                CustomControls.EditMode.ComboBox,
                new string[] { "", "YES", "NO" }, true, true);

            CustomControls.CustomRow timekeepMode = new CustomControls.CustomRow("TimekeepMode");
            timekeepMode.Items.Add("Timekeep Mode");
            timekeepMode.Items.Add(db.OriginalRxConfig, "TimekeepMode",
                CustomControls.EditMode.ReadOnly, true);
            timekeepMode.Items.Add(db.DataRxConfig, "TimekeepMode",
                CustomControls.EditMode.ComboBox,
                new string[] { "", "YES", "NO" }, true, true);

            CustomControls.CustomRow gga_all_gnss_nmea_mode = new CustomControls.CustomRow("GGAALLGNSSNMEA");
            gga_all_gnss_nmea_mode.Items.Add("GGA ALL GNSS Mode");
            gga_all_gnss_nmea_mode.Items.Add(db.OriginalRxConfig, "GGAALLGNSSNMEA",
                CustomControls.EditMode.ReadOnly, true);
            gga_all_gnss_nmea_mode.Items.Add(db.DataRxConfig, "GGAALLGNSSNMEA",
                CustomControls.EditMode.ComboBox,
                new string[] { "", "YES", "NO" }, true, true);

            CustomControls.CustomRow glofixMode = new CustomControls.CustomRow("GlofixMode");
            glofixMode.Items.Add("Glofix Mode");
            glofixMode.Items.Add(db.OriginalRxConfig, "GlofixMode",
                CustomControls.EditMode.ReadOnly, true);
            glofixMode.Items.Add(db.DataRxConfig, "GlofixMode",
                CustomControls.EditMode.ComboBox,
                new string[] { "", "YES", "NO" }, true, true);

            CustomControls.CustomRow L1OnlyMode = new CustomControls.CustomRow("L1OnlyMode");
            L1OnlyMode.Items.Add("L1 Only Mode");
            L1OnlyMode.Items.Add(db.OriginalRxConfig, "L1OnlyMode",
                CustomControls.EditMode.ReadOnly, true);
            L1OnlyMode.Items.Add(db.DataRxConfig, "L1OnlyMode",
                CustomControls.EditMode.ComboBox,
                new string[] { "", "YES", "NO" }, true, true);

            CustomControls.CustomRow suretrackMode = new CustomControls.CustomRow("SuretrackMode");
            suretrackMode.Items.Add("Suretrack Mode");
            suretrackMode.Items.Add(db.OriginalRxConfig, "SuretrackMode",
                CustomControls.EditMode.ReadOnly, true);
            suretrackMode.Items.Add(db.DataRxConfig, "SuretrackMode",
                CustomControls.EditMode.ComboBox,
                new string[] { "", "YES", "NO" }, true, true);

            // Add order, not build order, sets the sequence in the row collection; every row is
            // constructed above even when a condition below leaves it out.
            view.propertiesControlView1_Rows.Add(diffSource);
            view.propertiesControlView1_Rows.Add(maxDiffAge);
            view.propertiesControlView1_Rows.Add(elevationMask);
            view.propertiesControlView1_Rows.Add(decimals);
            view.propertiesControlView1_Rows.Add(smoothingTime);

            // miniV receivers drop the altitude-aiding, aiding-value and RESID-limit rows here,
            // and the GGA ALL GNSS row below.
            if (!db.miniV)
            {
                view.propertiesControlView1_Rows.Add(altitudeAiding);
                view.propertiesControlView1_Rows.Add(aidingNumericalValue);
                view.propertiesControlView1_Rows.Add(residLimit);
            }

            view.propertiesControlView1_Rows.Add(gpsOnly);
            view.propertiesControlView1_Rows.Add(forestMode);
            view.propertiesControlView1_Rows.Add(nullNmeaMode);
            view.propertiesControlView1_Rows.Add(tunnelMode);
            view.propertiesControlView1_Rows.Add(sas);
            view.propertiesControlView1_Rows.Add(mixedMode);
            view.propertiesControlView1_Rows.Add(timekeepMode);
            view.propertiesControlView1_Rows.Add(L1OnlyMode);
            view.propertiesControlView1_Rows.Add(suretrackMode);

            if (!db.miniV)
            {
                view.propertiesControlView1_Rows.Add(gga_all_gnss_nmea_mode);
            }

            // Glofix is added only for Eclipse or Eclipse2. Example: with miniV false and neither
            // flag set, the grid has 14 + 4 = 18 rows; with miniV true and Eclipse set, it has 14
            // + 1 = 15.
            if (db.Eclipse || db.Eclipse2)
            {
                view.propertiesControlView1_Rows.Add(glofixMode);
            }
        }
    }
}
