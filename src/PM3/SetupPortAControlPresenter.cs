/*
 * Builds and keeps up to date a grid that lists the output messages configurable on port A,
 * showing each one's current rate beside a selectable new rate. The constructor only subscribes to
 * three view events. When the view raises its load event, the presenter sets the title, rebuilds
 * the columns and rows from the shared GPS database singleton, binds them, and starts a two-second
 * timer that re-reads the rows. The all-off button resets the editable port A configuration and
 * refreshes at once. When the view reports disposal, a flag silences the tick handler and the
 * timer is disposed.
 */
using System;
using System.Windows.Forms;

using CommonCode;
using CustomControls;

namespace PM3
{
    /// <summary>
    /// Touches the screen only through ISetupPortAControlView members and the data only through the
    /// database singleton, so any object implementing that interface can host it.
    /// </summary>
    public class SetupPortAControlPresenter
    {
        /// <summary>
        /// Shared singleton captured once per presenter. The rows built below bind to objects
        /// reached through it, so other code holding the same instance works on the same
        /// configuration objects.
        /// </summary>
        CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
        /// <summary>
        /// Set once in the constructor and never replaced; every screen update goes through it.
        /// </summary>
        ISetupPortAControlView view;
        /// <summary>
        /// A Windows Forms timer, so its Tick is raised on the UI thread through the message loop,
        /// which lets the handler touch the view directly. It is created here but configured and
        /// started only in the load handler.
        /// </summary>
        Timer timer1 = new Timer();
        /// <summary>
        /// This flag gates the tick handler so that refreshes stop once the view reports it has
        /// been disposed; the timer is released then.
        /// </summary>
        bool TimerEnabled;
        

        /// <summary>
        /// Only wires up events: nothing is built or started until the view raises ControlLoaded,
        /// so the view must raise that event for the grid to be filled. The view argument is used
        /// as given, so a null one throws on the first subscription.
        /// </summary>
        public SetupPortAControlPresenter(ISetupPortAControlView View)
        {
            this.view = View;
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
            // None of these three subscriptions is ever removed, so the view holds a reference to
            // this presenter for as long as the view's events live.
            view.buttonAllOffClick += new EventHandler(view_buttonAllOffClick);           
        }

        void view_buttonAllOffClick(object sender, EventArgs e)
        {
            // Initialize is called on the editable configuration only, with false as its argument;
            // the original configuration, which feeds the Current column, is not touched here.
            db.DataConfigPortA.Initialize(false);
            // Refreshing right away makes the Change column show the reset values immediately,
            // instead of up to two seconds later on the next timer tick.
            view.propertiesControlView1_UpdateRows();
        }

        

        /// <summary>
        /// Runs every 2000 ms once the load handler has started the timer, and re-reads every row
        /// from its bound objects, so both columns follow the shared database.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled == true) //to turn off update when control is lost.
            {
                view.propertiesControlView1_UpdateRows();
            }
        }

        #region control Events

        /// <summary>
        /// Runs the whole setup in a fixed order: title, columns, rows, binding, then timer. The
        /// timer starts last, so the first automatic refresh comes about two seconds after the rows
        /// are bound.
        /// </summary>
        void view_ControlLoaded(object sender, EventArgs e)
        {
            // ToUpper makes the match case-insensitive, so 'porta' or 'PortA' count as PORTA. A
            // null Thisport throws here, before any columns or rows are built.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTA")
            {
                view.labelTitle_Text = "Port A - [THIS PORT]";
            }
            else if(db.DataRxConfig.Thisport.ToUpper() == "PORTB")
            {
                view.labelTitle_Text = "Port A - [OTHER PORT]";
            }
            else
            {
                view.labelTitle_Text = "Port A";
            }

            // The title left on the view is chosen by OriginalRxConfig.Thisport. For example,
            // 'PortB' ends with 'BT - [OTHER PORT]', and a value matching neither port gives 'BT -
            // [PORT A]'. The same null rule applies as above.
            if (db.OriginalRxConfig.Thisport.ToUpper() == "PORTA")
            {
                view.labelTitle_Text = "BT - [THIS PORT]";
            }
            else if (db.OriginalRxConfig.Thisport.ToUpper() == "PORTB")
            {
                view.labelTitle_Text = "BT - [OTHER PORT]";
            }
            else
            {
                view.labelTitle_Text = "BT - [PORT A]";
            }

            // Each row built later carries three items, while four columns are added here, so the
            // last column gets no row data.
            AddColumnsToPropertyControl();
            AddRowsToPropertyControl();
            // Binding comes after both collections are filled, so the control works on the
            // complete set of columns and rows.
            view.propertiesControlView1_Bind();
            // The interval is in milliseconds: 2000 gives one refresh every two seconds.
            timer1.Interval = 2000;
            timer1.Enabled = true;
            TimerEnabled = true;
            // The handler is attached after Enabled is set. This is harmless because a Windows
            // Forms timer can only raise Tick once this method returns to the message loop. Each
            // load event adds another subscription, so a second load would make every tick refresh
            // twice.
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        /// <summary>
        /// Clearing the flag stops the tick handler from touching the view, and the timer is
        /// released.
        /// </summary>
        void view_ControlDisposed(object sender, EventArgs e)
        {
            // Cleared first, so any tick handled after this point leaves the view alone.
            TimerEnabled = false;
            // Disposing a Windows Forms timer also stops it, so the presenter schedules no further
            // refreshes.
            timer1.Dispose();
        }
        #endregion

        #region Other Functions

        /// <summary>
        /// Rebuilds the grid columns from scratch; Clear comes first so a repeated load does not
        /// add a second set.
        /// </summary>
        private void AddColumnsToPropertyControl()
        {
            view.propertiesControlView1_Columns.Clear();

            // The first argument is a key such as ParameterColumn, and the second is the header
            // shown: Parameter, Current, Change, and a single space on the last column.
            view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
            // Current and Change are right-aligned, while the last, blank-headed column is
            // centred.
            view.propertiesControlView1_Columns.Add("ValueColumn", "Current", -2, HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("OptionsColumn", "Change", -2, HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, HorizontalAlignment.Center);

        }

        /// <summary>
        /// Builds one row per message type but adds only those the unit's flags allow. Each row
        /// holds a plain label, a read-only item bound to a property of OriginalConfigPortA, and an
        /// options item bound to the same-named property of DataConfigPortA. So the Current column
        /// shows the original setting and the Change column edits the working copy. The order rows
        /// are added in, set by the calls at the end, differs from the order they are created in.
        /// </summary>
        private void AddRowsToPropertyControl()
        {
            // Cleared first so that reloading replaces rows rather than appending them; every row
            // object below is newly created on each call.
            view.propertiesControlView1_Rows.Clear();

            CustomRow rowBaud = new CustomRow("BaudRate");
            rowBaud.Items.Add("Baud Rate");
            rowBaud.Items.Add(db.OriginalConfigPortA, "sBaudRate", CustomControls.EditMode.ReadOnly, true);
            rowBaud.Items.Add(db.DataConfigPortA, "sBaudRate", CustomControls.EditMode.Options, new string[] { "4800", "9600", "19200", "38400", "57600", "115200" }, true, true);

            // Properties are named by strings, so a renamed property on the configuration class is
            // not caught by the compiler. The name must match on both the original and the working
            // object, as it does in each pair here.
            CustomRow rowGGA = new CustomRow("GGA");
            rowGGA.Items.Add("$GPGGA");
            rowGGA.Items.Add(db.OriginalConfigPortA, "sGGARate", CustomControls.EditMode.ReadOnly, true);
            // Ten choices, from Off through periods in seconds to rates in Hz. The same array
            // literal is repeated for most message rows below, so changing the choices means
            // editing every copy.
            rowGGA.Items.Add(db.DataConfigPortA, "sGGARate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowGLL = new CustomRow("GLL");
            rowGLL.Items.Add("$GPGLL");
            rowGLL.Items.Add(db.OriginalConfigPortA, "sGLLRate", CustomControls.EditMode.ReadOnly, true);
            rowGLL.Items.Add(db.DataConfigPortA, "sGLLRate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowGNS = new CustomRow("GNS");
            rowGNS.Items.Add("$GPGNS");
            rowGNS.Items.Add(db.OriginalConfigPortA, "sGNSRate", CustomControls.EditMode.ReadOnly, true);
            rowGNS.Items.Add(db.DataConfigPortA, "sGNSRate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowGRS = new CustomRow("GRS");
            rowGRS.Items.Add("$GPGRS");
            rowGRS.Items.Add(db.OriginalConfigPortA, "sGRSRate", CustomControls.EditMode.ReadOnly, true);
            rowGRS.Items.Add(db.DataConfigPortA, "sGRSRate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowGSA = new CustomRow("GSA");
            rowGSA.Items.Add("$GPGSA");
            rowGSA.Items.Add(db.OriginalConfigPortA, "sGSARate", CustomControls.EditMode.ReadOnly, true);
            rowGSA.Items.Add(db.DataConfigPortA, "sGSARate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowGST = new CustomRow("GST");
            rowGST.Items.Add("$GPGST");
            rowGST.Items.Add(db.OriginalConfigPortA, "sGSTRate", CustomControls.EditMode.ReadOnly, true);
            rowGST.Items.Add(db.DataConfigPortA, "sGSTRate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowGSV = new CustomRow("GSV");
            rowGSV.Items.Add("$GPGSV");
            rowGSV.Items.Add(db.OriginalConfigPortA, "sGSVRate", CustomControls.EditMode.ReadOnly, true);
            rowGSV.Items.Add(db.DataConfigPortA, "sGSVRate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowRMC = new CustomRow("RMC");
            rowRMC.Items.Add("$GPRMC");
            rowRMC.Items.Add(db.OriginalConfigPortA, "sRMCRate", CustomControls.EditMode.ReadOnly, true);
            rowRMC.Items.Add(db.DataConfigPortA, "sRMCRate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowRRE = new CustomRow("RRE");
            rowRRE.Items.Add("$GPRRE");
            rowRRE.Items.Add(db.OriginalConfigPortA, "sRRERate", CustomControls.EditMode.ReadOnly, true);
            rowRRE.Items.Add(db.DataConfigPortA, "sRRERate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowVTG = new CustomRow("VTG");
            rowVTG.Items.Add("$GPVTG");
            rowVTG.Items.Add(db.OriginalConfigPortA, "sVTGRate", CustomControls.EditMode.ReadOnly, true);
            rowVTG.Items.Add(db.DataConfigPortA, "sVTGRate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowZDA = new CustomRow("ZDA");
            rowZDA.Items.Add("$GPZDA");
            rowZDA.Items.Add(db.OriginalConfigPortA, "sZDARate", CustomControls.EditMode.ReadOnly, true);
            rowZDA.Items.Add(db.DataConfigPortA, "sZDARate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowHDT = new CustomRow("HDT");
            rowHDT.Items.Add("$GPHDT");
            rowHDT.Items.Add(db.OriginalConfigPortA, "sHDTRate", CustomControls.EditMode.ReadOnly, true);
            rowHDT.Items.Add(db.DataConfigPortA, "sHDTRate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowHDM = new CustomRow("HDM");
            rowHDM.Items.Add("$GPHDM");
            rowHDM.Items.Add(db.OriginalConfigPortA, "sHDMRate", CustomControls.EditMode.ReadOnly, true);
            rowHDM.Items.Add(db.DataConfigPortA, "sHDMRate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowHEV = new CustomRow("HEV");
            rowHEV.Items.Add("$GPHEV");
            rowHEV.Items.Add(db.OriginalConfigPortA, "sHEVRate", CustomControls.EditMode.ReadOnly, true);
            rowHEV.Items.Add(db.DataConfigPortA, "sHEVRate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowROT = new CustomRow("ROT");
            rowROT.Items.Add("$GPROT");
            rowROT.Items.Add(db.OriginalConfigPortA, "sROTRate", CustomControls.EditMode.ReadOnly, true);
            rowROT.Items.Add(db.DataConfigPortA, "sROTRate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowHPR = new CustomRow("HPR");
            rowHPR.Items.Add("$PSAT,HPR");
            rowHPR.Items.Add(db.OriginalConfigPortA, "sHPRRate", CustomControls.EditMode.ReadOnly, true);
            rowHPR.Items.Add(db.DataConfigPortA, "sHPRRate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowGLGSV = new CustomRow("GLGSV");
            rowGLGSV.Items.Add("$GLGSV");
            rowGLGSV.Items.Add(db.OriginalConfigPortA, "sGLGSVRate", CustomControls.EditMode.ReadOnly, true);
            rowGLGSV.Items.Add(db.DataConfigPortA, "sGLGSVRate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowGNGNS = new CustomRow("GNGNS");
            rowGNGNS.Items.Add("$GNGNS");
            rowGNGNS.Items.Add(db.OriginalConfigPortA, "sGNGNSRate", CustomControls.EditMode.ReadOnly, true);
            rowGNGNS.Items.Add(db.DataConfigPortA, "sGNGNSRate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowGNGSA = new CustomRow("GNGSA");
            rowGNGSA.Items.Add("$GNGSA");
            rowGNGSA.Items.Add(db.OriginalConfigPortA, "sGNGSARate", CustomControls.EditMode.ReadOnly, true);
            rowGNGSA.Items.Add(db.DataConfigPortA, "sGNGSARate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowBin1 = new CustomRow("Bin1");
            rowBin1.Items.Add("$Bin1");
            rowBin1.Items.Add(db.OriginalConfigPortA, "sBin1Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin1.Items.Add(db.DataConfigPortA, "sBin1Rate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowBin2 = new CustomRow("Bin2");
            rowBin2.Items.Add("$Bin2");
            rowBin2.Items.Add(db.OriginalConfigPortA, "sBin2Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin2.Items.Add(db.DataConfigPortA, "sBin2Rate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowBin65 = new CustomRow("Bin65");
            rowBin65.Items.Add("$Bin65");
            rowBin65.Items.Add(db.OriginalConfigPortA, "sBin65Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin65.Items.Add(db.DataConfigPortA, "sBin65Rate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowBin66 = new CustomRow("Bin66");
            rowBin66.Items.Add("$Bin66");
            rowBin66.Items.Add(db.OriginalConfigPortA, "sBin66Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin66.Items.Add(db.DataConfigPortA, "sBin66Rate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowBin69 = new CustomRow("Bin69");
            rowBin69.Items.Add("$Bin69");
            rowBin69.Items.Add(db.OriginalConfigPortA, "sBin69Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin69.Items.Add(db.DataConfigPortA, "sBin69Rate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);


            CustomRow rowBin76 = new CustomRow("Bin76");
            rowBin76.Items.Add("$Bin76");
            rowBin76.Items.Add(db.OriginalConfigPortA, "sBin76Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin76.Items.Add(db.DataConfigPortA, "sBin76Rate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowBin80 = new CustomRow("Bin80");
            rowBin80.Items.Add("$Bin80");
            rowBin80.Items.Add(db.OriginalConfigPortA, "sBin80Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin80.Items.Add(db.DataConfigPortA, "sBin80Rate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowBin89 = new CustomRow("Bin89");
            rowBin89.Items.Add("$Bin89");
            rowBin89.Items.Add(db.OriginalConfigPortA, "sBin89Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin89.Items.Add(db.DataConfigPortA, "sBin89Rate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowBin93 = new CustomRow("Bin93");
            rowBin93.Items.Add("$Bin93");
            rowBin93.Items.Add(db.OriginalConfigPortA, "sBin93Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin93.Items.Add(db.DataConfigPortA, "sBin93Rate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowBin94 = new CustomRow("Bin94");
            rowBin94.Items.Add("$Bin94");
            rowBin94.Items.Add(db.OriginalConfigPortA, "sBin94Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin94.Items.Add(db.DataConfigPortA, "sBin94Rate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowBin95 = new CustomRow("Bin95");
            rowBin95.Items.Add("$Bin95");
            rowBin95.Items.Add(db.OriginalConfigPortA, "sBin95Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin95.Items.Add(db.DataConfigPortA, "sBin95Rate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowBin96 = new CustomRow("Bin96");
            rowBin96.Items.Add("$Bin96");
            rowBin96.Items.Add(db.OriginalConfigPortA, "sBin96Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin96.Items.Add(db.DataConfigPortA, "sBin96Rate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowBin97 = new CustomRow("Bin97");
            rowBin97.Items.Add("$Bin97");
            rowBin97.Items.Add(db.OriginalConfigPortA, "sBin97Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin97.Items.Add(db.DataConfigPortA, "sBin97Rate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowBin98 = new CustomRow("Bin98");
            rowBin98.Items.Add("$Bin98");
            rowBin98.Items.Add(db.OriginalConfigPortA, "sBin98Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin98.Items.Add(db.DataConfigPortA, "sBin98Rate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowBin99 = new CustomRow("Bin99");
            rowBin99.Items.Add("$Bin99");
            rowBin99.Items.Add(db.OriginalConfigPortA, "sBin99Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin99.Items.Add(db.DataConfigPortA, "sBin99Rate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowBin100 = new CustomRow("Bin100");
            rowBin100.Items.Add("$Bin100");
            rowBin100.Items.Add(db.OriginalConfigPortA, "sBin100Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin100.Items.Add(db.DataConfigPortA, "sBin100Rate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            // CMR, DFX, ROX, RTCM, PASHR and RD1 offer only Off and 1 Hz, unlike the ten-choice
            // list used by the other rows.
            CustomRow rowCMR = new CustomRow("CMR");
            rowCMR.Items.Add("$CMR");
            rowCMR.Items.Add(db.OriginalConfigPortA, "sCMRRate", CustomControls.EditMode.ReadOnly, true);
            rowCMR.Items.Add(db.DataConfigPortA, "sCMRRate", CustomControls.EditMode.Options, new string[] { "Off", "1 Hz" }, true, true);

            CustomRow rowDFX = new CustomRow("DFX");
            rowDFX.Items.Add("$DFX");
            rowDFX.Items.Add(db.OriginalConfigPortA, "sDFXRate", CustomControls.EditMode.ReadOnly, true);
            rowDFX.Items.Add(db.DataConfigPortA, "sDFXRate", CustomControls.EditMode.Options, new string[] { "Off", "1 Hz" }, true, true);

            CustomRow rowROX = new CustomRow("ROX");
            rowROX.Items.Add("$ROX");
            rowROX.Items.Add(db.OriginalConfigPortA, "sROXRate", CustomControls.EditMode.ReadOnly, true);
            rowROX.Items.Add(db.DataConfigPortA, "sROXRate", CustomControls.EditMode.Options, new string[] { "Off", "1 Hz" }, true, true);

            // The row key is RTCM but the bound property is sRTCM3Rate, so here the key and the
            // property name do not share a stem as they do elsewhere; searching for one will not
            // find the other.
            CustomRow rowRTCM = new CustomRow("RTCM");
            rowRTCM.Items.Add("$RTCM");
            rowRTCM.Items.Add(db.OriginalConfigPortA, "sRTCM3Rate", CustomControls.EditMode.ReadOnly, true);
            rowRTCM.Items.Add(db.DataConfigPortA, "sRTCM3Rate", CustomControls.EditMode.Options, new string[] { "Off", "1 Hz" }, true, true);

            CustomRow rowPASHR = new CustomRow("PASHR");
            rowPASHR.Items.Add("$PASHR");
            rowPASHR.Items.Add(db.OriginalConfigPortA, "sPASHRRate", CustomControls.EditMode.ReadOnly, true);
            rowPASHR.Items.Add(db.DataConfigPortA, "sPASHRRate", CustomControls.EditMode.Options, new string[] { "Off", "1 Hz" }, true, true);

            // PTSS1 sits among the two-choice rows but takes the full ten-choice list.
            CustomRow rowPTSS1 = new CustomRow("PTSS1");
            rowPTSS1.Items.Add("$PTSS1");
            rowPTSS1.Items.Add(db.OriginalConfigPortA, "sPTSS1Rate", CustomControls.EditMode.ReadOnly, true);
            rowPTSS1.Items.Add(db.DataConfigPortA, "sPTSS1Rate", CustomControls.EditMode.Options, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow rowRD1 = new CustomRow("RD1");
            rowRD1.Items.Add("$RD1");
            rowRD1.Items.Add(db.OriginalConfigPortA, "sRD1Rate", CustomControls.EditMode.ReadOnly, true);
            rowRD1.Items.Add(db.DataConfigPortA, "sRD1Rate", CustomControls.EditMode.Options, new string[] { "Off", "1 Hz" }, true, true);



            // These eleven rows are added for every unit, whatever its flags.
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

            // Vector units get five extra rows, added in the order ROT, HPR, HEV, HDT, HDM, which
            // differs from the order they were created in above. When IsVector is false, these row
            // objects are built but never shown.
            if (db.IsVector == true)
            {
                view.propertiesControlView1_Rows.Add(rowROT);
                view.propertiesControlView1_Rows.Add(rowHPR);
                view.propertiesControlView1_Rows.Add(rowHEV);
                view.propertiesControlView1_Rows.Add(rowHDT);
                view.propertiesControlView1_Rows.Add(rowHDM);
            }

            // Added for every unit, whatever its flags.
            view.propertiesControlView1_Rows.Add(rowGLGSV);

            // The GLONASS flag is tested twice, so its five rows appear in two groups: GNGNS and
            // GNGSA here, and Bin65, Bin66 and Bin69 after Bin2.
            if (db.AuthorizedGLONASS == true)
            {
                view.propertiesControlView1_Rows.Add(rowGNGNS);
                view.propertiesControlView1_Rows.Add(rowGNGSA);
            }

            view.propertiesControlView1_Rows.Add(rowBin1);
            view.propertiesControlView1_Rows.Add(rowBin2);

            if (db.AuthorizedGLONASS == true)
            {
                view.propertiesControlView1_Rows.Add(rowBin65);
                view.propertiesControlView1_Rows.Add(rowBin66);
                view.propertiesControlView1_Rows.Add(rowBin69);
            }

            // Bin76 is shown when either Eclipse flag is true, and skipped only when both are
            // false.
            if (db.Eclipse == true || db.Eclipse2 == true)
            {
                view.propertiesControlView1_Rows.Add(rowBin76);
            }

            // From here to the end every row is unconditional. Together with the earlier
            // unconditional rows, a unit with no flags set gets 31 rows, while a vector unit with
            // GLONASS and either Eclipse flag gets 31 + 5 + 5 + 1 = 42.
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
            view.propertiesControlView1_Rows.Add(rowCMR);
            view.propertiesControlView1_Rows.Add(rowDFX);
            view.propertiesControlView1_Rows.Add(rowROX);
            view.propertiesControlView1_Rows.Add(rowRTCM);

            view.propertiesControlView1_Rows.Add(rowPASHR);
            view.propertiesControlView1_Rows.Add(rowPTSS1);
            // The caller binds right after this method returns, so any row added to the grid must
            // be added before that call to take part in the binding.
            view.propertiesControlView1_Rows.Add(rowRD1);
        }
        #endregion

        
    }
}
