/*
 * Builds and keeps current a settings grid for the BT2 port: one row per output message, showing a
 * read-only current rate and a rate the user can pick from a list. The presenter only talks to
 * ISetupPortBT2ControlView, and it reads and writes configuration through the GPSDatabase
 * instance, using OriginalConfigBT2 for the shown values and DataConfigBT2 for the values being
 * edited. Nothing happens until the view raises ControlLoaded. That handler sets the title, builds
 * the columns, then the rows, then binds, and last starts a two-second WinForms timer that
 * refreshes the rows. ControlDisposed clears the flag the timer checks and disposes the timer, and
 * the All Off button resets DataConfigBT2 and refreshes the rows at once.
 */
using System;
using System.Windows.Forms;

using CommonCode;
using CustomControls;

namespace PM3
{
  public class SetupPortBT2ControlPresenter
    {
    /// <summary>
    /// Taken from GPSDatabase.Instance once, when the presenter is built. All reads and writes here
    /// go through this one reference: OriginalConfigBT2 supplies the Current column, DataConfigBT2
    /// receives the user's choices, and the flags (IsVector, AuthorizedGLONASS, Eclipse, Eclipse2)
    /// decide which rows appear.
    /// </summary>
    private CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;

    /// <summary>
    /// The only route to the UI; the presenter holds no control references, so every grid change
    /// goes through the view's propertiesControlView1_* members.
    /// </summary>
    private ISetupPortBT2ControlView view;
    //Timer
    private Timer timer1 = new Timer();
    /// <summary>
    /// Set true at the end of view_ControlLoaded and false in view_ControlDisposed; timer1_Tick
    /// does nothing while it is false, including before the control has loaded.
    /// </summary>
    private bool TimerEnabled;

    /// <summary>
    /// Only subscribes to the view's events. The timer already exists from its field initializer,
    /// but it stays stopped and has no Tick handler until view_ControlLoaded runs.
    /// </summary>
    public SetupPortBT2ControlPresenter(ISetupPortBT2ControlView View)
        {
        view = View;
        view.ControlLoaded += view_ControlLoaded;
        view.ControlDisposed += view_ControlDisposed;
        view.buttonAllOffClick += view_buttonAllOffClick;
        }

    /// <summary>
    /// The flag is cleared and the timer released; timer1_Tick relies on the flag to skip work.
    /// </summary>
    void view_ControlDisposed(object sender, EventArgs e)
        {
        TimerEnabled = false;
        timer1.Dispose();
        }

    /// <summary>
    /// Runs on the UI thread, because timer1 is a System.Windows.Forms.Timer. It redraws the rows
    /// every Interval milliseconds so the grid reflects configuration values changed elsewhere.
    /// </summary>
    void timer1_Tick(object sender, EventArgs e)
        {
        // Guards against refreshing a view that has already been disposed, because the flag is
        // cleared before the timer is released.
        if (TimerEnabled == true)
            {
            view.propertiesControlView1_UpdateRows();
            }
        }

    /// <summary>
    /// Handler for the All Off button: resets the editable configuration and redraws at once, so
    /// the user does not wait up to two seconds for the next tick.
    /// </summary>
    void view_buttonAllOffClick(object sender, EventArgs e)
        {
        // Only the editable DataConfigBT2 is touched; OriginalConfigBT2 is left as it was, so the
        // Current column keeps its values while the Change column shows the reset ones.
        db.DataConfigBT2.Initialize(false);
        view.propertiesControlView1_UpdateRows();
        }
    /// <summary>
    /// The order matters: columns before rows, rows before Bind, and the timer last, so the first
    /// tick refreshes rows that are already bound.
    /// </summary>
    void view_ControlLoaded(object sender, EventArgs e)
        {
        // The comparison ignores case through ToUpper, so "bt2" also matches. Thisport must not be
        // null here, since ToUpper is called on it directly.
        if (db.DataRxConfig.Thisport.ToUpper() == "BT2")
            {
            view.labelTitle_Text = "BT2 - [THIS PORT]";
            }
        else if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
            {
            view.labelTitle_Text = "BT2 - [OTHER PORT]";
            }
        else
            {
            // Any port value other than BT1 or BT2, including an empty string, gives the plain
            // title with no marker.
            view.labelTitle_Text = "BT2";
            }
        AddColumnsToPropertyControl();
        AddRowsToPropertyControl();
        view.propertiesControlView1_Bind();

        // Two thousand milliseconds, so the grid is redrawn about every two seconds while loaded.
        timer1.Interval = 2000;
        timer1.Enabled = true;
        TimerEnabled = true;
        // The handler is attached after Enabled is set, but a WinForms timer first ticks only
        // after a full interval, so the first refresh is not missed.
        timer1.Tick += timer1_Tick;
        }

    /// <summary>
    /// Clearing first means a second load replaces the columns rather than adding a second set.
    /// </summary>
    private void AddColumnsToPropertyControl()
        {
        //Add some columns to PropertyView
        view.propertiesControlView1_Columns.Clear();
        // The row items added in AddRowsToPropertyControl follow this column order: a text label,
        // the read-only current value, then the editable choice.
        view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
        view.propertiesControlView1_Columns.Add("ValueColumn", "Current", -2, System.Windows.Forms.HorizontalAlignment.Right);
        view.propertiesControlView1_Columns.Add("OptionsColumn", "Change", -2, System.Windows.Forms.HorizontalAlignment.Right);
        view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, System.Windows.Forms.HorizontalAlignment.Center);
        }
    /// <summary>
    /// Clears and rebuilds every row. Each row has a key, a text label, a read-only item bound to
    /// OriginalConfigBT2 and an editable list bound to DataConfigBT2. The properties are named by
    /// string, so renaming one on the config classes is not caught by the compiler. All rows are
    /// built every time, but some are added only when a database flag is set.
    /// </summary>
    private void AddRowsToPropertyControl()
        {
        //Add some rows to PropertyView
        view.propertiesControlView1_Rows.Clear();
        // The name passed to CustomRow is the row key; the first item is the label shown in the
        // Parameter column.
        CustomRow rowEmpty = new CustomRow("GGA");
        rowEmpty.Items.Add("$GPGGA");
        // Shows the value from OriginalConfigBT2 that the edits below are compared against; the
        // user cannot change it here.
        rowEmpty.Items.Add(db.OriginalConfigBT2, "sGGARate", EditMode.ReadOnly, true);

        // The user picks only from the supplied list, which here has ten entries from Off up to 20
        // Hz; the same list is repeated on most of the rows below.
        rowEmpty.Items.Add(db.DataConfigBT2, "sGGARate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow rowEmpty2 = new CustomRow("GLL");
        rowEmpty2.Items.Add("$GPGLL");
        rowEmpty2.Items.Add(db.OriginalConfigBT2, "sGLLRate", EditMode.ReadOnly, true);
        rowEmpty2.Items.Add(db.DataConfigBT2, "sGLLRate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow rowEmpty3 = new CustomRow("GNS");
        rowEmpty3.Items.Add("$GPGNS");
        rowEmpty3.Items.Add(db.OriginalConfigBT2, "sGNSRate", EditMode.ReadOnly, true);
        rowEmpty3.Items.Add(db.DataConfigBT2, "sGNSRate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow rowEmpty4 = new CustomRow("GRS");
        rowEmpty4.Items.Add("$GPGRS");
        rowEmpty4.Items.Add(db.OriginalConfigBT2, "sGRSRate", EditMode.ReadOnly, true);
        rowEmpty4.Items.Add(db.DataConfigBT2, "sGRSRate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow rowEmpty5 = new CustomRow("GSA");
        rowEmpty5.Items.Add("$GPGSA");
        rowEmpty5.Items.Add(db.OriginalConfigBT2, "sGSARate", EditMode.ReadOnly, true);
        rowEmpty5.Items.Add(db.DataConfigBT2, "sGSARate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow rowEmpty7 = new CustomRow("GST");
        rowEmpty7.Items.Add("$GPGST");
        rowEmpty7.Items.Add(db.OriginalConfigBT2, "sGSTRate", EditMode.ReadOnly, true);
        rowEmpty7.Items.Add(db.DataConfigBT2, "sGSTRate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow rowEmpty8 = new CustomRow("GSV");
        rowEmpty8.Items.Add("$GPGSV");
        rowEmpty8.Items.Add(db.OriginalConfigBT2, "sGSVRate", EditMode.ReadOnly, true);
        rowEmpty8.Items.Add(db.DataConfigBT2, "sGSVRate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow rowEmpty9 = new CustomRow("RMC");
        rowEmpty9.Items.Add("$GPRMC");
        rowEmpty9.Items.Add(db.OriginalConfigBT2, "sRMCRate", EditMode.ReadOnly, true);
        rowEmpty9.Items.Add(db.DataConfigBT2, "sRMCRate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow rowEmpty11 = new CustomRow("RRE");
        rowEmpty11.Items.Add("$GPRRE");
        rowEmpty11.Items.Add(db.OriginalConfigBT2, "sRRERate", EditMode.ReadOnly, true);
        rowEmpty11.Items.Add(db.DataConfigBT2, "sRRERate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow rowEmpty12 = new CustomRow("VTG");
        rowEmpty12.Items.Add("$GPVTG");
        rowEmpty12.Items.Add(db.OriginalConfigBT2, "sVTGRate", EditMode.ReadOnly, true);
        rowEmpty12.Items.Add(db.DataConfigBT2, "sVTGRate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow rowEmpty13 = new CustomRow("ZDA");
        rowEmpty13.Items.Add("$GPZDA");
        rowEmpty13.Items.Add(db.OriginalConfigBT2, "sZDARate", EditMode.ReadOnly, true);
        rowEmpty13.Items.Add(db.DataConfigBT2, "sZDARate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow rowEmpty14 = new CustomRow("HDT");
        rowEmpty14.Items.Add("$GPHDT");
        rowEmpty14.Items.Add(db.OriginalConfigBT2, "sHDTRate", EditMode.ReadOnly, true);
        rowEmpty14.Items.Add(db.DataConfigBT2, "sHDTRate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow rowEmpty15 = new CustomRow("HDM");
        rowEmpty15.Items.Add("$GPHDM");
        rowEmpty15.Items.Add(db.OriginalConfigBT2, "sHDMRate", EditMode.ReadOnly, true);
        rowEmpty15.Items.Add(db.DataConfigBT2, "sHDMRate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow rowEmpty16 = new CustomRow("HEV");
        rowEmpty16.Items.Add("$GPHEV");
        rowEmpty16.Items.Add(db.OriginalConfigBT2, "sHEVRate", EditMode.ReadOnly, true);
        rowEmpty16.Items.Add(db.DataConfigBT2, "sHEVRate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow rowEmpty17 = new CustomRow("ROT");
        rowEmpty17.Items.Add("$GPROT");
        rowEmpty17.Items.Add(db.OriginalConfigBT2, "sROTRate", EditMode.ReadOnly, true);
        rowEmpty17.Items.Add(db.DataConfigBT2, "sROTRate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow rowEmpty18 = new CustomRow("HPR");
        // The only row whose label holds a comma and a prefix other than the $GP, $GL or $GN form;
        // its key is still HPR.
        rowEmpty18.Items.Add("$PSAT,HPR");
        rowEmpty18.Items.Add(db.OriginalConfigBT2, "sHPRRate", EditMode.ReadOnly, true);
        rowEmpty18.Items.Add(db.DataConfigBT2, "sHPRRate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow rowEmpty19 = new CustomRow("GLGSV");
        rowEmpty19.Items.Add("$GLGSV");
        rowEmpty19.Items.Add(db.OriginalConfigBT2, "sGLGSVRate", EditMode.ReadOnly, true);
        rowEmpty19.Items.Add(db.DataConfigBT2, "sGLGSVRate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow rowEmpty20 = new CustomRow("GNGNS");
        rowEmpty20.Items.Add("$GNGNS");
        rowEmpty20.Items.Add(db.OriginalConfigBT2, "sGNGNSRate", EditMode.ReadOnly, true);
        rowEmpty20.Items.Add(db.DataConfigBT2, "sGNGNSRate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow rowEmpty21 = new CustomRow("GNGSA");
        rowEmpty21.Items.Add("$GNGSA");
        rowEmpty21.Items.Add(db.OriginalConfigBT2, "sGNGSARate", EditMode.ReadOnly, true);
        rowEmpty21.Items.Add(db.DataConfigBT2, "sGNGSARate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow row22 = new CustomRow("Bin1");
        row22.Items.Add("$Bin1");
        row22.Items.Add(db.OriginalConfigBT2, "sBin1Rate", EditMode.ReadOnly, true);
        row22.Items.Add(db.DataConfigBT2, "sBin1Rate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow row23 = new CustomRow("Bin2");
        row23.Items.Add("$Bin2");
        row23.Items.Add(db.OriginalConfigBT2, "sBin2Rate", EditMode.ReadOnly, true);
        row23.Items.Add(db.DataConfigBT2, "sBin2Rate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow row24 = new CustomRow("Bin65");
        row24.Items.Add("$Bin65");
        row24.Items.Add(db.OriginalConfigBT2, "sBin65Rate", EditMode.ReadOnly, true);
        row24.Items.Add(db.DataConfigBT2, "sBin65Rate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow row25 = new CustomRow("Bin66");
        row25.Items.Add("$Bin66");
        row25.Items.Add(db.OriginalConfigBT2, "sBin66Rate", EditMode.ReadOnly, true);
        row25.Items.Add(db.DataConfigBT2, "sBin66Rate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow row26 = new CustomRow("Bin69");
        row26.Items.Add("$Bin69");
        row26.Items.Add(db.OriginalConfigBT2, "sBin69Rate", EditMode.ReadOnly, true);
        row26.Items.Add(db.DataConfigBT2, "sBin69Rate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow row27 = new CustomRow("Bin76");
        row27.Items.Add("$Bin76");
        row27.Items.Add(db.OriginalConfigBT2, "sBin76Rate", EditMode.ReadOnly, true);
        row27.Items.Add(db.DataConfigBT2, "sBin76Rate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow row28 = new CustomRow("Bin80");
        row28.Items.Add("$Bin80");
        row28.Items.Add(db.OriginalConfigBT2, "sBin80Rate", EditMode.ReadOnly, true);
        row28.Items.Add(db.DataConfigBT2, "sBin80Rate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow row29 = new CustomRow("Bin89");
        row29.Items.Add("$Bin89");
        row29.Items.Add(db.OriginalConfigBT2, "sBin89Rate", EditMode.ReadOnly, true);
        row29.Items.Add(db.DataConfigBT2, "sBin89Rate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow row30 = new CustomRow("Bin93");
        row30.Items.Add("$Bin93");
        row30.Items.Add(db.OriginalConfigBT2, "sBin93Rate", EditMode.ReadOnly, true);
        row30.Items.Add(db.DataConfigBT2, "sBin93Rate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow row31 = new CustomRow("Bin94");
        row31.Items.Add("$Bin94");
        row31.Items.Add(db.OriginalConfigBT2, "sBin94Rate", EditMode.ReadOnly, true);
        row31.Items.Add(db.DataConfigBT2, "sBin94Rate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow row32 = new CustomRow("Bin95");
        row32.Items.Add("$Bin95");
        row32.Items.Add(db.OriginalConfigBT2, "sBin95Rate", EditMode.ReadOnly, true);
        row32.Items.Add(db.DataConfigBT2, "sBin95Rate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow row33 = new CustomRow("Bin96");
        row33.Items.Add("$Bin96");
        row33.Items.Add(db.OriginalConfigBT2, "sBin96Rate", EditMode.ReadOnly, true);
        row33.Items.Add(db.DataConfigBT2, "sBin96Rate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow row34 = new CustomRow("Bin97");
        row34.Items.Add("$Bin97");
        row34.Items.Add(db.OriginalConfigBT2, "sBin97Rate", EditMode.ReadOnly, true);
        row34.Items.Add(db.DataConfigBT2, "sBin97Rate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow row35 = new CustomRow("Bin98");
        row35.Items.Add("$Bin98");
        row35.Items.Add(db.OriginalConfigBT2, "sBin98Rate", EditMode.ReadOnly, true);
        row35.Items.Add(db.DataConfigBT2, "sBin98Rate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow row36 = new CustomRow("Bin99");
        row36.Items.Add("$Bin99");
        row36.Items.Add(db.OriginalConfigBT2, "sBin99Rate", EditMode.ReadOnly, true);
        row36.Items.Add(db.DataConfigBT2, "sBin99Rate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow row37 = new CustomRow("Bin100");
        row37.Items.Add("$Bin100");
        row37.Items.Add(db.OriginalConfigBT2, "sBin100Rate", EditMode.ReadOnly, true);
        row37.Items.Add(db.DataConfigBT2, "sBin100Rate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        // Rows for CMR, DFX, ROX, RTCM, PASHR and RD1 offer only two choices, Off or 1 Hz, instead
        // of the ten-entry list.
        CustomRow row38 = new CustomRow("CMR");
        row38.Items.Add("$CMR");
        row38.Items.Add(db.OriginalConfigBT2, "sCMRRate", EditMode.ReadOnly, true);
        row38.Items.Add(db.DataConfigBT2, "sCMRRate", EditMode.ReadOnlyList, new string[] { "Off", "1 Hz" }, true, true);
        CustomRow row39 = new CustomRow("DFX");
        row39.Items.Add("$DFX");
        row39.Items.Add(db.OriginalConfigBT2, "sDFXRate", EditMode.ReadOnly, true);
        row39.Items.Add(db.DataConfigBT2, "sDFXRate", EditMode.ReadOnlyList, new string[] { "Off", "1 Hz" }, true, true);
        CustomRow row40 = new CustomRow("ROX");
        row40.Items.Add("$ROX");
        row40.Items.Add(db.OriginalConfigBT2, "sROXRate", EditMode.ReadOnly, true);
        row40.Items.Add(db.DataConfigBT2, "sROXRate", EditMode.ReadOnlyList, new string[] { "Off", "1 Hz" }, true, true);
        CustomRow row41 = new CustomRow("RTCM");
        row41.Items.Add("$RTCM");
        // The row key and label say RTCM, but the bound property is sRTCM3Rate, so searching by
        // the label will not find the property.
        row41.Items.Add(db.OriginalConfigBT2, "sRTCM3Rate", EditMode.ReadOnly, true);
        row41.Items.Add(db.DataConfigBT2, "sRTCM3Rate", EditMode.ReadOnlyList, new string[] { "Off", "1 Hz" }, true, true);
        CustomRow row42 = new CustomRow("PASHR");
        row42.Items.Add("$PASHR");
        row42.Items.Add(db.OriginalConfigBT2, "sPASHRRate", EditMode.ReadOnly, true);
        row42.Items.Add(db.DataConfigBT2, "sPASHRRate", EditMode.ReadOnlyList, new string[] { "Off", "1 Hz" }, true, true);
        CustomRow row43 = new CustomRow("PTSS1");
        row43.Items.Add("$PTSS1");
        row43.Items.Add(db.OriginalConfigBT2, "sPTSS1Rate", EditMode.ReadOnly, true);
        // Unlike its two-choice neighbours, PTSS1 gets the full ten-entry rate list.
        row43.Items.Add(db.DataConfigBT2, "sPTSS1Rate", EditMode.ReadOnlyList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
        CustomRow row44 = new CustomRow("RD1");
        row44.Items.Add("$RD1");
        row44.Items.Add(db.OriginalConfigBT2, "sRD1Rate", EditMode.ReadOnly, true);
        row44.Items.Add(db.DataConfigBT2, "sRD1Rate", EditMode.ReadOnlyList, new string[] { "Off", "1 Hz" }, true, true);

        // The order of these Add calls, not the order in which the rows were built, sets the order
        // on screen. For example, the vector-only rows appear as ROT, HPR, HEV, HDT, HDM.
        view.propertiesControlView1_Rows.Add(rowEmpty);
        view.propertiesControlView1_Rows.Add(rowEmpty2);
        view.propertiesControlView1_Rows.Add(rowEmpty3);
        view.propertiesControlView1_Rows.Add(rowEmpty4);
        view.propertiesControlView1_Rows.Add(rowEmpty5);
        view.propertiesControlView1_Rows.Add(rowEmpty7);
        view.propertiesControlView1_Rows.Add(rowEmpty8);
        view.propertiesControlView1_Rows.Add(rowEmpty9);
        view.propertiesControlView1_Rows.Add(rowEmpty11);
        view.propertiesControlView1_Rows.Add(rowEmpty12);
        view.propertiesControlView1_Rows.Add(rowEmpty13);
        // With no flags set, 31 rows are shown. IsVector adds 5, AuthorizedGLONASS adds 5 more
        // over two blocks, and Eclipse or Eclipse2 adds one, so all flags set gives 31 + 5 + 5 + 1
        // = 42 rows.
        if (db.IsVector == true)
            {
            view.propertiesControlView1_Rows.Add(rowEmpty17);
            view.propertiesControlView1_Rows.Add(rowEmpty18);
            view.propertiesControlView1_Rows.Add(rowEmpty16);
            view.propertiesControlView1_Rows.Add(rowEmpty14);
            view.propertiesControlView1_Rows.Add(rowEmpty15);
            }
        view.propertiesControlView1_Rows.Add(rowEmpty19);
        // AuthorizedGLONASS is checked twice, so the GNGNS and GNGSA rows sit before Bin1 and
        // Bin2, while Bin65, Bin66 and Bin69 sit after them.
        if (db.AuthorizedGLONASS)
            {
            view.propertiesControlView1_Rows.Add(rowEmpty20);
            view.propertiesControlView1_Rows.Add(rowEmpty21);
            }
        view.propertiesControlView1_Rows.Add(row22);
        view.propertiesControlView1_Rows.Add(row23);
        if (db.AuthorizedGLONASS)
            {
            view.propertiesControlView1_Rows.Add(row24);
            view.propertiesControlView1_Rows.Add(row25);
            view.propertiesControlView1_Rows.Add(row26);
            }
        // Bin76 is shown if either Eclipse flag is true; with both false, the list goes straight
        // from the earlier rows to Bin80.
        if (db.Eclipse == true || db.Eclipse2 == true)
            {
            view.propertiesControlView1_Rows.Add(row27);
            }
        // From here to the end, every row is added without a condition: Bin80 through Bin100, then
        // the CMR, DFX, ROX, RTCM, PASHR, PTSS1 and RD1 rows.
        view.propertiesControlView1_Rows.Add(row28);
        view.propertiesControlView1_Rows.Add(row29);
        view.propertiesControlView1_Rows.Add(row30);
        view.propertiesControlView1_Rows.Add(row31);
        view.propertiesControlView1_Rows.Add(row32);
        view.propertiesControlView1_Rows.Add(row33);
        view.propertiesControlView1_Rows.Add(row34);
        view.propertiesControlView1_Rows.Add(row35);
        view.propertiesControlView1_Rows.Add(row36);
        view.propertiesControlView1_Rows.Add(row37);
        view.propertiesControlView1_Rows.Add(row38);
        view.propertiesControlView1_Rows.Add(row39);
        view.propertiesControlView1_Rows.Add(row40);
        view.propertiesControlView1_Rows.Add(row41);
        view.propertiesControlView1_Rows.Add(row42);
        view.propertiesControlView1_Rows.Add(row43);
        // RD1 is always the last row; a new row added after it lands at the bottom of the grid,
        // and the view is bound only after this method returns.
        view.propertiesControlView1_Rows.Add(row44);


        }
    }
}
