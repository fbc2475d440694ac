/*
 * Builds and drives a settings grid for the BT1 port's output messages, reading from and writing
 * to the shared GPSDatabase singleton. The constructor only subscribes to view events; nothing is
 * built until the view raises ControlLoaded. On load, the title is chosen from the receiver's
 * current port, four columns and up to 42 message rows are added, and the list is bound. After
 * that, a 2-second timer refreshes the rows. Each row shows the rate from OriginalConfigBT1
 * read-only beside an editable combo bound to DataConfigBT1. The "all off" button reinitializes
 * DataConfigBT1 and refreshes the rows, and disposal stops the refresh by clearing a flag and
 * disposing the timer.
 */
#region Using directives

using CommonCode;
using CustomControls;
using System;
using System.Windows.Forms;

#endregion

namespace PM3
{
    /// <summary>
    /// Presenter for the BT1 port view; it holds no row data itself, only references to the view
    /// and the database objects the rows are bound to.
    /// </summary>
    public class SetupPortBT1ControlPresenter
    {
        #region Class Variables
        /// <summary>
        /// Set once in the constructor; every handler below works through this view interface
        /// rather than touching controls directly.
        /// </summary>
        private ISetupPortBT1ControlView view;
        /// <summary>
        /// The rows keep references to OriginalConfigBT1 and DataConfigBT1 from this instance, so
        /// edits in the grid land in those objects and other code reading the database sees them.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// Configured and started only in view_ControlLoaded; before the view loads it is idle, and
        /// view_ControlDisposed disposes it.
        /// </summary>
        private Timer timer1 = new Timer();
        /// <summary>
        /// Gate checked by timer1_Tick: false until the view loads, true while it is shown, and
        /// false again once the view is disposed.
        /// </summary>
        private bool TimerEnabled = false;
        #endregion
        #region Constructors
        /// <summary>
        /// initializes a new instance of the BT1 port setup presenter class
        /// </summary>
        public SetupPortBT1ControlPresenter(ISetupPortBT1ControlView View)
        {
            // The view must be non-null; its events are subscribed immediately below.
            view = View;
            // The whole grid is built in view_ControlLoaded, so the view has to raise
            // ControlLoaded after this constructor runs or the grid stays empty and the timer
            // never starts.
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);

            // The button handler works on DataConfigBT1 only; it is wired here so it is live as
            // soon as the presenter exists.
            view.buttonAllOffClick += new EventHandler(view_buttonAllOffClick);
        }
        #endregion
        #region Event Handling
        /// <summary>
        /// Handles the view's "all off" button by resetting the editable BT1 configuration and
        /// redrawing the grid.
        /// </summary>
        private void view_buttonAllOffClick(object sender, EventArgs e)
        {
            // Only the working copy DataConfigBT1 is passed false; OriginalConfigBT1 is not
            // touched, so the read-only Current column keeps its values while the Change column
            // follows whatever Initialize(false) sets.
            db.DataConfigBT1.Initialize(false);
            // Redraw right away instead of waiting up to 2 seconds for the next timer tick.
            view.propertiesControlView1_UpdateRows();
        }

        //
        // When the window is closed - Stop the row updates.
        //
        void view_ControlDisposed(object sender, EventArgs e)
        {
            // The flag is cleared and the timer released, so no later tick reaches timer1_Tick.
            TimerEnabled = false;
            // Clearing TimerEnabled first means that if any tick is still handled, timer1_Tick
            // sees false and skips the view update on a closed control.
            timer1.Dispose();
        }

        //
        // Update the messages indicators every few seconds.
        //
        private void timer1_Tick(
                                    object      sender, 
                                    EventArgs   e)
        {
            // Ticks can only reach here after view_ControlLoaded has attached this handler; the
            // flag stops updates once view_ControlDisposed has run.
            if(TimerEnabled)
            {
                // Re-reads the bound database objects every 2000 ms, so values changed elsewhere,
                // such as by the receiver or other screens, show up in both columns.
                view.propertiesControlView1_UpdateRows();
            }
        }

        //=============================================================
        // Loads up the form controller when the form is loaded.
        //=============================================================
        //
        private void view_ControlLoaded(object sender, EventArgs e)
        {
            // Thisport is compared case-insensitively via ToUpper, so it must be non-null here.
            // For example, "bt1" gives "BT1 - [THIS PORT]", "Bt2" gives "BT1 - [OTHER PORT]", and
            // anything else, such as "COM1", gives plain "BT1".
            if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
                view.labelTitle_Text = "BT1 - [THIS PORT]";
            else
                if (db.DataRxConfig.Thisport.ToUpper() == "BT2")
                    view.labelTitle_Text = "BT1 - [OTHER PORT]";
                else
                    view.labelTitle_Text = "BT1";
            // Columns are set up before rows so each row's items line up with them: label under
            // Parameter, original value under Current, and combo under Change. No row item is
            // added for the fourth column, whose header is a single space.
            AddColumnsToPropertyControl();
            // Rows reflect IsVector, AuthorizedGLONASS and the Eclipse flags as they are at this
            // moment; a later change to those flags does not add or remove rows until the control
            // is loaded again.
            AddRowsToPropertyControl();

            //
            // Bind the property list
            //
            view.propertiesControlView1_Bind();

            // 2000 ms, so the grid refreshes every 2 seconds.
            timer1.Interval = 2000;
            // Starts the timer; the ticks only do work once TimerEnabled is set and the handler is
            // attached on the next lines.
            timer1.Enabled = true;
            // Must be true for timer1_Tick to update the view; view_ControlDisposed sets it back
            // to false.
            TimerEnabled = true;
            // The Tick handler is attached on each ControlLoaded, and this is the only place it is
            // attached.
            timer1.Tick += new EventHandler(timer1_Tick);
        }


        #endregion

        #region Private Methods
        /// <summary>
        /// Defines the four grid columns in display order: Parameter, Current, Change, and an
        /// unnamed last column.
        /// </summary>
        void AddColumnsToPropertyControl()
        {
            // Cleared first so that calling this again replaces the columns instead of appending a
            // second set.
            view.propertiesControlView1_Columns.Clear();
            // The first column uses a different Add overload from the others, with an extra empty
            // string and no alignment argument; the other three are right-, right- and
            // center-aligned.
            view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
            view.propertiesControlView1_Columns.Add("ValueColumn", "Current", -2, HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("OptionsColumn", "Change", -2, HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, HorizontalAlignment.Center);
        }

        //=============================================================
        // Adds the message rows to the property grid.
        //=============================================================
        void AddRowsToPropertyControl()
        {
            // Cleared first so that a rebuild replaces the rows instead of duplicating them.
            view.propertiesControlView1_Rows.Clear();

            // Every row follows the same pattern: a key, a display label, a read-only item bound
            // to OriginalConfigBT1, then a combo bound to DataConfigBT1. Both items name the same
            // property as a string, so renaming a config property means changing the string in
            // both places.
            CustomControls.CustomRow rowGGA = new CustomControls.CustomRow("GGA");
            rowGGA.Items.Add("$GPGGA");
            // Bound to the original configuration, so the Current column shows the rate before any
            // edits on this screen.
            rowGGA.Items.Add(db.OriginalConfigBT1, "sGGARate", EditMode.ReadOnly, true);
            // The ten rate choices run from slowest to fastest: Off, three multi-second intervals,
            // then 1 to 20 Hz. The combo writes the chosen entry into DataConfigBT1's sGGARate.
            rowGGA.Items.Add(db.DataConfigBT1, "sGGARate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowGLL = new CustomControls.CustomRow("GLL");
            rowGLL.Items.Add("$GPGLL");
            rowGLL.Items.Add(db.OriginalConfigBT1, "sGLLRate", EditMode.ReadOnly, true);
            rowGLL.Items.Add(db.DataConfigBT1, "sGLLRate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowGNS = new CustomControls.CustomRow("GNS");
            rowGNS.Items.Add("$GPGNS");
            rowGNS.Items.Add(db.OriginalConfigBT1, "sGNSRate", EditMode.ReadOnly, true);
            rowGNS.Items.Add(db.DataConfigBT1, "sGNSRate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowGRS = new CustomControls.CustomRow("GRS");
            rowGRS.Items.Add("$GPGRS");
            rowGRS.Items.Add(db.OriginalConfigBT1, "sGRSRate", EditMode.ReadOnly, true);
            rowGRS.Items.Add(db.DataConfigBT1, "sGRSRate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowGSA = new CustomControls.CustomRow("GSA");
            rowGSA.Items.Add("$GPGSA");
            rowGSA.Items.Add(db.OriginalConfigBT1, "sGSARate", EditMode.ReadOnly, true);
            rowGSA.Items.Add(db.DataConfigBT1, "sGSARate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowGST = new CustomControls.CustomRow("GST");
            rowGST.Items.Add("$GPGST");
            rowGST.Items.Add(db.OriginalConfigBT1, "sGSTRate", EditMode.ReadOnly, true);
            rowGST.Items.Add(db.DataConfigBT1, "sGSTRate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowGSV = new CustomControls.CustomRow("GSV");
            rowGSV.Items.Add("$GPGSV");
            rowGSV.Items.Add(db.OriginalConfigBT1, "sGSVRate", EditMode.ReadOnly, true);
            rowGSV.Items.Add(db.DataConfigBT1, "sGSVRate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowRMC = new CustomControls.CustomRow("RMC");
            rowRMC.Items.Add("$GPRMC");
            rowRMC.Items.Add(db.OriginalConfigBT1, "sRMCRate", EditMode.ReadOnly, true);
            rowRMC.Items.Add(db.DataConfigBT1, "sRMCRate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowRRE = new CustomControls.CustomRow("RRE");
            rowRRE.Items.Add("$GPRRE");
            rowRRE.Items.Add(db.OriginalConfigBT1, "sRRERate", EditMode.ReadOnly, true);
            rowRRE.Items.Add(db.DataConfigBT1, "sRRERate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowVTG = new CustomControls.CustomRow("VTG");
            rowVTG.Items.Add("$GPVTG");
            rowVTG.Items.Add(db.OriginalConfigBT1, "sVTGRate", EditMode.ReadOnly, true);
            rowVTG.Items.Add(db.DataConfigBT1, "sVTGRate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            
            CustomControls.CustomRow rowZDA = new CustomControls.CustomRow("ZDA");
            rowZDA.Items.Add("$GPZDA");
            rowZDA.Items.Add(db.OriginalConfigBT1, "sZDARate", EditMode.ReadOnly, true);
            rowZDA.Items.Add(db.DataConfigBT1, "sZDARate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            //
            // Vector Only Sentences
            //
            CustomControls.CustomRow rowHDT = new CustomControls.CustomRow("HDT");
            // The rows under this heading are always built, but they are added to the grid only
            // when db.IsVector is true.
            rowHDT.Items.Add("$GPHDT");
            rowHDT.Items.Add(db.OriginalConfigBT1, "sHDTRate", EditMode.ReadOnly, true);
            rowHDT.Items.Add(db.DataConfigBT1, "sHDTRate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowHDM = new CustomControls.CustomRow("HDM");
            rowHDM.Items.Add("$GPHDM");
            rowHDM.Items.Add(db.OriginalConfigBT1, "sHDMRate", EditMode.ReadOnly, true);
            rowHDM.Items.Add(db.DataConfigBT1, "sHDMRate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowHEV = new CustomControls.CustomRow("HEV");
            rowHEV.Items.Add("$GPHEV");
            rowHEV.Items.Add(db.OriginalConfigBT1, "sHEVRate", EditMode.ReadOnly, true);
            rowHEV.Items.Add(db.DataConfigBT1, "sHEVRate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowROT = new CustomControls.CustomRow("ROT");
            rowROT.Items.Add("$GPROT");
            rowROT.Items.Add(db.OriginalConfigBT1, "sROTRate", EditMode.ReadOnly, true);
            rowROT.Items.Add(db.DataConfigBT1, "sROTRate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowHPR = new CustomControls.CustomRow("HPR");
            // This label uses a "$PSAT," prefix rather than the "$GP" prefix of the rows above,
            // while its key and property still follow the HPR naming.
            rowHPR.Items.Add("$PSAT,HPR");
            rowHPR.Items.Add(db.OriginalConfigBT1, "sHPRRate", EditMode.ReadOnly, true);
            rowHPR.Items.Add(db.DataConfigBT1, "sHPRRate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            //
            // GLONASS SENTENCES
            //
            CustomControls.CustomRow rowGLGSV = new CustomControls.CustomRow("GLGSV");
            // Although it sits under the GLONASS heading, this row is added unconditionally; only
            // GNGNS, GNGSA and Bin65/66/69 are gated on AuthorizedGLONASS.
            rowGLGSV.Items.Add("$GLGSV");
            rowGLGSV.Items.Add(db.OriginalConfigBT1, "sGLGSVRate", EditMode.ReadOnly, true);
            rowGLGSV.Items.Add(db.DataConfigBT1, "sGLGSVRate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowGNGNS = new CustomControls.CustomRow("GNGNS");
            rowGNGNS.Items.Add("$GNGNS");
            rowGNGNS.Items.Add(db.OriginalConfigBT1, "sGNGNSRate", EditMode.ReadOnly, true);
            rowGNGNS.Items.Add(db.DataConfigBT1, "sGNGNSRate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowGNGSA = new CustomControls.CustomRow("GNGSA");
            rowGNGSA.Items.Add("$GNGSA");
            rowGNGSA.Items.Add(db.OriginalConfigBT1, "sGNGSARate", EditMode.ReadOnly, true);
            rowGNGSA.Items.Add(db.DataConfigBT1, "sGNGSARate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            // Binary message rows use "$Bin" plus the message number as their label and the same
            // ten-choice rate list as the text sentences.
            CustomControls.CustomRow rowBin1 = new CustomControls.CustomRow("Bin1");
            rowBin1.Items.Add("$Bin1");
            rowBin1.Items.Add(db.OriginalConfigBT1, "sBin1Rate", EditMode.ReadOnly, true);
            rowBin1.Items.Add(db.DataConfigBT1, "sBin1Rate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowBin2 = new CustomControls.CustomRow("Bin2");
            rowBin2.Items.Add("$Bin2");
            rowBin2.Items.Add(db.OriginalConfigBT1, "sBin2Rate", EditMode.ReadOnly, true);
            rowBin2.Items.Add(db.DataConfigBT1, "sBin2Rate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            // Bin65, Bin66 and Bin69 are shown only with AuthorizedGLONASS, as decided when the
            // rows are added below.
            CustomControls.CustomRow rowBin65 = new CustomControls.CustomRow("Bin65");
            rowBin65.Items.Add("$Bin65");
            rowBin65.Items.Add(db.OriginalConfigBT1, "sBin65Rate", EditMode.ReadOnly, true);
            rowBin65.Items.Add(db.DataConfigBT1, "sBin65Rate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowBin66 = new CustomControls.CustomRow("Bin66");
            rowBin66.Items.Add("$Bin66");
            rowBin66.Items.Add(db.OriginalConfigBT1, "sBin66Rate", EditMode.ReadOnly, true);
            rowBin66.Items.Add(db.DataConfigBT1, "sBin66Rate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowBin69 = new CustomControls.CustomRow("Bin69");
            rowBin69.Items.Add("$Bin69");
            rowBin69.Items.Add(db.OriginalConfigBT1, "sBin69Rate", EditMode.ReadOnly, true);
            rowBin69.Items.Add(db.DataConfigBT1, "sBin69Rate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            // Shown only when db.Eclipse or db.Eclipse2 is true.
            CustomControls.CustomRow rowBin76 = new CustomControls.CustomRow("Bin76");
            rowBin76.Items.Add("$Bin76");
            rowBin76.Items.Add(db.OriginalConfigBT1, "sBin76Rate", EditMode.ReadOnly, true);
            rowBin76.Items.Add(db.DataConfigBT1, "sBin76Rate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowBin80 = new CustomControls.CustomRow("Bin80");
            rowBin80.Items.Add("$Bin80");
            rowBin80.Items.Add(db.OriginalConfigBT1, "sBin80Rate", EditMode.ReadOnly, true);
            rowBin80.Items.Add(db.DataConfigBT1, "sBin80Rate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowBin89 = new CustomControls.CustomRow("Bin89");
            rowBin89.Items.Add("$Bin89");
            rowBin89.Items.Add(db.OriginalConfigBT1, "sBin89Rate", EditMode.ReadOnly, true);
            rowBin89.Items.Add(db.DataConfigBT1, "sBin89Rate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowBin93 = new CustomControls.CustomRow("Bin93");
            rowBin93.Items.Add("$Bin93");
            rowBin93.Items.Add(db.OriginalConfigBT1, "sBin93Rate", EditMode.ReadOnly, true);
            rowBin93.Items.Add(db.DataConfigBT1, "sBin93Rate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowBin94 = new CustomControls.CustomRow("Bin94");
            rowBin94.Items.Add("$Bin94");
            rowBin94.Items.Add(db.OriginalConfigBT1, "sBin94Rate", EditMode.ReadOnly, true);
            rowBin94.Items.Add(db.DataConfigBT1, "sBin94Rate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowBin95 = new CustomControls.CustomRow("Bin95");
            rowBin95.Items.Add("$Bin95");
            rowBin95.Items.Add(db.OriginalConfigBT1, "sBin95Rate", EditMode.ReadOnly, true);
            rowBin95.Items.Add(db.DataConfigBT1, "sBin95Rate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowBin96 = new CustomControls.CustomRow("Bin96");
            rowBin96.Items.Add("$Bin96");
            rowBin96.Items.Add(db.OriginalConfigBT1, "sBin96Rate", EditMode.ReadOnly, true);
            rowBin96.Items.Add(db.DataConfigBT1, "sBin96Rate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowBin97 = new CustomControls.CustomRow("Bin97");
            rowBin97.Items.Add("$Bin97");
            rowBin97.Items.Add(db.OriginalConfigBT1, "sBin97Rate", EditMode.ReadOnly, true);
            rowBin97.Items.Add(db.DataConfigBT1, "sBin97Rate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowBin98 = new CustomControls.CustomRow("Bin98");
            rowBin98.Items.Add("$Bin98");
            rowBin98.Items.Add(db.OriginalConfigBT1, "sBin98Rate", EditMode.ReadOnly, true);
            rowBin98.Items.Add(db.DataConfigBT1, "sBin98Rate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            
            CustomControls.CustomRow rowBin99 = new CustomControls.CustomRow("Bin99");
            rowBin99.Items.Add("$Bin99");
            rowBin99.Items.Add(db.OriginalConfigBT1, "sBin99Rate", EditMode.ReadOnly, true);
            rowBin99.Items.Add(db.DataConfigBT1, "sBin99Rate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            
            CustomControls.CustomRow rowBin100 = new CustomControls.CustomRow("Bin100");
            rowBin100.Items.Add("$Bin100");
            rowBin100.Items.Add(db.OriginalConfigBT1, "sBin100Rate", EditMode.ReadOnly, true);
            rowBin100.Items.Add(db.DataConfigBT1, "sBin100Rate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            // From here on, most rows offer just two choices, Off or 1 Hz, instead of the
            // ten-entry list.
            CustomControls.CustomRow rowCMR = new CustomControls.CustomRow("CMR");
            rowCMR.Items.Add("$CMR");
            rowCMR.Items.Add(db.OriginalConfigBT1,"sCMRRate", EditMode.ReadOnly, true);
            rowCMR.Items.Add(db.DataConfigBT1, "sCMRRate", EditMode.Combo,
                new string[] { "Off", "1 Hz" }, true, true);

            CustomControls.CustomRow rowDFX = new CustomControls.CustomRow("DFX");
            rowDFX.Items.Add("$DFX");
            rowDFX.Items.Add(db.OriginalConfigBT1, "sDFXRate", EditMode.ReadOnly, true);
            rowDFX.Items.Add(db.DataConfigBT1, "sDFXRate", EditMode.Combo,
                new string[] { "Off", "1 Hz" }, true, true);

            CustomControls.CustomRow rowROX = new CustomControls.CustomRow("ROX");
            rowROX.Items.Add("$ROX");
            rowROX.Items.Add(db.OriginalConfigBT1, "sROXRate", EditMode.ReadOnly, true);
            rowROX.Items.Add(db.DataConfigBT1, "sROXRate", EditMode.Combo,
                new string[] { "Off", "1 Hz" }, true, true);

            // The row key and label say "RTCM", but the bound property is sRTCM3Rate, matching the
            // variable name rather than the key.
            CustomControls.CustomRow rowRTCM3 = new CustomControls.CustomRow("RTCM");
            rowRTCM3.Items.Add("$RTCM");
            rowRTCM3.Items.Add(db.OriginalConfigBT1, "sRTCM3Rate", EditMode.ReadOnly, true);
            rowRTCM3.Items.Add(db.DataConfigBT1, "sRTCM3Rate", EditMode.Combo,
                new string[] { "Off", "1 Hz" }, true, true);

            CustomControls.CustomRow rowPASHR = new CustomControls.CustomRow("PASHR");
            rowPASHR.Items.Add("$PASHR");
            rowPASHR.Items.Add(db.OriginalConfigBT1, "sPASHRRate", EditMode.ReadOnly, true);
            rowPASHR.Items.Add(db.DataConfigBT1, "sPASHRRate", EditMode.Combo,
                new string[] { "Off", "1 Hz" }, true, true);
            
            // Unlike its neighbours, PTSS1 keeps the full ten-entry rate list.
            CustomControls.CustomRow rowPTSS1 = new CustomControls.CustomRow("PTSS1");
            rowPTSS1.Items.Add("$PTSS1");
            rowPTSS1.Items.Add(db.OriginalConfigBT1, "sPTSS1Rate", EditMode.ReadOnly, true);
            rowPTSS1.Items.Add(db.DataConfigBT1, "sPTSS1Rate", EditMode.Combo,
                new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            // Like CMR, DFX, ROX, RTCM and PASHR, this row offers only Off or 1 Hz.
            CustomControls.CustomRow rowRD1 = new CustomControls.CustomRow("RD1");
            rowRD1.Items.Add("$RD1");
            rowRD1.Items.Add(db.OriginalConfigBT1, "sRD1Rate", EditMode.ReadOnly, true);
            rowRD1.Items.Add(db.DataConfigBT1, "sRD1Rate", EditMode.Combo,
                new string[] { "Off", "1 Hz" }, true, true);
            
            // The order of these Add calls sets the display order, which is not always the order
            // the rows were built in. For example, the vector rows appear as ROT, HPR, HEV, HDT,
            // HDM.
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
            // With every capability flag false, 31 rows are shown: 11 sentences here, GLGSV, Bin1,
            // Bin2, Bin80 to Bin100, and the seven CMR to RD1 rows.
            view.propertiesControlView1_Rows.Add(rowZDA);
            // A vector receiver adds five heading-related rows; without it they are built but
            // never added, so they cannot be edited here.
            if(db.IsVector)
            {
                view.propertiesControlView1_Rows.Add(rowROT);
                view.propertiesControlView1_Rows.Add(rowHPR);
                view.propertiesControlView1_Rows.Add(rowHEV);
                view.propertiesControlView1_Rows.Add(rowHDT);
                view.propertiesControlView1_Rows.Add(rowHDM);
            }
            // Added before the GLONASS check, so this row is always shown.
            view.propertiesControlView1_Rows.Add(rowGLGSV);
            // AuthorizedGLONASS adds two rows here and three more in the binary block below, five
            // rows in total.
            if(db.AuthorizedGLONASS)
            {
                view.propertiesControlView1_Rows.Add(rowGNGNS);
                view.propertiesControlView1_Rows.Add(rowGNGSA);
            }
            view.propertiesControlView1_Rows.Add(rowBin1);
            view.propertiesControlView1_Rows.Add(rowBin2);
            // Second check of the same flag, so that Bin65, Bin66 and Bin69 appear in numeric
            // order between Bin2 and Bin80.
            if (db.AuthorizedGLONASS)
            {
                view.propertiesControlView1_Rows.Add(rowBin65);
                view.propertiesControlView1_Rows.Add(rowBin66);
                view.propertiesControlView1_Rows.Add(rowBin69);
            }
            // Either Eclipse flag adds the one Bin76 row. With IsVector, AuthorizedGLONASS and an
            // Eclipse flag all true, the grid holds all 42 rows: 31 + 5 + 5 + 1.
            if (db.Eclipse || db.Eclipse2)
            {
                view.propertiesControlView1_Rows.Add(rowBin76);
            }
            // Bin80 through RD1 are added unconditionally, in the order listed.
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
            view.propertiesControlView1_Rows.Add(rowRTCM3);
            view.propertiesControlView1_Rows.Add(rowPASHR);
            view.propertiesControlView1_Rows.Add(rowPTSS1);
            // RD1 is the last row whatever the flags, because every conditional block comes before
            // this point.
            view.propertiesControlView1_Rows.Add(rowRD1);
        }
        #endregion
    }
}
