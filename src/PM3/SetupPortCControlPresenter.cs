/*
 * Drives a settings grid for port C. Once the view reports it has loaded, the presenter sets the
 * title, builds four columns and a set of rows, binds the grid, and starts a two-second timer that
 * keeps asking the view to update its rows. Each row pairs a read-only cell bound to a named
 * property of db.OriginalConfigPortC with a drop-down cell bound to the same property of
 * db.DataConfigPortC, so the original value sits beside the editable one. Which rows appear
 * depends on IsVector, AuthorizedGLONASS, Eclipse and Eclipse2, read from the database during
 * load. The all-off button calls Initialize(false) on the editable config and redraws, and
 * disposal drops the flag and releases the timer.
 */
using System;
using System.Windows.Forms;
using CustomControls;

namespace PM3
{
    /// <summary>
    /// Holds no grid data of its own. Every cell reads and writes properties on the database's two
    /// port C config objects, and the view owns the column and row collections that the presenter
    /// fills.
    /// </summary>
    public class SetupPortCControlPresenter
    {
        /// <summary>
        /// Set once in the constructor and used by every handler below. The view's event delegates
        /// in turn hold references back to this presenter.
        /// </summary>
        private ISetupPortCControlView view;
        /// <summary>
        /// Taken from GPSDatabase.Instance when the presenter is constructed. The config objects,
        /// the Thisport strings and the feature flags read below all come from this one object.
        /// </summary>
        private CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;

        /// <summary>
        /// Created together with the presenter but not started until view_ControlLoaded runs;
        /// view_ControlDisposed releases it.
        /// </summary>
        private Timer timer1 = new Timer();
        /// <summary>
        /// False from construction until view_ControlLoaded has finished its setup, and false again
        /// after disposal. timer1_Tick checks it before touching the view.
        /// </summary>
        private bool TimerEnabled = false;

        /// <summary>
        /// Only subscribes to the three view events. No columns, rows or timer activity exist until
        /// the view raises ControlLoaded.
        /// </summary>
        public SetupPortCControlPresenter(ISetupPortCControlView View)
        {
            view = View;
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
            view.buttonAllOffClick += new EventHandler(view_buttonAllOffClick);
        }

        /// <summary>
        /// Calls Initialize(false) on the editable port C config only; OriginalConfigPortC is not
        /// touched here. The rows are then redrawn at once instead of waiting for the next timer
        /// tick.
        /// </summary>
        void view_buttonAllOffClick(object sender, EventArgs e)
        {
            db.DataConfigPortC.Initialize(false);
            // Without this call the grid would show the old choices until the next tick, up to two
            // seconds later. If the control has not loaded yet, no tick would ever come.
            view.propertiesControlView1_UpdateRows();
        }

        /// <summary>
        /// Only the refresh timer is shut down here. Rows, columns and the view's event
        /// subscriptions are left as they are.
        /// </summary>
        private void view_ControlDisposed(object sender, EventArgs e)
        {
            // Cleared before the timer is released, so the guard in timer1_Tick already reads
            // false when the disposal happens.
            TimerEnabled = false;
            timer1.Dispose();
        }

        /// <summary>
        /// Only asks the view to update the rows it already has and never calls
        /// AddRowsToPropertyControl. A change to IsVector, AuthorizedGLONASS or the Eclipse flags
        /// after load therefore neither adds nor removes rows while the grid is open.
        /// </summary>
        void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is released on disposal, and this flag makes a late tick do nothing, so
            // rows of a disposed view are never redrawn.
            if (TimerEnabled)
            {
                view.propertiesControlView1_UpdateRows();
            }
        }


        /// <summary>
        /// Runs its setup in a fixed order: title, columns, rows, bind, then timer. Columns and
        /// rows must be in place before propertiesControlView1_Bind, and the timer starts last, so
        /// no tick can reach a grid that has not been bound.
        /// </summary>
        void view_ControlLoaded(object sender, EventArgs e)
        {
            // ToUpper makes the match ignore case, so "PortC" or "portc" also count as port C.
            // Thisport must not be null, because ToUpper on a null reference throws
            // NullReferenceException.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC")          
            {
                view.labelTitle_Text = "Port C - [THIS PORT]";
            }
            else
            {
                view.labelTitle_Text = "Port C";
            }


            // Reads OriginalRxConfig's Thisport with the same case-insensitive match and the same
            // non-null requirement. A match gives the "[THIS PORT]" tag and anything else gives
            // "[PORT C]".
            if (db.OriginalRxConfig.Thisport.ToUpper() == "PORTC")
            {
                view.labelTitle_Text = "USB - [THIS PORT]";
            }
            else
            {
                view.labelTitle_Text = "USB - [PORT C]";
            }



            // Columns go in before rows because each row supplies its cells in column order:
            // label, original value, editable value.
            AddColumnsToPropertyControl();
            AddRowsToPropertyControl();
            view.propertiesControlView1_Bind();

            // An interval of 2000 ms gives one row update every two seconds.
            timer1.Interval = 2000;
            timer1.Enabled = true;
            TimerEnabled = true;
            // The handler is attached after Enabled is set. With a Windows Forms timer, Tick is
            // raised through the UI thread's message loop and no sooner than one interval later,
            // so it cannot fire before this line finishes on that thread.
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        /// <summary>
        /// Clears the columns first, so a repeated load does not add a second set of four. The rows
        /// built below each add three items, so the fourth column, LastColumn, gets no item from
        /// any row.
        /// </summary>
        private void AddColumnsToPropertyControl()
        {
            view.propertiesControlView1_Columns.Clear();
            // This call passes an extra empty string and no alignment, so it uses a different Add
            // overload from the three calls that follow.
            view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter","", -2);
            view.propertiesControlView1_Columns.Add("ValueColumn", "Current", -2, HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("OptionsColumn", "Change", -2, HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, HorizontalAlignment.Center);
        }
     
        /// <summary>
        /// Builds every row on each call, then adds only the rows the database flags allow; a row
        /// that is built but not added is simply dropped. Clearing first keeps a repeated load from
        /// doubling the rows.
        /// </summary>
        private void AddRowsToPropertyControl()
        {
            view.propertiesControlView1_Rows.Clear();

            // Each row takes three items: the label text, a read-only cell bound to
            // OriginalConfigPortC, and a drop-down cell bound to DataConfigPortC. Both cells name
            // the property as a plain string, so a misspelled or renamed property is not caught by
            // the compiler.
            CustomControls.CustomRow rowBaudRate = new CustomControls.CustomRow("BaudRate");
            rowBaudRate.Items.Add("Baud Rate");
            rowBaudRate.Items.Add(db.OriginalConfigPortC, "sBaudRate", CustomControls.EditMode.ReadOnly);
            // The baud-rate drop-down offers six values as strings, from 4800 to 115200. sBaudRate
            // is named identically on both config objects, as every row here names one property
            // for both.
            rowBaudRate.Items.Add(db.DataConfigPortC, "sBaudRate", CustomControls.EditMode.DropDownList, new string[] { "4800", "9600", "19200", "38400", "57600", "115200"});

            // The row name passed to CustomRow and the label shown in the Parameter column differ.
            // Here the name is "GGA" and the label is "$GPGGA", and the rows below follow the same
            // split.
            CustomControls.CustomRow rowGGA = new CustomControls.CustomRow("GGA");
            rowGGA.Items.Add("$GPGGA");
            rowGGA.Items.Add(db.OriginalConfigPortC, "sGGARate", CustomControls.EditMode.ReadOnly);
            // Most message rows share this ten-item list, running from "Off" through "10 sec", "5
            // sec" and "2 sec" up to "20 Hz". The list is written out again in each row, so
            // changing the choices means editing every copy.
            rowGGA.Items.Add(db.DataConfigPortC, "sGGARate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowGLL = new CustomControls.CustomRow("GLL");
            rowGLL.Items.Add("$GPGLL");
            rowGLL.Items.Add(db.OriginalConfigPortC, "sGLLRate", CustomControls.EditMode.ReadOnly);
            rowGLL.Items.Add(db.DataConfigPortC, "sGLLRate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowGNS = new CustomControls.CustomRow("GNS");
            rowGNS.Items.Add("$GPGNS");
            rowGNS.Items.Add(db.OriginalConfigPortC, "sGNSRate", CustomControls.EditMode.ReadOnly);
            rowGNS.Items.Add(db.DataConfigPortC, "sGNSRate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowGRS = new CustomControls.CustomRow("GRS");
            rowGRS.Items.Add("$GPGRS");
            rowGRS.Items.Add(db.OriginalConfigPortC, "sGRSRate", CustomControls.EditMode.ReadOnly);
            rowGRS.Items.Add(db.DataConfigPortC, "sGRSRate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowGSA = new CustomControls.CustomRow("GSA");
            rowGSA.Items.Add("$GPGSA");
            rowGSA.Items.Add(db.OriginalConfigPortC, "sGSARate", CustomControls.EditMode.ReadOnly);
            rowGSA.Items.Add(db.DataConfigPortC, "sGSARate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowGST = new CustomControls.CustomRow("GST");
            rowGST.Items.Add("$GPGST");
            rowGST.Items.Add(db.OriginalConfigPortC, "sGSTRate", CustomControls.EditMode.ReadOnly);
            rowGST.Items.Add(db.DataConfigPortC, "sGSTRate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowGSV = new CustomControls.CustomRow("GSV");
            rowGSV.Items.Add("$GPGSV");
            rowGSV.Items.Add(db.OriginalConfigPortC, "sGSVRate", CustomControls.EditMode.ReadOnly);
            rowGSV.Items.Add(db.DataConfigPortC, "sGSVRate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowRMC = new CustomControls.CustomRow("RMC");
            rowRMC.Items.Add("$GPRMC");
            rowRMC.Items.Add(db.OriginalConfigPortC, "sRMCRate", CustomControls.EditMode.ReadOnly);
            rowRMC.Items.Add(db.DataConfigPortC, "sRMCRate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowRRE = new CustomControls.CustomRow("RRE");
            rowRRE.Items.Add("$GPRRE");
            rowRRE.Items.Add(db.OriginalConfigPortC, "sRRERate", CustomControls.EditMode.ReadOnly);
            rowRRE.Items.Add(db.DataConfigPortC, "sRRERate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowVTG = new CustomControls.CustomRow("VTG");
            rowVTG.Items.Add("$GPVTG");
            rowVTG.Items.Add(db.OriginalConfigPortC, "sVTGRate", CustomControls.EditMode.ReadOnly);
            rowVTG.Items.Add(db.DataConfigPortC, "sVTGRate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowZDA = new CustomControls.CustomRow("ZDA");
            rowZDA.Items.Add("$GPZDA");
            rowZDA.Items.Add(db.OriginalConfigPortC, "sZDARate", CustomControls.EditMode.ReadOnly);
            rowZDA.Items.Add(db.DataConfigPortC, "sZDARate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            // ROT, HPR, HEV, HDT and HDM are built here in one order but added later in another
            // under IsVector. The grid follows the add order.
            CustomControls.CustomRow rowHDT = new CustomControls.CustomRow("HDT");
            rowHDT.Items.Add("$GPHDT");
            rowHDT.Items.Add(db.OriginalConfigPortC, "sHDTRate", CustomControls.EditMode.ReadOnly);
            rowHDT.Items.Add(db.DataConfigPortC, "sHDTRate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowHDM = new CustomControls.CustomRow("HDM");
            rowHDM.Items.Add("$GPHDM");
            rowHDM.Items.Add(db.OriginalConfigPortC, "sHDMRate", CustomControls.EditMode.ReadOnly);
            rowHDM.Items.Add(db.DataConfigPortC, "sHDMRate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowHEV = new CustomControls.CustomRow("HEV");
            rowHEV.Items.Add("$GPHEV");
            rowHEV.Items.Add(db.OriginalConfigPortC, "sHEVRate", CustomControls.EditMode.ReadOnly);
            rowHEV.Items.Add(db.DataConfigPortC, "sHEVRate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowROT = new CustomControls.CustomRow("ROT");
            rowROT.Items.Add("$GPROT");
            rowROT.Items.Add(db.OriginalConfigPortC, "sROTRate", CustomControls.EditMode.ReadOnly);
            rowROT.Items.Add(db.DataConfigPortC, "sROTRate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowHPR = new CustomControls.CustomRow("HPR");
            // This label is "$PSAT,HPR" rather than the "$GP" prefix used above, while the row
            // name and the property name "sHPRRate" follow the usual pattern.
            rowHPR.Items.Add("$PSAT,HPR");
            rowHPR.Items.Add(db.OriginalConfigPortC, "sHPRRate", CustomControls.EditMode.ReadOnly);
            rowHPR.Items.Add(db.DataConfigPortC, "sHPRRate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            // This row is added unconditionally, even though it is built next to GNGNS and GNGSA,
            // which are added only when AuthorizedGLONASS is true.
            CustomControls.CustomRow rowGLGSV = new CustomControls.CustomRow("GLGSV");
            rowGLGSV.Items.Add("$GLGSV");
            rowGLGSV.Items.Add(db.OriginalConfigPortC, "sGLGSVRate", CustomControls.EditMode.ReadOnly);
            rowGLGSV.Items.Add(db.DataConfigPortC, "sGLGSVRate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowGNGNS = new CustomControls.CustomRow("GNGNS");
            rowGNGNS.Items.Add("$GNGNS");
            rowGNGNS.Items.Add(db.OriginalConfigPortC, "sGNGNSRate", CustomControls.EditMode.ReadOnly);
            rowGNGNS.Items.Add(db.DataConfigPortC, "sGNGNSRate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowGNGSA = new CustomControls.CustomRow("GNGSA");
            rowGNGSA.Items.Add("$GNGSA");
            rowGNGSA.Items.Add(db.OriginalConfigPortC, "sGNGSARate", CustomControls.EditMode.ReadOnly);
            rowGNGSA.Items.Add(db.DataConfigPortC, "sGNGSARate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            // The Bin rows keep the three-item pattern, with labels of "$Bin" followed by the
            // number. Of these, only Bin65, Bin66, Bin69 and Bin76 are added under a condition.
            CustomControls.CustomRow rowBin1 = new CustomControls.CustomRow("Bin1");
            rowBin1.Items.Add("$Bin1");
            rowBin1.Items.Add(db.OriginalConfigPortC, "sBin1Rate", CustomControls.EditMode.ReadOnly);
            rowBin1.Items.Add(db.DataConfigPortC, "sBin1Rate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowBin2 = new CustomControls.CustomRow("Bin2");
            rowBin2.Items.Add("$Bin2");
            rowBin2.Items.Add(db.OriginalConfigPortC, "sBin2Rate", CustomControls.EditMode.ReadOnly);
            rowBin2.Items.Add(db.DataConfigPortC, "sBin2Rate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowBin65 = new CustomControls.CustomRow("Bin65");
            rowBin65.Items.Add("$Bin65");
            rowBin65.Items.Add(db.OriginalConfigPortC, "sBin65Rate", CustomControls.EditMode.ReadOnly);
            rowBin65.Items.Add(db.DataConfigPortC, "sBin65Rate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowBin66 = new CustomControls.CustomRow("Bin66");
            rowBin66.Items.Add("$Bin66");
            rowBin66.Items.Add(db.OriginalConfigPortC, "sBin66Rate", CustomControls.EditMode.ReadOnly);
            rowBin66.Items.Add(db.DataConfigPortC, "sBin66Rate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowBin69 = new CustomControls.CustomRow("Bin69");
            rowBin69.Items.Add("$Bin69");
            rowBin69.Items.Add(db.OriginalConfigPortC, "sBin69Rate", CustomControls.EditMode.ReadOnly);
            rowBin69.Items.Add(db.DataConfigPortC, "sBin69Rate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowBin76 = new CustomControls.CustomRow("Bin76");
            rowBin76.Items.Add("$Bin76");
            rowBin76.Items.Add(db.OriginalConfigPortC, "sBin76Rate", CustomControls.EditMode.ReadOnly);
            rowBin76.Items.Add(db.DataConfigPortC, "sBin76Rate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowBin80 = new CustomControls.CustomRow("Bin80");
            rowBin80.Items.Add("$Bin80");
            rowBin80.Items.Add(db.OriginalConfigPortC, "sBin80Rate", CustomControls.EditMode.ReadOnly);
            rowBin80.Items.Add(db.DataConfigPortC, "sBin80Rate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowBin89 = new CustomControls.CustomRow("Bin89");
            rowBin89.Items.Add("$Bin89");
            rowBin89.Items.Add(db.OriginalConfigPortC, "sBin89Rate", CustomControls.EditMode.ReadOnly);
            rowBin89.Items.Add(db.DataConfigPortC, "sBin89Rate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowBin93 = new CustomControls.CustomRow("Bin93");
            rowBin93.Items.Add("$Bin93");
            rowBin93.Items.Add(db.OriginalConfigPortC, "sBin93Rate", CustomControls.EditMode.ReadOnly);
            rowBin93.Items.Add(db.DataConfigPortC, "sBin93Rate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowBin94 = new CustomControls.CustomRow("Bin94");
            rowBin94.Items.Add("$Bin94");
            rowBin94.Items.Add(db.OriginalConfigPortC, "sBin94Rate", CustomControls.EditMode.ReadOnly);
            rowBin94.Items.Add(db.DataConfigPortC, "sBin94Rate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowBin95 = new CustomControls.CustomRow("Bin95");
            rowBin95.Items.Add("$Bin95");
            rowBin95.Items.Add(db.OriginalConfigPortC, "sBin95Rate", CustomControls.EditMode.ReadOnly);
            rowBin95.Items.Add(db.DataConfigPortC, "sBin95Rate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowBin96 = new CustomControls.CustomRow("Bin96");
            rowBin96.Items.Add("$Bin96");
            rowBin96.Items.Add(db.OriginalConfigPortC, "sBin96Rate", CustomControls.EditMode.ReadOnly);
            rowBin96.Items.Add(db.DataConfigPortC, "sBin96Rate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowBin97 = new CustomControls.CustomRow("Bin97");
            rowBin97.Items.Add("$Bin97");
            rowBin97.Items.Add(db.OriginalConfigPortC, "sBin97Rate", CustomControls.EditMode.ReadOnly);
            rowBin97.Items.Add(db.DataConfigPortC, "sBin97Rate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowBin98 = new CustomControls.CustomRow("Bin98");
            rowBin98.Items.Add("$Bin98");
            rowBin98.Items.Add(db.OriginalConfigPortC, "sBin98Rate", CustomControls.EditMode.ReadOnly);
            rowBin98.Items.Add(db.DataConfigPortC, "sBin98Rate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowBin99 = new CustomControls.CustomRow("Bin99");
            rowBin99.Items.Add("$Bin99");
            rowBin99.Items.Add(db.OriginalConfigPortC, "sBin99Rate", CustomControls.EditMode.ReadOnly);
            rowBin99.Items.Add(db.DataConfigPortC, "sBin99Rate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowBin100 = new CustomControls.CustomRow("Bin100");
            rowBin100.Items.Add("$Bin100");
            rowBin100.Items.Add(db.OriginalConfigPortC, "sBin100Rate", CustomControls.EditMode.ReadOnly);
            rowBin100.Items.Add(db.DataConfigPortC, "sBin100Rate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            // CMR, DFX, ROX, RTCM, PASHR and RD1 offer only "Off" and "1 Hz". PTSS1, built among
            // them, keeps the full ten-item list.
            CustomControls.CustomRow rowCMR = new CustomControls.CustomRow("CMR");
            rowCMR.Items.Add("$CMR");
            rowCMR.Items.Add(db.OriginalConfigPortC, "sCMRRate", CustomControls.EditMode.ReadOnly);
            rowCMR.Items.Add(db.DataConfigPortC, "sCMRRate", CustomControls.EditMode.DropDownList, new string[] { "Off", "1 Hz" });

            CustomControls.CustomRow rowDFX = new CustomControls.CustomRow("DFX");
            rowDFX.Items.Add("$DFX");
            rowDFX.Items.Add(db.OriginalConfigPortC, "sDFXRate", CustomControls.EditMode.ReadOnly);
            rowDFX.Items.Add(db.DataConfigPortC, "sDFXRate", CustomControls.EditMode.DropDownList, new string[] { "Off", "1 Hz" });

            CustomControls.CustomRow rowROX = new CustomControls.CustomRow("ROX");
            rowROX.Items.Add("$ROX");
            rowROX.Items.Add(db.OriginalConfigPortC, "sROXRate", CustomControls.EditMode.ReadOnly);
            rowROX.Items.Add(db.DataConfigPortC, "sROXRate", CustomControls.EditMode.DropDownList, new string[] { "Off", "1 Hz" });

            CustomControls.CustomRow rowRTCM = new CustomControls.CustomRow("RTCM");
            rowRTCM.Items.Add("$RTCM");
            // The row is named "RTCM" but binds both cells to "sRTCM3Rate", so a property rename
            // must change both strings in this row and leave the row name alone.
            rowRTCM.Items.Add(db.OriginalConfigPortC, "sRTCM3Rate", CustomControls.EditMode.ReadOnly);
            rowRTCM.Items.Add(db.DataConfigPortC, "sRTCM3Rate", CustomControls.EditMode.DropDownList, new string[] { "Off", "1 Hz" });

            CustomControls.CustomRow rowPASHR = new CustomControls.CustomRow("PASHR");
            rowPASHR.Items.Add("$PASHR");
            rowPASHR.Items.Add(db.OriginalConfigPortC, "sPASHRRate", CustomControls.EditMode.ReadOnly);
            rowPASHR.Items.Add(db.DataConfigPortC, "sPASHRRate", CustomControls.EditMode.DropDownList, new string[] { "Off", "1 Hz" });

            CustomControls.CustomRow rowPTSS1 = new CustomControls.CustomRow("PTSS1");
            rowPTSS1.Items.Add("$PTSS1");
            rowPTSS1.Items.Add(db.OriginalConfigPortC, "sPTSS1Rate", CustomControls.EditMode.ReadOnly);
            rowPTSS1.Items.Add(db.DataConfigPortC, "sPTSS1Rate", CustomControls.EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" });

            CustomControls.CustomRow rowRD1 = new CustomControls.CustomRow("RD1");
            rowRD1.Items.Add("$RD1");
            rowRD1.Items.Add(db.OriginalConfigPortC, "sRD1Rate", CustomControls.EditMode.ReadOnly);
            rowRD1.Items.Add(db.DataConfigPortC, "sRD1Rate", CustomControls.EditMode.DropDownList, new string[] { "Off", "1 Hz" });

            
            
            // Rows appear in the grid in the order they are added here, not in the order they were
            // built. Baud rate always comes first.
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
            // Row count example: with IsVector, AuthorizedGLONASS, Eclipse and Eclipse2 all false,
            // the grid gets 32 rows. IsVector adds five, AuthorizedGLONASS adds five across its
            // two blocks, and either Eclipse flag adds one, so all flags true gives 43.
            if (db.IsVector)
            {
                // Added as ROT, HPR, HEV, HDT, HDM, so ROT directly follows ZDA and HDM directly
                // precedes GLGSV.
                view.propertiesControlView1_Rows.Add(rowROT);
                view.propertiesControlView1_Rows.Add(rowHPR);
                view.propertiesControlView1_Rows.Add(rowHEV);
                view.propertiesControlView1_Rows.Add(rowHDT);
                view.propertiesControlView1_Rows.Add(rowHDM);
            }
            view.propertiesControlView1_Rows.Add(rowGLGSV);

            // AuthorizedGLONASS gates two separate blocks, so that GNGNS and GNGSA sit after GLGSV
            // while Bin65, Bin66 and Bin69 sit after Bin2.
            if (db.AuthorizedGLONASS)
            {
                view.propertiesControlView1_Rows.Add(rowGNGNS);
                view.propertiesControlView1_Rows.Add(rowGNGSA);
            }
            
            view.propertiesControlView1_Rows.Add(rowBin1);
            view.propertiesControlView1_Rows.Add(rowBin2);
            if (db.AuthorizedGLONASS)
            {
                view.propertiesControlView1_Rows.Add(rowBin65);
                view.propertiesControlView1_Rows.Add(rowBin66);
                view.propertiesControlView1_Rows.Add(rowBin69);
            }
            // Either flag is enough. When it holds, Bin76 sits just before Bin80, after Bin69 or,
            // without GLONASS rows, after Bin2.
            if (db.Eclipse || db.Eclipse2)
            {
                view.propertiesControlView1_Rows.Add(rowBin76);
            }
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
            // The last seven rows are added on every load, and RD1 always ends the grid.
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
