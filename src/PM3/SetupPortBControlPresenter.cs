/*
 * Builds and maintains a settings grid for the receiver's Port B output, on behalf of a view it
 * only reaches through the ISetupPortBControlView interface. When the view raises ControlLoaded,
 * the presenter sets the title, fills the grid's columns and rows, asks the view to bind them, and
 * starts a two-second timer that keeps refreshing the rows. Each row ties a label to one named
 * property on two objects from the shared GPSDatabase: the original Port B config, shown
 * read-only, and the working Port B config, which the user edits from a fixed list. The all-off
 * button and the timer both end in the same row refresh, and disposing the view stops the refresh.
 */
namespace PM3
{
    using CommonCode;
    using CustomControls;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Presenter for the Port B setup view: the view raises load, dispose and button events, and
    /// this class answers them by pushing titles, columns, rows and refresh calls back through the
    /// interface.
    /// </summary>
    public class SetupPortBControlPresenter
    {
        /// <summary>
        /// Taken from GPSDatabase.Instance rather than passed in, so every read here (the port
        /// name, the original and working Port B configs, the Vector, GLONASS and Eclipse flags)
        /// comes from that one shared object.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// Set once in the constructor; every later call in this class goes through it, so the
        /// presenter never touches WinForms controls directly.
        /// </summary>
        private ISetupPortBControlView view;
        
        // Message updated to two-second intervals
        
        private Timer timer1 = new Timer();
        /// <summary>
        /// Gate checked on every tick; it is set only after the grid is built and cleared before
        /// the timer is disposed, so a tick outside that span does nothing.
        /// </summary>
        private bool TimerEnabled;

        /// <summary>
        /// Only wires up the three view events; no grid or timer work happens until the view raises
        /// ControlLoaded.
        /// </summary>
        public SetupPortBControlPresenter(ISetupPortBControlView View)
        {
            view = View;
            view.ControlLoaded += view_ControlLoaded;
            view.ControlDisposed += view_ControlDisposed;
            view.buttonAllOffClick += view_buttonAllOffClick;
        }

        /// <summary>
        /// Resets the working Port B config and redraws the grid in one step, so the Change column
        /// shows the reset values without waiting up to two seconds for the next timer tick.
        /// </summary>
        private void view_buttonAllOffClick(object sender, EventArgs e)
        {
            // Only the working config is passed false here; the original config behind the
            // read-only Current column is left untouched by this handler.
            db.DataConfigPortB.Initialize(false);

            // update datagrid for reloaded datasource
            view.propertiesControlView1_UpdateRows();
        }

        /// <summary>
        /// Runs when the view goes away, so no further refresh calls are made against the disposed
        /// view.
        /// </summary>
        private void view_ControlDisposed(object sender, EventArgs e)
        {
            // Clearing the flag before disposing makes any Tick that still reaches timer1_Tick
            // skip the refresh instead of calling into the view.
            TimerEnabled = false;
            timer1.Dispose();
        }

        /// <summary>
        /// Every two seconds, re-reads the bound property values into the grid, so changes made to
        /// the shared config objects elsewhere appear without user action.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                view.propertiesControlView1_UpdateRows();
            }
        }

        /// <summary>
        /// Builds the whole screen on load: title first, then columns, rows and binding, and only
        /// then the refresh timer, so the first tick always finds a bound grid.
        /// </summary>
        private void view_ControlLoaded(object sender, EventArgs e)
        {
            // The port name is upper-cased before comparing, so "portb", "PortB" and "PORTB" all
            // select the THIS PORT title.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTB")
            {
                view.labelTitle_Text = "Port B - [THIS PORT]";
            }
            else if (db.DataRxConfig.Thisport.ToUpper() == "PortB")
            {
                view.labelTitle_Text = "Port B - [OTHER PORT]";
            }
            else
            {
                view.labelTitle_Text = "Port B";
            }

            // Added so the title can be changed to serial port
            if (db.OriginalRxConfig.Thisport.ToUpper() == "PORTB")
            {
                view.labelTitle_Text = "SERIAL - [THIS PORT]";
            }
            else if (db.OriginalRxConfig.Thisport.ToUpper() == "PortB")
            {
                view.labelTitle_Text = "SERIAL - [OTHER PORT]";
            }
            else
            {
                view.labelTitle_Text = "SERIAL - [PORT B]";
            }

            // Columns are set up before rows, and the view is only asked to bind once both sets
            // are complete.
            AddColumnsToPropertyControl();
            AddRowsToPropertyControl();
            view.propertiesControlView1_Bind();

            // 2000 milliseconds gives one refresh every two seconds; this is a
            // System.Windows.Forms.Timer, so its Tick runs on the UI thread and may touch the view
            // directly.
            timer1.Interval = 2000;
            timer1.Enabled = true;

            // The flag is raised only after the rows exist, so the refresh in timer1_Tick never
            // runs against an empty grid.
            TimerEnabled = true;
            // The handler is attached after Enabled is set; this is harmless because a Forms timer
            // raises Tick from the message loop, after this method has returned.
            timer1.Tick += timer1_Tick;

        }

        /// <summary>
        /// Clears and rebuilds the four grid columns: parameter name, current value, change value
        /// and a blank last column; clearing first keeps a repeated load from stacking duplicate
        /// columns.
        /// </summary>
        private void AddColumnsToPropertyControl()
        {
            view.propertiesControlView1_Columns.Clear();
            // The first argument of each Add is the column's key and the second its header text;
            // the other arguments are passed through to the custom control unchanged.
            view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
            view.propertiesControlView1_Columns.Add("ValueColumn", "Current", -2, HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("OptionsColumn", "Change", -2, HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, HorizontalAlignment.Center);
        }

        /// <summary>
        /// Builds every row up front, then adds them to the grid in a fixed order, leaving some out
        /// depending on receiver flags in the database.
        /// </summary>
        private void AddRowsToPropertyControl()
        {
            // Clearing first means a second load rebuilds the grid instead of appending a second
            // copy of every row.
            view.propertiesControlView1_Rows.Clear();

            //Add the rows
            CustomRow rowBaudRate = new CustomRow("BaudRate");
            // Each row holds three items in the same order: a display label, the original config's
            // value (read-only) and the working config's value (picked from a list).
            rowBaudRate.Items.Add("Baud Rate");
            // The property is named by a string, so renaming sBaudRate on the config class breaks
            // this binding without a compile error; the same string appears in both the read-only
            // and the editable item.
            rowBaudRate.Items.Add(db.OriginalConfigPortB, "sBaudRate", EditMode.ReadOnly, true);
            // Baud rate offers six values, from 4800 up to 115200.
            rowBaudRate.Items.Add(db.DataConfigPortB, "sBaudRate", EditMode.ListEditable, new string[] { "4800", "9600", "19200", "38400", "57600", "115200" }, true, true);

            // Each NMEA message row from here on offers the same ten choices: Off, three slow
            // intervals (10, 5 and 2 seconds), then 1 to 20 Hz.
            CustomRow rowGGA = new CustomRow("GGA");
            rowGGA.Items.Add("$GPGGA");
            rowGGA.Items.Add(db.OriginalConfigPortB, "sGGARate", EditMode.ReadOnly, true);
            rowGGA.Items.Add(db.DataConfigPortB, "sGGARate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowGLL = new CustomRow("GLL");
            rowGLL.Items.Add("$GPGLL");
            rowGLL.Items.Add(db.OriginalConfigPortB, "sGLLRate", EditMode.ReadOnly, true);
            rowGLL.Items.Add(db.DataConfigPortB, "sGLLRate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowGNS = new CustomRow("GNS");
            rowGNS.Items.Add("$GPGNS");
            rowGNS.Items.Add(db.OriginalConfigPortB, "sGNSRate", EditMode.ReadOnly, true);
            rowGNS.Items.Add(db.DataConfigPortB, "sGNSRate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowGRS = new CustomRow("GRS");
            rowGRS.Items.Add("$GPGRS");
            rowGRS.Items.Add(db.OriginalConfigPortB, "sGRSRate", EditMode.ReadOnly, true);
            rowGRS.Items.Add(db.DataConfigPortB, "sGRSRate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowGSA = new CustomRow("GSA");
            rowGSA.Items.Add("$GPGSA");
            rowGSA.Items.Add(db.OriginalConfigPortB, "sGSARate", EditMode.ReadOnly, true);
            rowGSA.Items.Add(db.DataConfigPortB, "sGSARate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowGST = new CustomRow("GST");
            rowGST.Items.Add("$GPGST");
            rowGST.Items.Add(db.OriginalConfigPortB, "sGSTRate", EditMode.ReadOnly, true);
            rowGST.Items.Add(db.DataConfigPortB, "sGSTRate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowGSV = new CustomRow("GSV");
            rowGSV.Items.Add("$GPGSV");
            rowGSV.Items.Add(db.OriginalConfigPortB, "sGSVRate", EditMode.ReadOnly, true);
            rowGSV.Items.Add(db.DataConfigPortB, "sGSVRate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowRMC = new CustomRow("RMC");
            rowRMC.Items.Add("$GPRMC");
            rowRMC.Items.Add(db.OriginalConfigPortB, "sRMCRate", EditMode.ReadOnly, true);
            rowRMC.Items.Add(db.DataConfigPortB, "sRMCRate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowRRE = new CustomRow("RRE");
            rowRRE.Items.Add("$GPRRE");
            rowRRE.Items.Add(db.OriginalConfigPortB, "sRRERate", EditMode.ReadOnly, true);
            rowRRE.Items.Add(db.DataConfigPortB, "sRRERate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowVTG = new CustomRow("VTG");
            rowVTG.Items.Add("$GPVTG");
            rowVTG.Items.Add(db.OriginalConfigPortB, "sVTGRate", EditMode.ReadOnly, true);
            rowVTG.Items.Add(db.DataConfigPortB, "sVTGRate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowZDA = new CustomRow("ZDA");
            rowZDA.Items.Add("$GPZDA");
            rowZDA.Items.Add(db.OriginalConfigPortB, "sZDARate", EditMode.ReadOnly, true);
            rowZDA.Items.Add(db.DataConfigPortB, "sZDARate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowHDT = new CustomRow("HDT");
            rowHDT.Items.Add("$GPHDT");
            rowHDT.Items.Add(db.OriginalConfigPortB, "sHDTRate", EditMode.ReadOnly, true);
            rowHDT.Items.Add(db.DataConfigPortB, "sHDTRate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowHDM = new CustomRow("HDM");
            rowHDM.Items.Add("$GPHDM");
            rowHDM.Items.Add(db.OriginalConfigPortB, "sHDMRate", EditMode.ReadOnly, true);
            rowHDM.Items.Add(db.DataConfigPortB, "sHDMRate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowHEV = new CustomRow("HEV");
            rowHEV.Items.Add("$GPHEV");
            rowHEV.Items.Add(db.OriginalConfigPortB, "sHEVRate", EditMode.ReadOnly, true);
            rowHEV.Items.Add(db.DataConfigPortB, "sHEVRate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowROT = new CustomRow("ROT");
            rowROT.Items.Add("$GPROT");
            rowROT.Items.Add(db.OriginalConfigPortB, "sROTRate", EditMode.ReadOnly, true);
            rowROT.Items.Add(db.DataConfigPortB, "sROTRate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowHPR = new CustomRow("HPR");
            // The HPR label is "$PSAT,HPR", unlike the plain "$GP" prefix of its neighbours; only
            // the display text differs, and the binding still uses sHPRRate.
            rowHPR.Items.Add("$PSAT,HPR");
            rowHPR.Items.Add(db.OriginalConfigPortB, "sHPRRate", EditMode.ReadOnly, true);
            rowHPR.Items.Add(db.DataConfigPortB, "sHPRRate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            // GLGSV is added for every receiver, while the GNGNS and GNGSA rows that follow are
            // shown only when GLONASS is authorized.
            CustomRow rowGLGSV = new CustomRow("GLGSV");
            rowGLGSV.Items.Add("$GLGSV");
            rowGLGSV.Items.Add(db.OriginalConfigPortB, "sGLGSVRate", EditMode.ReadOnly, true);
            rowGLGSV.Items.Add(db.DataConfigPortB, "sGLGSVRate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowGNGNS = new CustomRow("GNGNS");
            rowGNGNS.Items.Add("$GNGNS");
            rowGNGNS.Items.Add(db.OriginalConfigPortB, "sGNGNSRate", EditMode.ReadOnly, true);
            rowGNGNS.Items.Add(db.DataConfigPortB, "sGNGNSRate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowGNGSA = new CustomRow("GNGSA");
            rowGNGSA.Items.Add("$GNGSA");
            rowGNGSA.Items.Add(db.OriginalConfigPortB, "sGNGSARate", EditMode.ReadOnly, true);
            rowGNGSA.Items.Add(db.DataConfigPortB, "sGNGSARate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            // Binary message rows follow the same label, original and working pattern, each bound
            // to its own sBinNRate property with the ten-choice list.
            CustomRow rowBin1 = new CustomRow("Bin1");
            rowBin1.Items.Add("$Bin1");
            rowBin1.Items.Add(db.OriginalConfigPortB, "sBin1Rate", EditMode.ReadOnly, true);
            rowBin1.Items.Add(db.DataConfigPortB, "sBin1Rate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowBin2 = new CustomRow("Bin2");
            rowBin2.Items.Add("$Bin2");
            rowBin2.Items.Add(db.OriginalConfigPortB, "sBin2Rate", EditMode.ReadOnly, true);
            rowBin2.Items.Add(db.DataConfigPortB, "sBin2Rate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowBin65 = new CustomRow("Bin65");
            rowBin65.Items.Add("$Bin65");
            rowBin65.Items.Add(db.OriginalConfigPortB, "sBin65Rate", EditMode.ReadOnly, true);
            rowBin65.Items.Add(db.DataConfigPortB, "sBin65Rate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowBin66 = new CustomRow("Bin66");
            rowBin66.Items.Add("$Bin66");
            rowBin66.Items.Add(db.OriginalConfigPortB, "sBin66Rate", EditMode.ReadOnly, true);
            rowBin66.Items.Add(db.DataConfigPortB, "sBin66Rate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            // Bin65, Bin66 and Bin69 are built for every receiver but only added when GLONASS is
            // authorized.
            CustomRow rowBin69 = new CustomRow("Bin69");
            rowBin69.Items.Add("$Bin69");
            rowBin69.Items.Add(db.OriginalConfigPortB, "sBin69Rate", EditMode.ReadOnly, true);
            rowBin69.Items.Add(db.DataConfigPortB, "sBin69Rate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            // Bin76 is built for every receiver but only added when the Eclipse or Eclipse2 flag
            // is set.
            CustomRow rowBin76 = new CustomRow("Bin76");
            rowBin76.Items.Add("$Bin76");
            rowBin76.Items.Add(db.OriginalConfigPortB, "sBin76Rate", EditMode.ReadOnly, true);
            rowBin76.Items.Add(db.DataConfigPortB, "sBin76Rate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowBin80 = new CustomRow("Bin80");
            rowBin80.Items.Add("$Bin80");
            rowBin80.Items.Add(db.OriginalConfigPortB, "sBin80Rate", EditMode.ReadOnly, true);
            rowBin80.Items.Add(db.DataConfigPortB, "sBin80Rate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowBin89 = new CustomRow("Bin89");
            rowBin89.Items.Add("$Bin89");
            rowBin89.Items.Add(db.OriginalConfigPortB, "sBin89Rate", EditMode.ReadOnly, true);
            rowBin89.Items.Add(db.DataConfigPortB, "sBin89Rate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowBin93 = new CustomRow("Bin93");
            rowBin93.Items.Add("$Bin93");
            rowBin93.Items.Add(db.OriginalConfigPortB, "sBin93Rate", EditMode.ReadOnly, true);
            rowBin93.Items.Add(db.DataConfigPortB, "sBin93Rate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowBin94 = new CustomRow("Bin94");
            rowBin94.Items.Add("$Bin94");
            rowBin94.Items.Add(db.OriginalConfigPortB, "sBin94Rate", EditMode.ReadOnly, true);
            rowBin94.Items.Add(db.DataConfigPortB, "sBin94Rate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowBin95 = new CustomRow("Bin95");
            rowBin95.Items.Add("$Bin95");
            rowBin95.Items.Add(db.OriginalConfigPortB, "sBin95Rate", EditMode.ReadOnly, true);
            rowBin95.Items.Add(db.DataConfigPortB, "sBin95Rate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowBin96 = new CustomRow("Bin96");
            rowBin96.Items.Add("$Bin96");
            rowBin96.Items.Add(db.OriginalConfigPortB, "sBin96Rate", EditMode.ReadOnly, true);
            rowBin96.Items.Add(db.DataConfigPortB, "sBin96Rate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowBin97 = new CustomRow("Bin97");
            rowBin97.Items.Add("$Bin97");
            rowBin97.Items.Add(db.OriginalConfigPortB, "sBin97Rate", EditMode.ReadOnly, true);
            rowBin97.Items.Add(db.DataConfigPortB, "sBin97Rate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowBin98 = new CustomRow("Bin98");
            rowBin98.Items.Add("$Bin98");
            rowBin98.Items.Add(db.OriginalConfigPortB, "sBin98Rate", EditMode.ReadOnly, true);
            rowBin98.Items.Add(db.DataConfigPortB, "sBin98Rate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowBin99 = new CustomRow("Bin99");
            rowBin99.Items.Add("$Bin99");
            rowBin99.Items.Add(db.OriginalConfigPortB, "sBin99Rate", EditMode.ReadOnly, true);
            rowBin99.Items.Add(db.DataConfigPortB, "sBin99Rate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            CustomRow rowBin100 = new CustomRow("Bin100");
            rowBin100.Items.Add("$Bin100");
            rowBin100.Items.Add(db.OriginalConfigPortB, "sBin100Rate", EditMode.ReadOnly, true);
            rowBin100.Items.Add(db.DataConfigPortB, "sBin100Rate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);

            // Service messages CMR, DFX, ROX, RTCM3, PASHR, PTSS1, RD1
            CustomRow rowCMR = new CustomRow("CMR");
            // Unlike the earlier rows, most service message rows offer only two choices, Off and 1
            // Hz.
            rowCMR.Items.Add("$CMR");
            rowCMR.Items.Add(db.OriginalConfigPortB, "sCMRRate", EditMode.ReadOnly, true);
            rowCMR.Items.Add(db.DataConfigPortB, "sCMRRate", EditMode.ListEditable, new string[] { "Off", "1 Hz" }, true, true);

            CustomRow rowDFX = new CustomRow("DFX");
            rowDFX.Items.Add("$DFX");
            rowDFX.Items.Add(db.OriginalConfigPortB, "sDFXRate", EditMode.ReadOnly, true);
            rowDFX.Items.Add(db.DataConfigPortB, "sDFXRate", EditMode.ListEditable, new string[] { "Off", "1 Hz" }, true, true);
            
            CustomRow rowROX = new CustomRow("ROX");
            rowROX.Items.Add("$ROX");
            rowROX.Items.Add(db.OriginalConfigPortB, "sROXRate", EditMode.ReadOnly, true);
            rowROX.Items.Add(db.DataConfigPortB, "sROXRate", EditMode.ListEditable, new string[] { "Off", "1 Hz" }, true, true);
            
            CustomRow rowRTCM = new CustomRow("RTCM");
            rowRTCM.Items.Add("$RTCM");
            // The row key and label say RTCM, but the bound property is sRTCM3Rate on both config
            // objects.
            rowRTCM.Items.Add(db.OriginalConfigPortB, "sRTCM3Rate", EditMode.ReadOnly, true);
            rowRTCM.Items.Add(db.DataConfigPortB, "sRTCM3Rate", EditMode.ListEditable, new string[] { "Off", "1 Hz" }, true, true);
            
            CustomRow rowPASHR = new CustomRow("PASHR");
            rowPASHR.Items.Add("$PASHR");
            rowPASHR.Items.Add(db.OriginalConfigPortB, "sPASHRRate", EditMode.ReadOnly, true);
            rowPASHR.Items.Add(db.DataConfigPortB, "sPASHRRate", EditMode.ListEditable, new string[] { "Off", "1 Hz" }, true, true);
            
            CustomRow rowPTSS1 = new CustomRow("PTSS1");
            rowPTSS1.Items.Add("$PTSS1");
            rowPTSS1.Items.Add(db.OriginalConfigPortB, "sPTSS1Rate", EditMode.ReadOnly, true);
            // PTSS1 is the one service message row that keeps the full ten-choice rate list
            // instead of Off and 1 Hz.
            rowPTSS1.Items.Add(db.DataConfigPortB, "sPTSS1Rate", EditMode.ListEditable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"
             }, true, true);
            
            CustomRow rowRD1 = new CustomRow("RD1");
            rowRD1.Items.Add("$RD1");
            rowRD1.Items.Add(db.OriginalConfigPortB, "sRD1Rate", EditMode.ReadOnly, true);
            rowRD1.Items.Add(db.DataConfigPortB, "sRD1Rate", EditMode.ListEditable, new string[] { "Off", "1 Hz" }, true, true);

            // The order of these Add calls, not the order the rows were built above, sets the
            // grid's row order; rows built but never added are simply dropped when the method
            // returns.
            view.propertiesControlView1_Rows.Add(rowBaudRate);
            view.propertiesControlView1_Rows.Add(rowGGA);
            view.propertiesControlView1_Rows.Add(rowGLL);
            view.propertiesControlView1_Rows.Add(rowGNS);
            view.propertiesControlView1_Rows.Add(rowGRS);
            view.propertiesControlView1_Rows.Add(rowGSA);
            view.propertiesControlView1_Rows.Add(rowGST);
            view.propertiesControlView1_Rows.Add(rowGSV);
            view.propertiesControlView1_Rows.Add(rowRMC);
            view.propertiesControlView1_Rows.Add(rowRRE);
            view.propertiesControlView1_Rows.Add(rowVTG);
            view.propertiesControlView1_Rows.Add(rowZDA);

            // Vector receivers get five extra rows, added in the order ROT, HPR, HEV, HDT, HDM,
            // which differs from the order they were built.
            if (db.IsVector)
            {
                view.propertiesControlView1_Rows.Add(rowROT);
                view.propertiesControlView1_Rows.Add(rowHPR);
                view.propertiesControlView1_Rows.Add(rowHEV);
                view.propertiesControlView1_Rows.Add(rowHDT);
                view.propertiesControlView1_Rows.Add(rowHDM);
            }

            view.propertiesControlView1_Rows.Add(rowGLGSV);

            // GNGNS and GNGSA
            if (db.AuthorizedGLONASS)
            {
                // For example, a receiver with neither the Vector nor the GLONASS flag set, and
                // neither Eclipse flag, ends up with 32 rows; with all three set it gets 43.
                view.propertiesControlView1_Rows.Add(rowGNGNS);
                view.propertiesControlView1_Rows.Add(rowGNGSA);
            }

            view.propertiesControlView1_Rows.Add(rowBin1);
            view.propertiesControlView1_Rows.Add(rowBin2);
            // The same GLONASS flag is checked again, so the Bin65, Bin66 and Bin69 rows sit
            // between Bin2 and Bin80 instead of next to GNGNS and GNGSA.
            if (db.AuthorizedGLONASS)
            {
                view.propertiesControlView1_Rows.Add(rowBin65);
                view.propertiesControlView1_Rows.Add(rowBin66);
                view.propertiesControlView1_Rows.Add(rowBin69);
            }
            // Either Eclipse flag is enough; Bin76 is the only row gated on them.
            if (db.Eclipse || db.Eclipse2)
            {
                view.propertiesControlView1_Rows.Add(rowBin76);
            }
            // Bin80 through Bin100 are added for every receiver, whatever the flags.
            view.propertiesControlView1_Rows.Add(rowBin80);
            view.propertiesControlView1_Rows.Add(rowBin89);
            view.propertiesControlView1_Rows.Add(rowBin93);
            view.propertiesControlView1_Rows.Add(rowBin94);
            view.propertiesControlView1_Rows.Add(rowBin95);
            view.propertiesControlView1_Rows.Add(rowBin96);
            view.propertiesControlView1_Rows.Add(rowBin97);
            view.propertiesControlView1_Rows.Add(rowBin98);
            view.propertiesControlView1_Rows.Add(rowBin99);
            view.propertiesControlView1_Rows.Add(rowBin100);

            // The seven service message rows always close the grid, with no flag checks.
            view.propertiesControlView1_Rows.Add(rowCMR);
            view.propertiesControlView1_Rows.Add(rowDFX);
            view.propertiesControlView1_Rows.Add(rowROX);
            view.propertiesControlView1_Rows.Add(rowRTCM);
            view.propertiesControlView1_Rows.Add(rowPASHR);
            view.propertiesControlView1_Rows.Add(rowPTSS1);
            view.propertiesControlView1_Rows.Add(rowRD1);
        }
    }
}
