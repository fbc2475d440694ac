/*
 * Fills a property grid for "Port U" with one row per output message. Each row pairs a read-only
 * "Current" value taken from db.OriginalConfigPortU with an editable drop-down bound to the
 * same-named value on db.DataConfigPortU. The presenter reaches the screen only through
 * ISetupPortUControlView and reaches configuration only through the GPSDatabase.Instance reference
 * held in db. When the view raises ControlLoaded, setup runs in a fixed order: title, columns,
 * rows, bind, then a two-second timer that keeps asking the view to refresh its rows. The all-off
 * button re-initializes the editable data and refreshes at once, and ControlDisposed stops the
 * refreshes and releases the timer.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PM3;
using CustomControls;
using CommonCode;

namespace PM3
{
    /// <summary>
    /// Builds no controls itself. All layout and refresh calls go through the view passed to the
    /// constructor, and which rows appear is decided by device flags read from db at load time.
    /// </summary>
    public class SetupPortUControlPresenter
    {
        /// <summary>
        /// Set once in the constructor and used by every handler below. Refresh calls are gated by
        /// TimerEnabled so they are not made after the view raises ControlDisposed.
        /// </summary>
        private ISetupPortUControlView view;
        /// <summary>
        /// Taken from GPSDatabase.Instance when the presenter is created. The grid rows hold
        /// references to the OriginalConfigPortU and DataConfigPortU objects reached through it, so
        /// edits in the grid go straight to that data.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// A Windows Forms timer, whose Tick runs on the UI message loop, so the handler can call
        /// the view directly. It is created here but only configured, started and hooked up in
        /// view_ControlLoaded.
        /// </summary>
        private Timer timer1 = new Timer();
        /// <summary>
        /// A separate gate checked on every tick. It is false until loading finishes and is set
        /// false again on dispose, so a tick that arrives late does not touch the view.
        /// </summary>
        private bool TimerEnabled;

        /// <summary>
        /// Only wires the three view events; nothing is built here. The grid stays empty until the
        /// view raises ControlLoaded, and the timer never starts before that.
        /// </summary>
        public SetupPortUControlPresenter(ISetupPortUControlView View)
        {
            view = View;
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
            view.buttonAllOffClick += new EventHandler(view_buttonAllOffClick);
        }

        /// <summary>
        /// Handles the all-off button by acting on the editable Port U data, not on the Original
        /// copy shown in the "Current" column.
        /// </summary>
        void view_buttonAllOffClick(object sender, EventArgs e)
        {
            // Initialize is called with false on DataConfigPortU. The "Change" column reads from
            // this object, so the rows must be redrawn afterwards to show the new values.
            db.DataConfigPortU.Initialize(false);
            // Refreshes at once instead of waiting up to two seconds for the next timer tick.
            view.propertiesControlView1_UpdateRows();
        }

        private void view_ControlDisposed(object sender, EventArgs e)
        {
            // Clearing the flag stops further row updates against a disposed view, and the timer
            // is released.
            TimerEnabled = false;
            timer1.Dispose();
        }

        /// <summary>
        /// Runs every 2000 ms once loading has finished. It does nothing while TimerEnabled is
        /// false, which covers both the time before load and the time after dispose.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                // A periodic redraw picks up changes to OriginalConfigPortU or DataConfigPortU
                // that are made outside the grid.
                view.propertiesControlView1_UpdateRows();
            }
        }

        /// <summary>
        /// The order below matters: columns must exist before rows are added, and rows must exist
        /// before Bind is called. The timer is started last so no refresh runs against a half-built
        /// grid.
        /// </summary>
        private void view_ControlLoaded(object sender, EventArgs e)
        {
            // The comparison ignores case because Thisport is upper-cased first; "PortU", "portu"
            // and "PORTU" all match and produce the "[THIS PORT]" title. Thisport must not be null
            // here, or ToUpper throws.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTU")
            {
                view.labelTitle_Text = "Port U - [THIS PORT]";
            }
            else
            {
                view.labelTitle_Text = "Port U";
            }

            // Clears and recreates the four columns before any rows refer to them.
            AddColumnsToPropertyControl();
            // Builds the rows from the current device flags, so a change in those flags shows up
            // only on the next load.
            AddRowsToPropertyControl();
            // Called after both the column set and the row set are complete.
            view.propertiesControlView1_Bind();
            // Interval is in milliseconds, so 2000 means a refresh about every two seconds, or
            // roughly thirty times a minute.
            timer1.Interval = 2000;
            // The timer is enabled before its handler is attached. Its first tick cannot come
            // sooner than two seconds later, so no tick is lost.
            timer1.Enabled = true;
            // Opens the gate checked in timer1_Tick. Without it, every tick would be ignored.
            TimerEnabled = true;
            // The handler is added on each call to this method, so the timer should be started
            // only once per load.
            timer1.Tick += new EventHandler(timer1_Tick);
        }
        /// <summary>
        /// Defines the grid layout that every row built in AddRowsToPropertyControl is laid out
        /// against.
        /// </summary>
        private void AddColumnsToPropertyControl()
        {
            // Clearing first means a second load does not append a duplicate set of columns.
            view.propertiesControlView1_Columns.Clear();

            // The first column holds each row's display label, such as "$GPGGA". "Current" and
            // "Change" hold the Original and Data values, and the last column has a blank header.
            view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
            view.propertiesControlView1_Columns.Add("ValueColumn", "Current", -2, HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("OptionsColumn", "Change", -2, HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, HorizontalAlignment.Center);
        }

        /// <summary>
        /// Builds every candidate row first, then adds only the ones the device flags allow. A row
        /// that is built but never added has no effect, and display order comes from the Add calls
        /// at the end, not from the variable numbers.
        /// </summary>
        private void AddRowsToPropertyControl()
        {
            // Clearing first means reloading replaces the rows instead of doubling them.
            view.propertiesControlView1_Rows.Clear();

            // BaudRate
            CustomRow row01 = new CustomRow("BaudRate");  // this is the rowname
            row01.Items.Add("Baud Rate");           // this is the displays the Parameter name
            // The "Current" cell is read-only and reads sBaudRate from OriginalConfigPortU. The
            // same property name on DataConfigPortU feeds the editable cell next to it. Because
            // the name is a string, the compiler cannot check it.
            row01.Items.Add(db.OriginalConfigPortU, "sBaudRate", CustomControls.EditMode.ReadOnly, true);
            // Baud rate offers six fixed choices, from 4800 to 115200. The edited value is stored
            // on DataConfigPortU, not on the Original copy.
            row01.Items.Add(db.DataConfigPortU, "sBaudRate",
                EditMode.ComboBoxList, new string[] { "4800", "9600", "19200", "38400", "57600", "115200" }, true, true);

            // From here on, most message rows offer the same ten-entry rate list, which runs from
            // "Off" through slow periods in seconds to rates up to "20 Hz". The row name, label
            // and property name all follow the message mnemonic, for example GGA, "$GPGGA" and
            // "sGGARate".
            CustomRow row02 = new CustomRow("GGA");
            row02.Items.Add("$GPGGA");
            row02.Items.Add(db.OriginalConfigPortU, "sGGARate", CustomControls.EditMode.ReadOnly, true);
            row02.Items.Add(db.DataConfigPortU, "sGGARate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row03 = new CustomRow("GLL");
            row03.Items.Add("$GPGLL");
            row03.Items.Add(db.OriginalConfigPortU, "sGLLRate", CustomControls.EditMode.ReadOnly, true);
            row03.Items.Add(db.DataConfigPortU, "sGLLRate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row04 = new CustomRow("GNS");
            row04.Items.Add("$GPGNS");
            row04.Items.Add(db.OriginalConfigPortU, "sGNSRate", CustomControls.EditMode.ReadOnly, true);
            row04.Items.Add(db.DataConfigPortU, "sGNSRate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row05 = new CustomRow("GRS");
            row05.Items.Add("$GPGRS");
            row05.Items.Add(db.OriginalConfigPortU, "sGRSRate", CustomControls.EditMode.ReadOnly, true);
            row05.Items.Add(db.DataConfigPortU, "sGRSRate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row06 = new CustomRow("GSA");
            row06.Items.Add("$GPGSA");
            row06.Items.Add(db.OriginalConfigPortU, "sGSARate", CustomControls.EditMode.ReadOnly, true);
            row06.Items.Add(db.DataConfigPortU, "sGSARate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row07 = new CustomRow("GST");
            row07.Items.Add("$GPGST");
            row07.Items.Add(db.OriginalConfigPortU, "sGSTRate", CustomControls.EditMode.ReadOnly, true);
            row07.Items.Add(db.DataConfigPortU, "sGSTRate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row08 = new CustomRow("GSV");
            row08.Items.Add("$GPGSV");
            row08.Items.Add(db.OriginalConfigPortU, "sGSVRate", CustomControls.EditMode.ReadOnly, true);
            row08.Items.Add(db.DataConfigPortU, "sGSVRate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row09 = new CustomRow("RMC");
            row09.Items.Add("$GPRMC");
            row09.Items.Add(db.OriginalConfigPortU, "sRMCRate", CustomControls.EditMode.ReadOnly, true);
            row09.Items.Add(db.DataConfigPortU, "sRMCRate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            // Named row2 rather than row10, yet it is added between row09 and row10. Its on-screen
            // position comes from the Add sequence below.
            CustomRow row2 = new CustomRow("RRE");
            row2.Items.Add("$GPRRE");
            row2.Items.Add(db.OriginalConfigPortU, "sRRERate", CustomControls.EditMode.ReadOnly, true);
            row2.Items.Add(db.DataConfigPortU, "sRRERate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row10 = new CustomRow("VTG");
            row10.Items.Add("$GPVTG");
            row10.Items.Add(db.OriginalConfigPortU, "sVTGRate", CustomControls.EditMode.ReadOnly, true);
            row10.Items.Add(db.DataConfigPortU, "sVTGRate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row11 = new CustomRow("ZDA");
            row11.Items.Add("$GPZDA");
            row11.Items.Add(db.OriginalConfigPortU, "sZDARate", CustomControls.EditMode.ReadOnly, true);
            row11.Items.Add(db.DataConfigPortU, "sZDARate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            // HDT, HDM, HEV, ROT and HPR are built unconditionally but are shown only when
            // db.IsVector is true.
            CustomRow row12 = new CustomRow("HDT");
            row12.Items.Add("$GPHDT");
            row12.Items.Add(db.OriginalConfigPortU, "sHDTRate", CustomControls.EditMode.ReadOnly, true);
            row12.Items.Add(db.DataConfigPortU, "sHDTRate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row13 = new CustomRow("HDM");
            row13.Items.Add("$GPHDM");
            row13.Items.Add(db.OriginalConfigPortU, "sHDMRate", CustomControls.EditMode.ReadOnly, true);
            row13.Items.Add(db.DataConfigPortU, "sHDMRate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            // Built before row14 and row15, but added after them. In the vector block, display
            // order is ROT, HPR, HEV, HDT, HDM.
            CustomRow row16 = new CustomRow("HEV");
            row16.Items.Add("$GPHEV");
            row16.Items.Add(db.OriginalConfigPortU, "sHEVRate", CustomControls.EditMode.ReadOnly, true);
            row16.Items.Add(db.DataConfigPortU, "sHEVRate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row14 = new CustomRow("ROT");
            row14.Items.Add("$GPROT");
            row14.Items.Add(db.OriginalConfigPortU, "sROTRate", CustomControls.EditMode.ReadOnly, true);
            row14.Items.Add(db.DataConfigPortU, "sROTRate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            // Unlike the "$GP…" rows, this label is "$PSAT,HPR", while its row name and property
            // still use the plain "HPR" mnemonic.
            CustomRow row15 = new CustomRow("HPR");
            row15.Items.Add("$PSAT,HPR");
            row15.Items.Add(db.OriginalConfigPortU, "sHPRRate", CustomControls.EditMode.ReadOnly, true);
            row15.Items.Add(db.DataConfigPortU, "sHPRRate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            // GLGSV is added for every device, even though the GNGNS and GNGSA rows that follow
            // are gated on db.AuthorizedGLONASS.
            CustomRow row17 = new CustomRow("GLGSV");
            row17.Items.Add("$GLGSV");
            row17.Items.Add(db.OriginalConfigPortU, "sGLGSVRate", CustomControls.EditMode.ReadOnly, true);
            row17.Items.Add(db.DataConfigPortU, "sGLGSVRate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row18 = new CustomRow("GNGNS");
            row18.Items.Add("$GNGNS");
            row18.Items.Add(db.OriginalConfigPortU, "sGNGNSRate", CustomControls.EditMode.ReadOnly, true);
            row18.Items.Add(db.DataConfigPortU, "sGNGNSRate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row19 = new CustomRow("GNGSA");
            row19.Items.Add("$GNGSA");
            row19.Items.Add(db.OriginalConfigPortU, "sGNGSARate", CustomControls.EditMode.ReadOnly, true);
            row19.Items.Add(db.DataConfigPortU, "sGNGSARate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row20 = new CustomRow("Bin1");
            row20.Items.Add("$Bin1");
            row20.Items.Add(db.OriginalConfigPortU, "sBin1Rate", CustomControls.EditMode.ReadOnly, true);
            row20.Items.Add(db.DataConfigPortU, "sBin1Rate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row21 = new CustomRow("Bin2");
            row21.Items.Add("$Bin2");
            row21.Items.Add(db.OriginalConfigPortU, "sBin2Rate", CustomControls.EditMode.ReadOnly, true);
            row21.Items.Add(db.DataConfigPortU, "sBin2Rate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            // Bin65, Bin66 and Bin69 are built here but appear only with GLONASS authorization.
            // Bin76, just after them, depends on the Eclipse flags instead.
            CustomRow row22 = new CustomRow("Bin65");
            row22.Items.Add("$Bin65");
            row22.Items.Add(db.OriginalConfigPortU, "sBin65Rate", CustomControls.EditMode.ReadOnly, true);
            row22.Items.Add(db.DataConfigPortU, "sBin65Rate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row23 = new CustomRow("Bin66");
            row23.Items.Add("$Bin66");
            row23.Items.Add(db.OriginalConfigPortU, "sBin66Rate", CustomControls.EditMode.ReadOnly, true);
            row23.Items.Add(db.DataConfigPortU, "sBin66Rate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row24 = new CustomRow("Bin69");
            row24.Items.Add("$Bin69");
            row24.Items.Add(db.OriginalConfigPortU, "sBin69Rate", CustomControls.EditMode.ReadOnly, true);
            row24.Items.Add(db.DataConfigPortU, "sBin69Rate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row25 = new CustomRow("Bin76");
            row25.Items.Add("$Bin76");
            row25.Items.Add(db.OriginalConfigPortU, "sBin76Rate", CustomControls.EditMode.ReadOnly, true);
            row25.Items.Add(db.DataConfigPortU, "sBin76Rate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row26 = new CustomRow("Bin80");
            row26.Items.Add("$Bin80");
            row26.Items.Add(db.OriginalConfigPortU, "sBin80Rate", CustomControls.EditMode.ReadOnly, true);
            row26.Items.Add(db.DataConfigPortU, "sBin80Rate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row27 = new CustomRow("Bin89");
            row27.Items.Add("$Bin89");
            row27.Items.Add(db.OriginalConfigPortU, "sBin89Rate", CustomControls.EditMode.ReadOnly, true);
            row27.Items.Add(db.DataConfigPortU, "sBin89Rate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row28 = new CustomRow("Bin93");
            row28.Items.Add("$Bin93");
            row28.Items.Add(db.OriginalConfigPortU, "sBin93Rate", CustomControls.EditMode.ReadOnly, true);
            row28.Items.Add(db.DataConfigPortU, "sBin93Rate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row29 = new CustomRow("Bin94");
            row29.Items.Add("$Bin94");
            row29.Items.Add(db.OriginalConfigPortU, "sBin94Rate", CustomControls.EditMode.ReadOnly, true);
            row29.Items.Add(db.DataConfigPortU, "sBin94Rate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row30 = new CustomRow("Bin95");
            row30.Items.Add("$Bin95");
            row30.Items.Add(db.OriginalConfigPortU, "sBin95Rate", CustomControls.EditMode.ReadOnly, true);
            row30.Items.Add(db.DataConfigPortU, "sBin95Rate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row31 = new CustomRow("Bin96");
            row31.Items.Add("$Bin96");
            row31.Items.Add(db.OriginalConfigPortU, "sBin96Rate", CustomControls.EditMode.ReadOnly, true);
            row31.Items.Add(db.DataConfigPortU, "sBin96Rate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row32 = new CustomRow("Bin97");
            row32.Items.Add("$Bin97");
            row32.Items.Add(db.OriginalConfigPortU, "sBin97Rate", CustomControls.EditMode.ReadOnly, true);
            row32.Items.Add(db.DataConfigPortU, "sBin97Rate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            // Named row40, yet it is placed between row32 (Bin97) and row33 (Bin99), so the Bin
            // rows still appear in numeric order.
            CustomRow row40 = new CustomRow("Bin98");
            row40.Items.Add("$Bin98");
            row40.Items.Add(db.OriginalConfigPortU, "sBin98Rate", CustomControls.EditMode.ReadOnly, true);
            row40.Items.Add(db.DataConfigPortU, "sBin98Rate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row33 = new CustomRow("Bin99");
            row33.Items.Add("$Bin99");
            row33.Items.Add(db.OriginalConfigPortU, "sBin99Rate", CustomControls.EditMode.ReadOnly, true);
            row33.Items.Add(db.DataConfigPortU, "sBin99Rate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow row34 = new CustomRow("Bin100");
            row34.Items.Add("$Bin100");
            row34.Items.Add(db.OriginalConfigPortU, "sBin100Rate", CustomControls.EditMode.ReadOnly, true);
            row34.Items.Add(db.DataConfigPortU, "sBin100Rate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            // CMR, and the DFX, ROX, RTCM, PASHR and RD1 rows below, offer only two choices, "Off"
            // or "1 Hz", instead of the ten-entry list.
            CustomRow row35 = new CustomRow("CMR");
            row35.Items.Add("$CMR");
            row35.Items.Add(db.OriginalConfigPortU, "sCMRRate", CustomControls.EditMode.ReadOnly, true);
            row35.Items.Add(db.DataConfigPortU, "sCMRRate",
                EditMode.ComboBoxList, new string[] { "Off", "1 Hz" }, true, true);

            CustomRow row36 = new CustomRow("DFX");
            row36.Items.Add("$DFX");
            row36.Items.Add(db.OriginalConfigPortU, "sDFXRate", CustomControls.EditMode.ReadOnly, true);
            row36.Items.Add(db.DataConfigPortU, "sDFXRate",
                EditMode.ComboBoxList, new string[] { "Off", "1 Hz" }, true, true);

            CustomRow row37 = new CustomRow("ROX");
            row37.Items.Add("$ROX");
            row37.Items.Add(db.OriginalConfigPortU, "sROXRate", CustomControls.EditMode.ReadOnly, true);
            row37.Items.Add(db.DataConfigPortU, "sROXRate",
                EditMode.ComboBoxList, new string[] { "Off", "1 Hz" }, true, true);

            // The row name and label say RTCM, but the bound property is sRTCM3Rate on both config
            // objects. Search by the property name when tracing this value.
            CustomRow row38 = new CustomRow("RTCM");
            row38.Items.Add("$RTCM");
            row38.Items.Add(db.OriginalConfigPortU, "sRTCM3Rate", CustomControls.EditMode.ReadOnly, true);
            row38.Items.Add(db.DataConfigPortU, "sRTCM3Rate",
                EditMode.ComboBoxList, new string[] { "Off", "1 Hz" }, true, true);

            CustomRow row39 = new CustomRow("PASHR");
            row39.Items.Add("$PASHR");
            row39.Items.Add(db.OriginalConfigPortU, "sPASHRRate", CustomControls.EditMode.ReadOnly, true);
            row39.Items.Add(db.DataConfigPortU, "sPASHRRate",
                EditMode.ComboBoxList, new string[] { "Off", "1 Hz" }, true, true);

            // PTSS1 sits among the two-choice rows but uses the full ten-entry rate list.
            CustomRow row41 = new CustomRow("PTSS1");
            row41.Items.Add("$PTSS1");
            row41.Items.Add(db.OriginalConfigPortU, "sPTSS1Rate", CustomControls.EditMode.ReadOnly, true);
            row41.Items.Add(db.DataConfigPortU, "sPTSS1Rate",
                EditMode.ComboBoxList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz",
                "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            // The last row built. Like CMR, it offers only "Off" or "1 Hz".
            CustomRow row42 = new CustomRow("RD1");
            row42.Items.Add("$RD1");
            row42.Items.Add(db.OriginalConfigPortU, "sRD1Rate", CustomControls.EditMode.ReadOnly, true);
            row42.Items.Add(db.DataConfigPortU, "sRD1Rate",
                EditMode.ComboBoxList, new string[] { "Off", "1 Hz" }, true, true);

            // Rows appear in the order of these Add calls. Moving a line here reorders the grid
            // without changing which rows exist.
            view.propertiesControlView1_Rows.Add(row01);
            view.propertiesControlView1_Rows.Add(row02);
            view.propertiesControlView1_Rows.Add(row03);
            view.propertiesControlView1_Rows.Add(row04);
            view.propertiesControlView1_Rows.Add(row05);
            view.propertiesControlView1_Rows.Add(row06);
            view.propertiesControlView1_Rows.Add(row07);
            view.propertiesControlView1_Rows.Add(row08);
            view.propertiesControlView1_Rows.Add(row09);
            // row2 (RRE) goes between RMC and VTG.
            view.propertiesControlView1_Rows.Add(row2 );
            view.propertiesControlView1_Rows.Add(row10);
            view.propertiesControlView1_Rows.Add(row11);
            // The vector block adds five rows: ROT, HPR, HEV, HDT, HDM.
            if (db.IsVector)
            {
                view.propertiesControlView1_Rows.Add(row14);
                view.propertiesControlView1_Rows.Add(row15);
                view.propertiesControlView1_Rows.Add(row16);
                view.propertiesControlView1_Rows.Add(row12);
                view.propertiesControlView1_Rows.Add(row13);
            }
            // GLGSV is added whatever the flags.
            view.propertiesControlView1_Rows.Add(row17);
            // GLONASS authorization adds GNGNS and GNGSA here. The same flag is checked again
            // further down for the Bin rows.
            if (db.AuthorizedGLONASS)
            {
                view.propertiesControlView1_Rows.Add(row18);
                view.propertiesControlView1_Rows.Add(row19);
            }
            view.propertiesControlView1_Rows.Add(row20);
            view.propertiesControlView1_Rows.Add(row21);
            // A second check on the same flag adds Bin65, Bin66 and Bin69 after Bin1 and Bin2.
            if (db.AuthorizedGLONASS)
            {
                view.propertiesControlView1_Rows.Add(row22);
                view.propertiesControlView1_Rows.Add(row23);
                view.propertiesControlView1_Rows.Add(row24);
            }
            // Bin76 needs only one of the two flags. With both false it is left out, and Bin80
            // follows Bin69 directly, or follows Bin2 when GLONASS is also off.
            if (db.Eclipse || db.Eclipse2)
            {
                view.propertiesControlView1_Rows.Add(row25);
            }
            // The rest of the Bin rows and the two-choice message rows are added for every device.
            view.propertiesControlView1_Rows.Add(row26);
            view.propertiesControlView1_Rows.Add(row27);
            view.propertiesControlView1_Rows.Add(row28);
            view.propertiesControlView1_Rows.Add(row29);
            view.propertiesControlView1_Rows.Add(row30);
            view.propertiesControlView1_Rows.Add(row31);
            view.propertiesControlView1_Rows.Add(row32);
            view.propertiesControlView1_Rows.Add(row40);
            view.propertiesControlView1_Rows.Add(row33);
            view.propertiesControlView1_Rows.Add(row34);
            view.propertiesControlView1_Rows.Add(row35);
            view.propertiesControlView1_Rows.Add(row36);
            view.propertiesControlView1_Rows.Add(row37);
            view.propertiesControlView1_Rows.Add(row38);
            view.propertiesControlView1_Rows.Add(row39);
            view.propertiesControlView1_Rows.Add(row41);
            // Of the 43 rows built, 32 are always added. With IsVector, AuthorizedGLONASS and an
            // Eclipse flag all set, the grid shows 32 + 5 + 5 + 1 = 43 rows. With none set, it
            // shows 32.
            view.propertiesControlView1_Rows.Add(row42);


        }
    }
}
