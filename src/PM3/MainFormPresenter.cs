/*
 * Drives the main window of a serial-connected receiver tool. It subscribes to the view's events
 * and opens a modal connection dialog when the view loads. Once that dialog reports a connection,
 * it builds a set of tab pages chosen by feature flags on the shared GPSDatabase singleton. Tabs
 * are tracked by integer control type in LoadedControls, which is kept sorted so that each entry's
 * index equals the position of its page in the view's tab control; every add and remove goes
 * through that shared index. A one-second UI timer checks how long ago data arrived, then either
 * requests messages again or raises a timeout dialog, and it offers to rebuild the tabs when the
 * differential type changes. Close requests are turned into a save-settings prompt until the
 * connection dialog returns ExitApplication.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCode;
using System.IO;
using System.Reflection;

namespace PM3
{
    /// <summary>
    /// Holds no UI of its own: it reacts to IMainFormView events and keeps LoadedControls and the
    /// view's tab pages in step. CancelMainFormClose starts true, so every close request from the
    /// view becomes a save-settings prompt. Only ShowConnectionControl sets it to false, when its
    /// dialog returns ExitApplication.
    /// </summary>
    public class MainFormPresenter
    {
        // Handler to the View
        private IMainFormView view;

        // the connection used by the SerialProcessor,...
        // created by ConntectionControlView
        private SerialConnection mySerialConnection = null;

        // Singleton, same as SerialProcessorEvents
        private GPSDatabase db = GPSDatabase.Instance;

        // Timer 
        private Timer timer1 = new Timer();

        #region "Controls"
        /// <summary>
        /// A new dialog is created on each ShowConnectionControl call. Its load events are handled
        /// while it is still open, and the handlers read SerialConnection from this field, so the
        /// field must be assigned before ShowDialog.
        /// </summary>
        private ConnectionControlView ConnectionFrmControl;
        /// <summary>
        /// Shared by both save paths, the menu item and the close prompt. Its ResetControls event
        /// reloads the tabs for the current mode.
        /// </summary>
        private SaveSettingsControlView SaveSettingsFrmControl;

        // User control instances used by the tabpages and their init method.
        private List<int> LoadedControls = new List<int>();
        /// <summary>
        /// Supplies one integer id per tab kind. The same ids are the keys stored in LoadedControls
        /// and the sort keys that decide where each tab sits in the tab control.
        /// </summary>
        private ControlTypes controlTypes = new ControlTypes();

        /// <summary>
        /// Each field holds the most recently created control of its kind. Closing a tab disposes
        /// its page, and the next Show call for that kind replaces the field with a new control.
        /// </summary>
        private AboutControlView AboutTabControl;
        private BaseControlView BaseTabControl;
        private BeaconStatusControlView BeaconStatusTabControl;
        private BeaconTuneControlView BeaconTuneTabControl;
        private EDiffSetupControlView EDiffSetupTabControl;
        private HeadingSetupControlView HeadingSetupTabControl;
        private HeadingStatusControlView HeadingStatusTabControl;
        private LBandStatusControlView LBandStatusTabControl;
        private LBandSubscriptionControlView LBandSubscriptionTabControl;
        private LBandTuneControlView LBandTuneTabControl;
        private LinkPortsControlView LinkPortsTabControl;
        private LogMessagesControlView LogMessagesTabControl;
        private PlotControlView PlotTabControl;
        private PositionControlView PositionTabControl;
        private PrecisionControlView PrecisionTabControl;
        private ReceiverConfigControlView ReceiverConfigTabControl;
        private RTKControlView RTKTabControl;
        private S320AboutControlView S320AboutTabControl;
        private S320UIControlView S320UITabControl;
        private SatellitesControlView SatellitesTabControl;
        private SBASControlView SBASTabControl;
        private SetupPortAControlView SetupPortATabControl;
        private SetupPortBControlView SetupPortBTabControl;
        private SetupPortBT1ControlView SetupPortBT1TabControl;
        private SetupPortBT2ControlView SetupPortBT2TabControl;
        private SetupPortCControlView SetupPortCTabControl;
        private SetupPortUControlView SetupPortUTabControl;
        private TerminalControlView TerminalTabControl;
        private PM3.Controls.NtripClientControl NtripTabControl; 
        private PM3.Controls.miniVTestControl miniVTestTabControl;

        // tab pages - they appear sorted by their control type.
        private TabPage AboutTabPage;
        /// <summary>
        /// Each page is created by its Show method around a single control docked to fill it. The
        /// page Text is copied from the control's Name, so the control's Name is the caption the
        /// user sees.
        /// </summary>
        private TabPage BaseTabPage;
        private TabPage BeaconStatusTabPage;
        private TabPage BeaconTuneTabPage;
        private TabPage EDiffSetupTabPage;
        private TabPage HeadingSetupTabPage;
        private TabPage HeadingStatusTabPage;
        private TabPage LBandStatusTabPage;
        private TabPage LBandSubscriptionTabPage;
        private TabPage LBandTuneTabPage;
        private TabPage LinkPortsTabPage;
        private TabPage LogMessagesTabPage;
        private TabPage PlotTabPage;
        private TabPage PositionTabPage;
        private TabPage PrecisionTabPage;
        private TabPage ReceiverConfigTabPage;
        private TabPage RTKTabPage;
        private TabPage S320AboutTabPage;
        private TabPage S320UITabPage;
        private TabPage SatellitesTabPage;
        private TabPage SBASTabPage;
        private TabPage SetupPortATabPage;
        private TabPage SetupPortBTabPage;
        private TabPage SetupPortBT1TabPage;
        private TabPage SetupPortBT2TabPage;
        private TabPage SetupPortCTabPage;
        private TabPage SetupPortUTabPage;
        private TabPage TerminalTabPage;
        private TabPage NtripTabPage; 
        private TabPage miniVTestTabPage;
        #endregion

        // form cancel in order to do a proper disconnection, save settings, stop loggin, ...
        private bool CancelMainFormClose = true;
        /// <summary>
        /// Counts consecutive ticks on which DataRxConfig.DiffTypeChanged was set. Any tick where
        /// the flag is clear resets it to 0. Example: with the flag set on every tick, ticks 1 to
        /// 10 raise the count from 0 to 10 and tick 11 shows the prompt, roughly 11 s after the
        /// change.
        /// </summary>
        private int DiffChangedCount = 0;
        /// <summary>
        /// Counts only ticks where the data check applies (not demo mode, full mode, connection
        /// present). When it reaches 4, the stale-data check runs and the count drops to 0 before
        /// the increment. So the first check falls on the fifth such tick and later checks on every
        /// fourth.
        /// </summary>
        private int countTimer = 0;

        /// <summary>
        /// Only wires events and starts the timer. No connection exists yet, so mySerialConnection
        /// stays null until the connection dialog, opened from MainFormLoad, raises one of its load
        /// events.
        /// </summary>
        public MainFormPresenter(IMainFormView View)
        {
            view = View;

            // register the event handler methods of the View
            view.PictureBoxCloseClick += view_PictureBoxCloseClick;
            // Closing goes through view_MainFormClosing, which can cancel it and show the
            // save-settings dialog instead.
            view.MainFormClosing += view_MainFormClosing;
            // The load handler opens the connection dialog, so no tabs exist until the user
            // connects.
            view.MainFormLoad += view_MainFormLoad;
            view.ExitMenuClick += view_ExitMenuClick;
            view.LoadProfileMenuClick += view_LoadProfileMenuClick;
            view.LoadAllControlsMenuClick += view_LoadAllControlsMenuClick;
            view.menuItemSaveSettingsClick += view_menuItemSaveSettingsClick;

            // this timer checks every second if data is still received and
            // if the diff type has changed, in which case the controls can be reloaded
            timer1.Enabled = true;
            // System.Windows.Forms.Timer raises Tick on the UI thread, so timer1_Tick can show
            // modal dialogs and change tab pages directly. The 1000 ms interval makes one tick
            // about one second, which is the unit behind the 3 s, 15 s and tick-count thresholds
            // in the handler.
            timer1.Interval = 1000;
            timer1.Tick += new System.EventHandler(this.timer1_Tick);
        }

        #region menu control event handlers
        /// <summary>
        /// Loads a configuration file into the receiver through the current connection; the file
        /// choice and result handling are in ShowLoadConfigControl.
        /// </summary>
        void view_LoadProfileMenuClick(object sender, EventArgs e)
        {
            ShowLoadConfigControl();
        }
        /// <summary>
        /// Reruns the load method for the current mode. Tabs that are already loaded are kept
        /// because every Show method skips types present in LoadedControls. So this only restores
        /// tabs the user closed and removes tabs whose flags are now off.
        /// </summary>
        void view_LoadAllControlsMenuClick(object sender, EventArgs e)
        {
            // setup the configuration and mame controls
            if (db.runningInFullPocketMax)
            {
                LoadPocketMaxControls();
            }
            else
            {
                LoadConfigMinControls();
            }
        }

        void view_menuItemSaveSettingsClick(object sender, EventArgs e)
        {
            // IgnoreTimeout keeps timer1_Tick from opening the 15 s timeout dialog while the save
            // talks to the receiver. It is set back to false once the save form is closed.
            mySerialConnection.Stream.IgnoreTimeout = true;
            SaveSettingsFrmControl = new SaveSettingsControlView(mySerialConnection);
            // Lets the save form ask for the tabs to be rebuilt through
            // SaveSettingsFrmControl_ResetControls.
            SaveSettingsFrmControl.ResetControls += new EventHandler(SaveSettingsFrmControl_ResetControls);
            SaveSettingsFrmControl.StartPosition = FormStartPosition.CenterScreen;

            // display without waiting, save the settings and close
            SaveSettingsFrmControl.Show();
            // The form is shown modelessly, so this handler keeps running. The save is triggered
            // as if its button were pressed, and the form is closed, all inside this one menu
            // click.
            SaveSettingsFrmControl.OnButtonSaveClick();
            SaveSettingsFrmControl.Close();
            mySerialConnection.Stream.IgnoreTimeout = false;
        }

        void view_ExitMenuClick(object sender, EventArgs e)
        {
            // Keeping CancelMainFormClose true means view_MainFormClosing intercepts the Close
            // below. The menu item therefore opens the save-settings prompt instead of ending the
            // application.
            CancelMainFormClose = true;
            view.Close();
        }
        #endregion


        // since Minimax and miniV are feature subset, it is easier
        // to remove what is not used instead of showing (adding).
        // For miniV most features have been removed and the remaining
        // are under the MiniMax tab.

        // when the unit is connected to different port, different tabs
        // need to be removed.
        private void RemoveBT_and_PortC(bool bRemovePortC)
        {
            // The index is looked up again with IndexOf before each removal, because RemoveAt
            // shifts later entries left by one. Disposing the page likewise drops it from the tab
            // control and shifts later pages, so both sequences stay the same length. A type that
            // is not loaded returns -1 and is skipped.
            Int32 i = this.LoadedControls.IndexOf(controlTypes.SetupPortBT1ControlView);
            if (i > -1)
            {
                this.LoadedControls.RemoveAt(i);
                view.tabControl1_TabPages[i].Dispose();
            }
            i = this.LoadedControls.IndexOf(controlTypes.SetupPortBT2ControlView);
            if (i > -1)
            {
                this.LoadedControls.RemoveAt(i);
                view.tabControl1_TabPages[i].Dispose();
            }
            // Port C is kept when the caller passes false; the fallback branches of both load
            // methods use this because they show ports A, B and C.
            if (bRemovePortC)
            {
                i = this.LoadedControls.IndexOf(controlTypes.SetupPortCControlView);
                if (i > -1)
                {
                    this.LoadedControls.RemoveAt(i);
                    view.tabControl1_TabPages[i].Dispose();
                }
            }
        }

        private void RemoveS320()
        {
            // Uses the same lookup-then-remove pattern as RemoveBT_and_PortC, applied to the two
            // S320 tabs. If neither is loaded, nothing changes.
            Int32 i = this.LoadedControls.IndexOf(controlTypes.S320AboutControlView);
            if (i > -1)
            {
                this.LoadedControls.RemoveAt(i);
                view.tabControl1_TabPages[i].Dispose();
            }
            i = this.LoadedControls.IndexOf(controlTypes.S320UIControlView);
            if (i > -1)
            {
                this.LoadedControls.RemoveAt(i);
                view.tabControl1_TabPages[i].Dispose();
            }
        }

        // display the controls that appear under the minimax tab
        private void LoadConfigMinControls()
        {
            // Builds the smaller tab set: port tabs, receiver config, heading setup, terminal,
            // link, logging, NTRIP or miniV test, and about. Each feature either has its tab
            // shown, which does nothing if it is already loaded, or has its tab removed. Running
            // this again after a flag change therefore brings the tabs in line without closing the
            // others. The menu is the same one LoadPocketMaxControls sets.
            view.Menu = view.pocketMaxMainMenu;

            // Port Setup
            db.ControlsLoadingStatus = "Loading Port Setup...";

            // The port branches are tried in order: db.S320, then CAN receivers, then a
            // ControlVersion starting with "R" or "V", then every other receiver. Only the first
            // match runs, and each branch decides for itself which port tabs it adds and which it
            // removes.
            if (db.S320)
            {
                ShowSetupPortAControl();    // PortA
                ShowSetupPortBControl();    // PortB
                ShowSetupPortBT1Control();  // PortBT1
                ShowSetupPortBT2Control();  // PortBT2

                ShowS320UIControl();        // UI (S320)
                ShowS320AboutControl();     // About (S320)

                // In the S320 branch only port C is removed; a port U tab loaded earlier is not
                // touched here.
                Int32 i = LoadedControls.IndexOf(controlTypes.SetupPortCControlView); // PortC
                if (i > -1)
                {
                    LoadedControls.RemoveAt(i);
                    view.tabControl1_TabPages[i].Dispose();
                }
            }
            else if (db.bIsCANreceiver)
            {
                // CAN receivers get no port tab from this branch. BT1, BT2, C and both S320 tabs
                // are removed, and any port A, B or U tab already loaded stays.
                RemoveBT_and_PortC(true);   // PortBT1, PortBT2, PortC
                RemoveS320();       // S320 specific controls
            }
            else if (db.ControlVersion.StartsWith("R") || db.ControlVersion.StartsWith("V"))
            {
                // StartsWith is case-sensitive here. Versions beginning "R3" or "VS3" also land in
                // this branch, because they start with "R" and "V".
                ShowSetupPortAControl();    // PortA
                ShowSetupPortBControl();    // PortB

                RemoveBT_and_PortC(true);   // hide PortBT1, PortBT2, PortC

                // Example: ControlVersion "VS310" matches "VS3" and gets port U. "V200" matches
                // only "V", so any port U tab it has is removed in the else branch.
                if (db.ControlVersion.StartsWith("R3") || db.ControlVersion.StartsWith("VS3"))
                {
                    ShowSetupPortUControl();    // PortU - 10HzRTK and R3, VS3 only
                }
                else
                {  // hide the PortU controls
                    Int32 i = this.LoadedControls.IndexOf(controlTypes.SetupPortUControlView);
                    if (i > -1)
                    {
                        LoadedControls.RemoveAt(i);
                        view.tabControl1_TabPages[i].Dispose();
                    }
                }

                RemoveS320();               // S320 specific controls
            }
            else
            {
                // Fallback for any other ControlVersion: ports A, B and C are shown, and only BT1
                // and BT2 are removed, because false is passed.
                ShowSetupPortAControl();    // PortA
                ShowSetupPortBControl();    // PortB
                ShowSetupPortCControl();    // PortC

                RemoveBT_and_PortC(false);   // hide PortBT1, PortBT2
                RemoveS320();               // S320 specific controls
            }


            // Receiver Configuration
            db.ControlsLoadingStatus = "Loading Receiver Setup...";
            // The receiver config tab is added for every receiver family.
            ShowReceiverConfigControl();        // Receiver Config


            // Vector
            if (db.IsVector)
            {
                db.ControlsLoadingStatus = "Loading Vector Controls...";

                ShowHeadingSetupControl();  // Heading
            }
            else
            {
                // With the vector flag off, only the setup tab is removed here. The heading status
                // tab, which only LoadPocketMaxControls adds, is left as it is.
                Int32 i = LoadedControls.IndexOf(controlTypes.HeadingSetupControlView);
                if (i > -1)
                {
                    LoadedControls.RemoveAt(i);
                    view.tabControl1_TabPages[i].Dispose();
                }
            }
            // Terminal
            db.ControlsLoadingStatus = "Loading Terminal...";
            ShowTerminalControl();              // Terminal

            // CAN receivers get no link tab. A link tab loaded earlier is not removed by this
            // check.
            if (!db.bIsCANreceiver)     // CAN receivers only has port A
            {
                // Link
                db.ControlsLoadingStatus = "Loading Link Port...";
                ShowLinkPortsControl();             // LinkPort
            }

            // Logging
            db.ControlsLoadingStatus = "Loading Logging Controls...";
            ShowLogMessagesControl();            // Logging Controls


            // NTRIP Client Control - used to connect to an NTRIP Caster to
            // retrieve realtime corrections for Base or Rover applications
            if (!db.bIsCANreceiver)     // CAN receivers only have Port A
            {
                db.ControlsLoadingStatus = "Loading NTRIP Client Control...";
                // NTRIP is shown for every non-CAN receiver; the miniV test tab needs both a CAN
                // receiver and db.miniV. Neither branch removes the other's tab, so a tab from an
                // earlier load stays until the user closes it.
                ShowNtripControl();
            }
            else if (db.miniV)   // Moved to Minimax tab
            {
                // miniV - CAN test
                db.ControlsLoadingStatus = "Loading miniV Test Control...";
                ShowminiVTestControl();
            }

            // UHF Radio Control
            if (db.VA320)
            {
                db.ControlsLoadingStatus = "Loading UHF Radio Control...";
                ShowuhfRadioControl();
            }

            // About
            db.ControlsLoadingStatus = "Loading About Control...";
            // The about tab is added for every receiver, after all the feature tabs.
            ShowAboutControl();                 // About Control


            // show the first control
            view.tabControl1_SelectedIndex = 0;
            // The empty status string marks the end of loading. The line above undoes the
            // selection moves made by AddTabPage, which selects every tab it inserts, so the first
            // tab in sorted order is the one shown.
            db.ControlsLoadingStatus = "";
        }

        private void ShowLoadConfigControl()
        {
            // Lets the user pick any single existing file, starting in the application's own
            // folder. If the file dialog is cancelled, nothing else happens and only the dialog is
            // disposed.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "All files (*.*)|*.*";

            string codeBase = Assembly.GetExecutingAssembly().GetName().CodeBase;
            ofd.InitialDirectory = Path.GetDirectoryName(codeBase).Replace(@"file:\", "");
            ofd.Multiselect = false;
            ofd.CheckFileExists = true;

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                LoadConfigControlView ctrl = new LoadConfigControlView(mySerialConnection);
                ctrl.StartPosition = FormStartPosition.CenterParent;
                // Start receives the file path before the modal dialog opens; the dialog's result
                // is read only after it closes.
                ctrl.Start(ofd.FileName);
                ctrl.ShowDialog();

                // A Disconnect result sends the user back to the connection dialog, which hides
                // the main view and can rebuild every tab with a new connection.
                if (ctrl.FormDialogResult == FormDialogResult.Disconnect)
                {
                    ShowConnectionControl();
                }
                // Forms shown with ShowDialog are not disposed when they close, so both dialogs
                // are disposed here explicitly.
                ctrl.Dispose();
            }
            ofd.Dispose();
        }

        // This method sets up all the controls appropriate to the PocketMax receiver. 
        private void LoadPocketMaxControls()
        {
            // Builds the full tab set. Position and satellites come first, then the same port and
            // receiver config logic as LoadConfigMinControls. After that come feature tabs each
            // driven by a db flag (L-band, beacon, SBAS, RTK rover, base, EDiff, vector), then
            // terminal, link, precision, plot, logging, NTRIP or miniV test, and about. The
            // on-screen order comes from the sorted control type ids, not from this call order.
            view.Menu = view.pocketMaxMainMenu;

            // Position Control
            db.ControlsLoadingStatus = "Loading Position Control...";
            ShowPositionControl();          // Position Control

            // Satellites Control
            db.ControlsLoadingStatus = "Loading Satellites Control...";
            ShowSatellitesControl();        // Satellites Control

            // Port Setup
            db.ControlsLoadingStatus = "Loading Ports Setup...";

            if (db.S320)
            {
                ShowSetupPortAControl();    // PortA
                ShowSetupPortBControl();    // PortB
                ShowSetupPortBT1Control();  // PortBT1
                ShowSetupPortBT2Control();  // PortBT2

                ShowS320UIControl();        // UI (S320)
                ShowS320AboutControl();     // About (S320)

                Int32 i = LoadedControls.IndexOf(controlTypes.SetupPortCControlView); // PortC
                if (i > -1)
                {
                    LoadedControls.RemoveAt(i);
                    view.tabControl1_TabPages[i].Dispose();
                }
            }
            else if (db.bIsCANreceiver)
            {
                // Same CAN handling as in LoadConfigMinControls: no port tab is added, and any
                // port A, B or U tab already loaded stays.
                RemoveBT_and_PortC(true);   // PortBT1, PortBT2, PortC
                RemoveS320();               // S320 specific controls

            }
            else if (db.ControlVersion.StartsWith("R") || db.ControlVersion.StartsWith("V"))
            {
                ShowSetupPortAControl();    // PortA
                ShowSetupPortBControl();    // PortB
                // S320 tabs are removed before port U is handled here, the reverse of
                // LoadConfigMinControls. The resulting tabs are the same, because their order
                // comes from the sorted ids.
                RemoveBT_and_PortC(true);   // hide PortBT1, PortBT2, PortC
                RemoveS320();               // S320 specific controls

                if (db.ControlVersion.StartsWith("R3") || db.ControlVersion.StartsWith("VS3"))
                {
                    ShowSetupPortUControl();    // PortU - 10HzRTK and R3, VS3 only
                }
                else
                {  // hide the PortU controls
                    Int32 i = LoadedControls.IndexOf(controlTypes.SetupPortUControlView);
                    if (i > -1)
                    {
                        LoadedControls.RemoveAt(i);
                        view.tabControl1_TabPages[i].Dispose();
                    }
                }
            }
            else
            {
                ShowSetupPortAControl();    // PortA
                ShowSetupPortBControl();    // PortB
                ShowSetupPortCControl();    // PortC

                // Passing false keeps port C, which this branch has just shown.
                RemoveBT_and_PortC(false);  // PortBT1 and PortBT2 accpetable here
                RemoveS320();               // S320 Specific Controls

            }


            // Receiver Configuration
            db.ControlsLoadingStatus = "Loading Receiver Setup...";
            ShowReceiverConfigControl();        // Receiver Config


            // Omnistar
            if (db.Omnistar)
            {
                db.ControlsLoadingStatus = "Loading Omnistar Controls...";
                // The three L-band tabs come and go together on one flag; when it is off, the else
                // branch removes each of them with a fresh index lookup.
                ShowLBandStatusControl();           // LBand Status Control
                ShowLBandTuneControl();             // LBand Tune Control
                ShowLBandSubscriptionControl();     // LBand Subscription Control
            }
            else
            {
                Int32 i = LoadedControls.IndexOf(controlTypes.LBandStatusControlView);
                if (i > -1)
                {
                    LoadedControls.RemoveAt(i);
                    view.tabControl1_TabPages[i].Dispose();
                }
                i = LoadedControls.IndexOf(controlTypes.LBandTuneControlView);
                if (i > -1)
                {
                    LoadedControls.RemoveAt(i);
                    view.tabControl1_TabPages[i].Dispose();
                }
                i = LoadedControls.IndexOf(controlTypes.LBandSubscriptionControlView);
                if (i > -1)
                {
                    LoadedControls.RemoveAt(i);
                    view.tabControl1_TabPages[i].Dispose();
                }
            }

            // Beacon
            if (db.Beacon)
            {
                db.ControlsLoadingStatus = "Loading Beacon Controls...";
                // The beacon status and tune tabs share one flag and are shown or removed as a
                // pair.
                ShowBeaconStatusControl();          // Beacon Status Control
                ShowBeaconTuneControl();            // Beacon Tune Control

            }
            else
            {
                Int32 i = LoadedControls.IndexOf(controlTypes.BeaconStatusControlView);
                if (i > -1)
                {
                    LoadedControls.RemoveAt(i);
                    view.tabControl1_TabPages[i].Dispose();
                }
                i = LoadedControls.IndexOf(controlTypes.BeaconTuneControlView);
                if (i > -1)
                {
                    LoadedControls.RemoveAt(i);
                    view.tabControl1_TabPages[i].Dispose();
                }
            }


            // SBAS
            if (db.SBAS)
            {
                db.ControlsLoadingStatus = "Loading SBAS Control...";
                // The SBAS tab is shown or removed on db.SBAS alone.
                ShowSBASControl();
            }
            else
            {
                Int32 i = LoadedControls.IndexOf(controlTypes.SBASControlView);
                if (i > -1)
                {
                    LoadedControls.RemoveAt(i);
                    view.tabControl1_TabPages[i].Dispose();
                }
            }


            // RTK - Rover
            if (db.RTKRover)
            {
                db.ControlsLoadingStatus = "Loading RTK Control...";
                // The RTK tab depends on db.RTKRover, so a receiver that is only a base station
                // gets no RTK tab.
                ShowRTKControl();
            }
            else
            {
                Int32 i = LoadedControls.IndexOf(controlTypes.RTKControlView);
                if (i > -1)
                {
                    LoadedControls.RemoveAt(i);
                    view.tabControl1_TabPages[i].Dispose();
                }
            }


            // Base
            if (db.BaseStation && !db.VA320)
            {
                // The base tab needs db.BaseStation with db.VA320 clear. With VA320 set, any base
                // tab is removed even on a base station.
                db.ControlsLoadingStatus = "Loading Base Station Control...";
                ShowBaseControl();
            }
            else
            {
                Int32 i = LoadedControls.IndexOf(controlTypes.BaseControlView);
                if (i > -1)
                {
                    LoadedControls.RemoveAt(i);
                    view.tabControl1_TabPages[i].Dispose();
                }
            }


            // EDiff
            if (db.EDIFF)
            {
                db.ControlsLoadingStatus = "Loading EDIFF Control...";
                // The EDiff tab follows db.EDIFF; when it is off, any earlier EDiff tab is
                // removed.
                ShowEDiffSetupControl();
            }
            else
            {
                Int32 i = LoadedControls.IndexOf(controlTypes.EDiffSetupControlView);
                if (i > -1)
                {
                    LoadedControls.RemoveAt(i);
                    view.tabControl1_TabPages[i].Dispose();
                }
            }


            // Vector
            if (db.IsVector)
            {
                db.ControlsLoadingStatus = "Loading Vector Controls...";

                // In full mode the vector flag controls both heading tabs, and the else branch
                // removes both.
                ShowHeadingStatusControl(); // Vector Heading Control
                ShowHeadingSetupControl();  // Heading
            }
            else
            {
                Int32 i = LoadedControls.IndexOf(controlTypes.HeadingStatusControlView);
                if (i > -1)
                {
                    LoadedControls.RemoveAt(i);
                    view.tabControl1_TabPages[i].Dispose();
                }

                i = LoadedControls.IndexOf(controlTypes.HeadingSetupControlView);
                if (i > -1)
                {
                    LoadedControls.RemoveAt(i);
                    view.tabControl1_TabPages[i].Dispose();
                }
            }


            // Terminal
            db.ControlsLoadingStatus = "Loading Terminal...";
            // The terminal tab is added in every mode and for every receiver family.
            ShowTerminalControl();              // Terminal

            if (!db.bIsCANreceiver)     // CAN receivers only has port A
            {
                // Link
                db.ControlsLoadingStatus = "Loading Link Ports...";
                ShowLinkPortsControl();             // Link Port 
            }

            // Developer
            // Precision Control
            db.ControlsLoadingStatus = "Loading Precision Control...";
            // Precision and plot are added unconditionally in full mode and never by
            // LoadConfigMinControls.
            ShowPrecisionControl();             // Precision Control


            // Plot Control
            db.ControlsLoadingStatus = "Loading Error Plot Control...";
            ShowPlotControl();                  // Plot Control


            // Messages
            db.ControlsLoadingStatus = "Loading Logging Controls...";
            ShowLogMessagesControl();            // Logging Controls

            // NTRIP Client Control
            if (!db.bIsCANreceiver)     // CAN receivers only have Port A
            {
                db.ControlsLoadingStatus = "Loading NTRIP Client Control...";
                ShowNtripControl();
            }
            else if (db.miniV)   // Moved to Minimax tab
            {
                // miniV - CAN test
                db.ControlsLoadingStatus = "Loading miniV Test Control...";
                ShowminiVTestControl();
            }

            // UHF Radio Control
            if (db.VA320)
            {
                db.ControlsLoadingStatus = "Loading UHF Radio Control...";
                ShowuhfRadioControl();

            }


            // About
            db.ControlsLoadingStatus = "Loading About Control...";
            ShowAboutControl();                 // About Control
            // show the first control
            view.tabControl1_SelectedIndex = 0;
            db.ControlsLoadingStatus = "";
        }

        #region Log messages tab page
        private void ShowLogMessagesControl()
        {
            // Every Show method follows this pattern. If the type is already in LoadedControls, it
            // does nothing. Otherwise it builds the control, docks it in a new page, wires its
            // close button and lets AddTabPage place the page by type. Together with the same
            // check in AddTabPage, this means repeated calls never create a second tab of one
            // type.
            if (!LoadedControls.Contains(controlTypes.LogMessagesControlView))
            {
                LogMessagesTabControl = new LogMessagesControlView(mySerialConnection);
                LogMessagesTabControl.Visible = true;
                LogMessagesTabControl.Location = new System.Drawing.Point(0, 0);
                LogMessagesTabControl.Dock = DockStyle.Fill;
                // The logging tab closes through LoggingControl_Close, which asks for confirmation
                // while db.LoggingData is set; every other tab closes through Control_Close
                // directly.
                LogMessagesTabControl.buttonCloseClick += new EventHandler(LoggingControl_Close);

                // Name doubles as the tab caption; it is copied into the page Text below.
                LogMessagesTabControl.Name = "Log - Messages";

                LogMessagesTabPage = new TabPage();
                LogMessagesTabPage.Text = LogMessagesTabControl.Name;
                LogMessagesTabPage.Controls.Add(LogMessagesTabControl);

                AddTabPage(LogMessagesTabPage, controlTypes.LogMessagesControlView);
            }
        }
        #endregion


        #region EDIFF Setup tab page
        private void ShowEDiffSetupControl()
        {
            if (!LoadedControls.Contains(controlTypes.EDiffSetupControlView))
            {
                // Controls that talk to the receiver receive the connection in effect when the tab
                // is built. That is why both connection handlers close every tab before loading.
                EDiffSetupTabControl = new EDiffSetupControlView(mySerialConnection);
                EDiffSetupTabControl.Visible = true;
                EDiffSetupTabControl.Location = new System.Drawing.Point(0, 0);
                EDiffSetupTabControl.Dock = DockStyle.Fill;
                EDiffSetupTabControl.buttonCloseClick += new EventHandler(Control_Close);

                EDiffSetupTabControl.Name = "EDiff - Setup";

                EDiffSetupTabPage = new TabPage();
                EDiffSetupTabPage.Text = EDiffSetupTabControl.Name;
                EDiffSetupTabPage.Controls.Add(EDiffSetupTabControl);

                AddTabPage(EDiffSetupTabPage, controlTypes.EDiffSetupControlView);
            }
        }
        #endregion


        #region Beacon Tune Tab Page
        private void ShowBeaconTuneControl()
        {
            if (!LoadedControls.Contains(controlTypes.BeaconTuneControlView))
            {
                BeaconTuneTabControl = new BeaconTuneControlView(mySerialConnection);
                BeaconTuneTabControl.Visible = true;
                BeaconTuneTabControl.Location = new System.Drawing.Point(0, 0);
                BeaconTuneTabControl.Dock = DockStyle.Fill;
                BeaconTuneTabControl.buttonCloseClick += new EventHandler(Control_Close);

                BeaconTuneTabControl.Name = "Beacon - Tune";

                BeaconTuneTabPage = new TabPage();
                BeaconTuneTabPage.Text = BeaconTuneTabControl.Name;
                BeaconTuneTabPage.Controls.Add(BeaconTuneTabControl);
                AddTabPage(BeaconTuneTabPage, controlTypes.BeaconTuneControlView);
            }
        }
        #endregion


        #region Beacon Status Tab Page
        private void ShowBeaconStatusControl()
        {
            if (!LoadedControls.Contains(controlTypes.BeaconStatusControlView))
            {
                // The status views, such as this one, are built without the connection, unlike the
                // beacon tune view.
                BeaconStatusTabControl = new BeaconStatusControlView();
                BeaconStatusTabControl.Visible = true;
                BeaconStatusTabControl.Location = new System.Drawing.Point(0, 0);
                BeaconStatusTabControl.Dock = DockStyle.Fill;
                BeaconStatusTabControl.buttonCloseClick += new EventHandler(Control_Close);

                BeaconStatusTabControl.Name = "Beacon - Status";
                BeaconStatusTabPage = new TabPage();
                BeaconStatusTabPage.Text = BeaconStatusTabControl.Name;
                BeaconStatusTabPage.Controls.Add(BeaconStatusTabControl);

                AddTabPage(BeaconStatusTabPage, controlTypes.BeaconStatusControlView);
            }
        }
        #endregion


        #region - Base Tab Page
        private void ShowBaseControl()
        {
            if (!LoadedControls.Contains(controlTypes.BaseControlView))
            {
                // The base tab is added only through LoadPocketMaxControls, and only when
                // db.BaseStation is set and db.VA320 is clear.
                BaseTabControl = new BaseControlView(mySerialConnection);
                BaseTabControl.Visible = true;
                BaseTabControl.Location = new System.Drawing.Point(0, 0);
                BaseTabControl.Dock = DockStyle.Fill;
                BaseTabControl.buttonCloseClick += new EventHandler(Control_Close);

                BaseTabControl.Name = "Base";
                BaseTabPage = new TabPage();
                BaseTabPage.Text = BaseTabControl.Name;
                BaseTabPage.Controls.Add(BaseTabControl);

                AddTabPage(BaseTabPage, controlTypes.BaseControlView);
            }
        }
        #endregion


        #region - RTK Tab Page
        private void ShowRTKControl()
        {
            if (!LoadedControls.Contains(controlTypes.RTKControlView))
            {
                // The RTK tab is built with the current connection and closes through
                // Control_Close like most tabs.
                RTKTabControl = new RTKControlView(mySerialConnection);
                RTKTabControl.Visible = true;
                RTKTabControl.Location = new System.Drawing.Point(0, 0);
                RTKTabControl.Dock = DockStyle.Fill;
                RTKTabControl.buttonCloseClick += new EventHandler(Control_Close);

                RTKTabControl.Name = "RTK";
                RTKTabPage = new TabPage();
                RTKTabPage.Text = RTKTabControl.Name;
                RTKTabPage.Controls.Add(RTKTabControl);

                AddTabPage(RTKTabPage, controlTypes.RTKControlView);
            }
        }
        #endregion


        #region - LBand Tune Tab Page
        private void ShowLBandTuneControl()
        {
            if (!LoadedControls.Contains(controlTypes.LBandTuneControlView))
            {
                LBandTuneTabControl = new LBandTuneControlView(mySerialConnection);
                LBandTuneTabControl.Visible = true;
                LBandTuneTabControl.Location = new System.Drawing.Point(0, 0);
                LBandTuneTabControl.Dock = DockStyle.Fill;
                LBandTuneTabControl.buttonCloseClick += new EventHandler(Control_Close);

                LBandTuneTabControl.Name = "LBand - Tune";
                LBandTuneTabPage = new TabPage();
                LBandTuneTabPage.Text = LBandTuneTabControl.Name;
                LBandTuneTabPage.Controls.Add(LBandTuneTabControl);

                AddTabPage(LBandTuneTabPage, controlTypes.LBandTuneControlView);
            }
        }
        #endregion

        #region - LBand Status Tab Page
        private void ShowLBandStatusControl()
        {
            if (!LoadedControls.Contains(controlTypes.LBandStatusControlView))
            {
                // The L-band status view takes no connection, while the tune and subscription
                // views do.
                LBandStatusTabControl = new LBandStatusControlView();
                LBandStatusTabControl.Visible = true;
                LBandStatusTabControl.Location = new System.Drawing.Point(0, 0);
                LBandStatusTabControl.Dock = DockStyle.Fill;
                LBandStatusTabControl.buttonCloseClick += new EventHandler(Control_Close);

                LBandStatusTabControl.Name = "LBand - Status";
                LBandStatusTabPage = new TabPage();
                LBandStatusTabPage.Text = LBandStatusTabControl.Name;
                LBandStatusTabPage.Controls.Add(LBandStatusTabControl);

                AddTabPage(LBandStatusTabPage, controlTypes.LBandStatusControlView);
            }
        }
        #endregion

        #region - LBand Subscription Tab Page
        private void ShowLBandSubscriptionControl()
        {
            if (!LoadedControls.Contains(controlTypes.LBandSubscriptionControlView))
            {
                LBandSubscriptionTabControl = new LBandSubscriptionControlView(mySerialConnection);
                LBandSubscriptionTabControl.Visible = true;
                LBandSubscriptionTabControl.Location = new System.Drawing.Point(0, 0);
                LBandSubscriptionTabControl.Dock = DockStyle.Fill;
                LBandSubscriptionTabControl.buttonCloseClick += new EventHandler(Control_Close);

                LBandSubscriptionTabControl.Name = "LBand - Subscription";
                LBandSubscriptionTabPage = new TabPage();
                LBandSubscriptionTabPage.Text = LBandSubscriptionTabControl.Name;
                LBandSubscriptionTabPage.Controls.Add(LBandSubscriptionTabControl);

                AddTabPage(LBandSubscriptionTabPage, controlTypes.LBandSubscriptionControlView);
            }
        }
        #endregion

        #region - Receiver Config Tab Page
        private void ShowReceiverConfigControl()
        {
            if (!LoadedControls.Contains(controlTypes.ReceiverConfigControlView))
            {
                // Receiver config is the one feature tab both load methods always add, whatever
                // the flags.
                ReceiverConfigTabControl = new ReceiverConfigControlView(mySerialConnection);
                ReceiverConfigTabControl.Visible = true;
                ReceiverConfigTabControl.Location = new System.Drawing.Point(0, 0);
                ReceiverConfigTabControl.Dock = DockStyle.Fill;
                ReceiverConfigTabControl.buttonCloseClick += new EventHandler(Control_Close);

                ReceiverConfigTabControl.Name = "RX Config";
                ReceiverConfigTabPage = new TabPage();
                ReceiverConfigTabPage.Text = ReceiverConfigTabControl.Name;
                ReceiverConfigTabPage.Controls.Add(ReceiverConfigTabControl);

                AddTabPage(ReceiverConfigTabPage, controlTypes.ReceiverConfigControlView);
            }
        }
        #endregion

        #region - S320 About Tab Page
        private void ShowS320AboutControl()
        {
            if (!LoadedControls.Contains(controlTypes.S320AboutControlView))
            {
                // Both S320 tabs are created only in the db.S320 branches and removed by
                // RemoveS320 in every other branch.
                S320AboutTabControl = new S320AboutControlView(mySerialConnection);
                S320AboutTabControl.Visible = true;
                S320AboutTabControl.Location = new System.Drawing.Point(0, 0);
                S320AboutTabControl.Dock = DockStyle.Fill;
                S320AboutTabControl.buttonCloseClick += new EventHandler(Control_Close);

                S320AboutTabControl.Name = "S320 - About";
                S320AboutTabPage = new TabPage();
                S320AboutTabPage.Text = S320AboutTabControl.Name;
                S320AboutTabPage.Controls.Add(S320AboutTabControl);

                AddTabPage(S320AboutTabPage, controlTypes.S320AboutControlView);
            }
        }
        #endregion

        #region - S320 UI Tab Page
        private void ShowS320UIControl()
        {
            if (!LoadedControls.Contains(controlTypes.S320UIControlView))
            {
                S320UITabControl = new S320UIControlView(mySerialConnection);
                S320UITabControl.Visible = true;
                S320UITabControl.Location = new System.Drawing.Point(0, 0);
                S320UITabControl.Dock = DockStyle.Fill;
                S320UITabControl.buttonCloseClick += new EventHandler(Control_Close);

                S320UITabControl.Name = "S320 - UI";
                S320UITabPage = new TabPage();
                S320UITabPage.Text = S320UITabControl.Name;
                S320UITabPage.Controls.Add(S320UITabControl);

                AddTabPage(S320UITabPage, controlTypes.S320UIControlView);
            }
        }
        #endregion


        #region Form Event Handlers
        /// <summary>
        /// The picture box close follows the exit menu path: the close is intercepted and becomes a
        /// save-settings prompt.
        /// </summary>
        private void view_PictureBoxCloseClick(object sender, EventArgs e)
        {
            CancelMainFormClose = true;
            // close the application
            view.Close();
        }

        /// <summary>
        /// Runs once when the view loads. The connection dialog hides the main window, which is
        /// shown again only if that dialog returns Close.
        /// </summary>
        private void view_MainFormLoad(object sender, EventArgs e)
        {
            // Add control to set up connection on serial port
            ShowConnectionControl();
        }
        #endregion



        // Timer 
        private void timer1_Tick(object sender, EventArgs e)
        {
            // check that data is still being received from the receiver
            if (!db.runningInDemoMode && db.runningInFullPocketMax && this.mySerialConnection != null)
            {
                // Stale-data check, run on every fourth qualifying tick (see countTimer). It
                // applies only to a live connection in full mode, so demo mode and the smaller tab
                // set skip both data checks.
                if (this.countTimer == 4)
                {
                    TimeSpan ts = this.mySerialConnection.Stream.TimeSinceDataReceived;
                    // After more than 3 s without data, the serial buffer is cleared and the
                    // required messages are set up again. The timer is stopped around these calls
                    // and restarted afterwards.
                    if (ts.TotalSeconds > 3)
                    {
                        this.timer1.Enabled = false;
                        this.mySerialConnection.Processor.ClearSerialBuffer();
                        this.mySerialConnection.Configurator.SetupRequiredMessages(false);
                        this.timer1.Enabled = true;
                    }
                    this.countTimer = 0;
                }
                // This check runs on every qualifying tick, apart from the four-tick check. After
                // 15 s without data, and unless a save has set IgnoreTimeout, a modal timeout
                // dialog opens. ShowDialog keeps processing messages, so the timer is stopped
                // first to keep later ticks from opening more dialogs. A Disconnect result leads
                // back to the connection dialog.
                if (!this.mySerialConnection.Stream.IgnoreTimeout && this.mySerialConnection.Stream.TimeSinceDataReceived.TotalSeconds > 15.0)
                {
                    this.timer1.Enabled = false;
                    ConnectionTimeoutControlView consumer = new ConnectionTimeoutControlView(this.mySerialConnection);
                    consumer.StartPosition = FormStartPosition.CenterParent;
                    consumer.ShowDialog();
                    if (consumer.FormDialogResult == FormDialogResult.Disconnect)
                    {
                        this.ShowConnectionControl();
                    }
                    consumer.Dispose();
                    this.timer1.Enabled = true;
                }
                this.countTimer++;
            }
            // Runs in every mode, even before any connection, because it reads only the shared
            // DataRxConfig.
            if (this.db.DataRxConfig.DiffTypeChanged)
            {
                if (this.DiffChangedCount < 10)
                {
                    this.DiffChangedCount++;
                }
                else
                {
                    this.timer1.Enabled = false;
                    // CAN receivers never see the prompt: && stops before MessageBox.Show, yet the
                    // flag is still cleared below. Yes reruns the load method for the current
                    // mode, which adds and removes tabs by the new flags; No leaves the tabs as
                    // they are.
                    if (!this.db.bIsCANreceiver && (MessageBox.Show("The Diff Used has changed to: " + this.db.DataRxConfig.DiffType + "\r\nDo you want to refresh the controls?", "Diff Type Change", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes))
                    {
                        if (this.db.runningInFullPocketMax)
                        {
                            this.LoadPocketMaxControls();
                        }
                        else
                        {
                            this.LoadConfigMinControls();
                        }
                    }
                    // The flag and count are cleared whatever the answer, so each change prompts
                    // once rather than again every tick.
                    this.DiffChangedCount = 0;
                    this.db.DataRxConfig.DiffTypeChanged = false;
                    this.timer1.Enabled = true;
                }
            }
            else
            {
                // Any tick without the flag restarts the count, so a flag that is set and then
                // cleared within ten ticks never prompts.
                this.DiffChangedCount = 0;
            }
        }

        #region Port Setup

        // Port naming conventions:
        // .  The port tabs are in this order: P1, P2, P3. P4
        // .  PocketMax2 uses P1, P2, P3
        // .  miniMax1 uses P1 and P2
        // .  PortU is used on R3, VS3 and RTK.
        // .  "BT" refers to "Bluetooth Serial" which is used on miniMax1 and PocketMax2
        // .  "BT1" and "BT2" refers to Bluetooth 1 and Bluetooth 2 which are thought to be
        // .       controlled by special commands. 
        // .  Tab Label also identies the port this port is current assigned for: BT, Serial, USB

        ///////////////////////////////////////////////////////////////////
        // Shows the tab for Port P1
        ///////////////////////////////////////////////////////////////////
        private void ShowSetupPortAControl()
        {
            if (!LoadedControls.Contains(controlTypes.SetupPortAControlView))
            {
                // Port captions are worked out once, when the tab is created. A later reload keeps
                // an existing tab and its caption, because the guard above skips it.
                SetupPortATabControl = new SetupPortAControlView();
                SetupPortATabControl.Name = "PortA"; // default label

                if (db.DataRxConfig.Thisport.ToUpper() == "PORTA")
                {
                    SetupPortATabControl.Name = "PortA [THIS]";
                }
                else if (db.DataRxConfig.Thisport.ToUpper() == "PORTB")
                {
                    SetupPortATabControl.Name = "PortA [OTHER]";
                }
                else
                {
                    SetupPortATabControl.Name = "PortA";
                }

                // Every branch of this second chain reassigns Name, so the caption comes from
                // OriginalRxConfig.Thisport alone. ToUpper makes the match case-insensitive:
                // "porta" gives "BT [THIS]", "portb" gives "BT [OTHER]", and any other value gives
                // "BT [PORTA]".
                if (db.OriginalRxConfig.Thisport.ToUpper() == "PORTA")
                {
                    SetupPortATabControl.Name = "BT [THIS]";
                }
                else if (db.OriginalRxConfig.Thisport.ToUpper() == "PORTB")
                {
                    SetupPortATabControl.Name = "BT [OTHER]";
                }
                else
                {
                    SetupPortATabControl.Name = "BT [PORTA]";
                }
                SetupPortATabControl.Visible = true;
                SetupPortATabControl.Location = new System.Drawing.Point(0, 0); ;
                SetupPortATabControl.Dock = DockStyle.Fill;
                SetupPortATabControl.buttonCloseClick += new EventHandler(Control_Close);
                SetupPortATabPage = new TabPage();
                SetupPortATabPage.Text = SetupPortATabControl.Name;
                SetupPortATabPage.Controls.Add(this.SetupPortATabControl);
                AddTabPage(SetupPortATabPage, controlTypes.SetupPortAControlView);
            }
        }

        ///////////////////////////////////////////////////////////////////
        // Tab for Port P2
        ///////////////////////////////////////////////////////////////////
        private void ShowSetupPortBControl()
        {
            if (!LoadedControls.Contains(controlTypes.SetupPortBControlView))
            {
                SetupPortBTabControl = new SetupPortBControlView();
                SetupPortBTabControl.Name = "PortB"; // default label

                if (db.DataRxConfig.Thisport.ToUpper() == "PORTB")
                {
                    SetupPortBTabControl.Name = "PortB [THIS]";
                }
                else if (db.DataRxConfig.Thisport.ToUpper() == "PORTA")
                {
                    SetupPortBTabControl.Name = "PortB [OTHER]";
                }
                else
                {
                    SetupPortBTabControl.Name = "PortB";
                }

                // Every branch here reassigns Name, so OriginalRxConfig decides the caption:
                // "PORTB" gives "SERIAL [THIS]", "PORTA" gives "SERIAL [OTHER]", and anything else
                // gives "SERIAL [PORTB]".
                if (db.OriginalRxConfig.Thisport.ToUpper() == "PORTB")
                {
                    SetupPortBTabControl.Name = "SERIAL [THIS]";
                }
                else if (db.OriginalRxConfig.Thisport.ToUpper() == "PORTA")
                {
                    SetupPortBTabControl.Name = "SERIAL [OTHER]";
                }
                else
                {
                    SetupPortBTabControl.Name = "SERIAL [PORTB]";
                }

                SetupPortBTabControl.Visible = true;
                SetupPortBTabControl.Location = new System.Drawing.Point(0, 0); ;
                SetupPortBTabControl.Dock = DockStyle.Fill;
                SetupPortBTabControl.buttonCloseClick += new EventHandler(Control_Close);

                SetupPortBTabPage = new TabPage();
                SetupPortBTabPage.Text = SetupPortBTabControl.Name;

                SetupPortBTabPage.Controls.Add(this.SetupPortBTabControl);
                AddTabPage(SetupPortBTabPage, controlTypes.SetupPortBControlView);
            }
        }

        ///////////////////////////////////////////////////////////////////
        // Shows the tab for Port P3 - USB - PocketMax and S320 only
        ///////////////////////////////////////////////////////////////////
        private void ShowSetupPortCControl()
        {
            if (!LoadedControls.Contains(controlTypes.SetupPortCControlView))
            {
                SetupPortCTabControl = new SetupPortCControlView();
                SetupPortCTabControl.Name = "PortC"; // default label

                if (db.DataRxConfig.Thisport.ToUpper() == "PORTC")
                {
                    SetupPortCTabControl.Name = "PortC [THIS]";
                }
                else
                {
                    SetupPortCTabControl.Name = "PortC";
                }

                // Two-way choice on OriginalRxConfig that sets the final caption: "portc" in any
                // case gives "USB [THIS]", and every other value gives "USB [PORTC]".
                if (db.OriginalRxConfig.Thisport.ToUpper() == "PORTC")
                {
                    SetupPortCTabControl.Name = "USB [THIS]";
                }
                else
                {
                    SetupPortCTabControl.Name = "USB [PORTC]";
                }
                SetupPortCTabControl.Visible = true;
                SetupPortCTabControl.Location = new System.Drawing.Point(0, 0);
                SetupPortCTabControl.Dock = DockStyle.Fill;
                SetupPortCTabControl.buttonCloseClick += new EventHandler(Control_Close);
                SetupPortCTabPage = new TabPage();
                SetupPortCTabPage.Text = SetupPortCTabControl.Name;
                SetupPortCTabPage.Controls.Add(this.SetupPortCTabControl);
                AddTabPage(SetupPortCTabPage, controlTypes.SetupPortCControlView);
            }
        }

        ///////////////////////////////////////////////////////////////////
        // 10HzRTK - R3 Only - 
        ///////////////////////////////////////////////////////////////////
        private void ShowSetupPortUControl()
        {
            if (!LoadedControls.Contains(controlTypes.SetupPortUControlView))
            {
                SetupPortUTabControl = new SetupPortUControlView();
                SetupPortUTabControl.Name = "PortU"; // default label

                // Port U has a single chain on DataRxConfig: "PORTU" gives "PortU [THIS]", and
                // anything else keeps "PortU".
                if (db.DataRxConfig.Thisport.ToUpper() == "PORTU")
                {
                    SetupPortUTabControl.Name = "PortU [THIS]";
                }
                else
                {
                    SetupPortUTabControl.Name = "PortU";
                }

                SetupPortUTabControl.Visible = true;
                SetupPortUTabControl.Location = new System.Drawing.Point(0, 0);
                SetupPortUTabControl.Dock = DockStyle.Fill;
                SetupPortUTabControl.buttonCloseClick += new EventHandler(Control_Close);

                SetupPortUTabPage = new TabPage();
                SetupPortUTabPage.Text = SetupPortUTabControl.Name;
                SetupPortUTabPage.Controls.Add(this.SetupPortUTabControl);
                AddTabPage(SetupPortUTabPage, controlTypes.SetupPortUControlView);
            }
        }

        ///////////////////////////////////////////////////////////////////
        // Show Bluetooth1 Port Tab
        ///////////////////////////////////////////////////////////////////
        private void ShowSetupPortBT1Control()
        {
            if (!LoadedControls.Contains(controlTypes.SetupPortBT1ControlView))
            {
                SetupPortBT1TabControl = new SetupPortBT1ControlView();
                SetupPortBT1TabControl.Name = "PortBT1"; // default label

                // BT1 is labelled from DataRxConfig only: "BT1" gives "BT1 [THIS]", "BT2" gives
                // "BT1 [OTHER]", and any other port gives plain "BT1".
                if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
                {
                    SetupPortBT1TabControl.Name = "BT1 [THIS]";
                }
                else if (db.DataRxConfig.Thisport.ToUpper() == "BT2")
                {
                    SetupPortBT1TabControl.Name = "BT1 [OTHER]";
                }
                else
                {
                    SetupPortBT1TabControl.Name = "BT1";
                }

                SetupPortBT1TabControl.Visible = true;
                SetupPortBT1TabControl.Location = new System.Drawing.Point(0, 0);
                SetupPortBT1TabControl.Dock = DockStyle.Fill;
                SetupPortBT1TabControl.buttonCloseClick += new EventHandler(Control_Close);
                SetupPortBT1TabPage = new TabPage();
                SetupPortBT1TabPage.Text = SetupPortBT1TabControl.Name;
                SetupPortBT1TabPage.Controls.Add(this.SetupPortBT1TabControl);
                AddTabPage(SetupPortBT1TabPage, controlTypes.SetupPortBT1ControlView);
            }
        }

        ///////////////////////////////////////////////////////////////////
        // Show Bluetooth2 Port Tab
        ///////////////////////////////////////////////////////////////////
        private void ShowSetupPortBT2Control()
        {
            if (!LoadedControls.Contains(controlTypes.SetupPortBT2ControlView))
            {
                SetupPortBT2TabControl = new SetupPortBT2ControlView();
                SetupPortBT2TabControl.Name = "PortBT2"; // default label

                // Mirror of the BT1 labelling: "BT2" gives "BT2 [THIS]", "BT1" gives "BT2
                // [OTHER]", and anything else gives "BT2".
                if (db.DataRxConfig.Thisport.ToUpper() == "BT2")
                {
                    SetupPortBT2TabControl.Name = "BT2 [THIS]";
                }
                else if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
                {
                    SetupPortBT2TabControl.Name = "BT2 [OTHER]";
                }
                else
                {
                    SetupPortBT2TabControl.Name = "BT2";
                }

                SetupPortBT2TabControl.Visible = true;
                SetupPortBT2TabControl.Location = new System.Drawing.Point(0, 0);
                SetupPortBT2TabControl.Dock = DockStyle.Fill;
                SetupPortBT2TabControl.buttonCloseClick += new EventHandler(Control_Close);
                SetupPortBT2TabPage = new TabPage();
                SetupPortBT2TabPage.Text = SetupPortBT2TabControl.Name;
                SetupPortBT2TabPage.Controls.Add(this.SetupPortBT2TabControl);
                AddTabPage(SetupPortBT2TabPage, controlTypes.SetupPortBT2ControlView);
            }
        }

        #endregion

        private void ShowAboutControl()
        {
            if (!LoadedControls.Contains(controlTypes.AboutControlView))
            {
                AboutTabControl = new AboutControlView();
                AboutTabControl.Name = "About";
                AboutTabControl.Visible = true;
                AboutTabControl.Location = new System.Drawing.Point(0, 0);
                AboutTabControl.Dock = DockStyle.Fill;
                AboutTabControl.buttonCloseClick += new EventHandler(Control_Close);

                AboutTabPage = new TabPage();
                AboutTabPage.Text = AboutTabControl.Name;
                AboutTabPage.Controls.Add(this.AboutTabControl);

                AddTabPage(AboutTabPage, controlTypes.AboutControlView);
            }
        }

        // miniV - CAN test
        private void ShowminiVTestControl()
        {
            // The key in LoadedControls is controlTypes.miniVControlView, which is the id passed
            // to AddTabPage below.
            if (!LoadedControls.Contains(controlTypes.miniVControlView))
            {
                miniVTestTabControl = new PM3.Controls.miniVTestControl(mySerialConnection);
                miniVTestTabControl.Name = "miniV - Test";
                miniVTestTabControl.Visible = true;
                miniVTestTabControl.Location = new System.Drawing.Point(0, 0);
                miniVTestTabControl.Dock = DockStyle.Fill;
                miniVTestTabControl.buttonCloseClick += new EventHandler(Control_Close);
                miniVTestTabPage = new TabPage();
                miniVTestTabPage.Text = miniVTestTabControl.Name;
                miniVTestTabPage.Controls.Add(this.miniVTestTabControl);
                AddTabPage(miniVTestTabPage, controlTypes.miniVControlView);
            }
        }

        // UHF Radio Control
        private void ShowuhfRadioControl()
        {
        }

        private void ShowNtripControl()
        {
            // Added only for non-CAN receivers; the control gets the current connection when it is
            // built.
            if (!LoadedControls.Contains(controlTypes.NtripControlView))
            {
                NtripTabControl = new PM3.Controls.NtripClientControl(mySerialConnection);
                NtripTabControl.Name = "NTRIP";
                NtripTabControl.Visible = true;
                NtripTabControl.Location = new System.Drawing.Point(0, 0);
                NtripTabControl.Dock = DockStyle.Fill;
                NtripTabControl.buttonCloseClick += new EventHandler(Control_Close);
                NtripTabPage = new TabPage();
                NtripTabPage.Text = NtripTabControl.Name;
                NtripTabPage.Controls.Add(this.NtripTabControl);
                AddTabPage(NtripTabPage, controlTypes.NtripControlView);
            }
        }

        private void ShowLinkPortsControl()
        {
            if (!LoadedControls.Contains(controlTypes.LinkPortsControlView))
            {
                LinkPortsTabControl = new LinkPortsControlView(mySerialConnection);
                LinkPortsTabControl.Name = "Link";
                LinkPortsTabControl.Visible = true;
                LinkPortsTabControl.Location = new System.Drawing.Point(0, 0);
                LinkPortsTabControl.Dock = DockStyle.Fill;
                LinkPortsTabControl.buttonCloseClick += new EventHandler(Control_Close);
                LinkPortsTabPage = new TabPage();
                LinkPortsTabPage.Text = LinkPortsTabControl.Name;
                LinkPortsTabPage.Controls.Add(this.LinkPortsTabControl);
                AddTabPage(LinkPortsTabPage, controlTypes.LinkPortsControlView);
            }
        }

        private void ShowTerminalControl()
        {
            if (!LoadedControls.Contains(controlTypes.TerminalControlView))
            {
                TerminalTabControl = new TerminalControlView(mySerialConnection);
                TerminalTabControl.Name = "Terminal";
                TerminalTabControl.Visible = true;
                TerminalTabControl.Location = new System.Drawing.Point(0, 0);
                TerminalTabControl.Dock = DockStyle.Fill;
                TerminalTabControl.buttonCloseClick += new EventHandler(Control_Close);

                TerminalTabPage = new TabPage();
                TerminalTabPage.Text = TerminalTabControl.Name;
                TerminalTabPage.Controls.Add(this.TerminalTabControl);

                AddTabPage(TerminalTabPage, controlTypes.TerminalControlView);
            }
        }

        private void ShowPlotControl()
        {
            if (!LoadedControls.Contains(controlTypes.PlotControlView))
            {
                PlotTabControl = new PlotControlView();
                PlotTabControl.Name = "Plot";
                PlotTabControl.Visible = true;
                PlotTabControl.Location = new System.Drawing.Point(0, 0);
                PlotTabControl.Dock = DockStyle.Fill;
                PlotTabControl.buttonCloseClick += new EventHandler(Control_Close);

                PlotTabPage = new TabPage();
                PlotTabPage.Text = PlotTabControl.Name;
                PlotTabPage.Controls.Add(this.PlotTabControl);
                AddTabPage(PlotTabPage, controlTypes.PlotControlView);
            }
        }
        private void ShowPrecisionControl()
        {
            if (!LoadedControls.Contains(controlTypes.PrecisionControlView))
            {
                PrecisionTabControl = new PrecisionControlView();
                PrecisionTabControl.Name = "Precision";
                PrecisionTabControl.Visible = true;
                PrecisionTabControl.Location = new System.Drawing.Point(0, 0);
                PrecisionTabControl.Dock = DockStyle.Fill;
                PrecisionTabControl.buttonCloseClick += new EventHandler(Control_Close);

                PrecisionTabPage = new TabPage();
                PrecisionTabPage.Text = PrecisionTabControl.Name;
                PrecisionTabPage.Controls.Add(this.PrecisionTabControl);
                AddTabPage(PrecisionTabPage, controlTypes.PrecisionControlView);
            }
        }
        private void ShowSatellitesControl()
        {
            if (!LoadedControls.Contains(controlTypes.SatellitesControlView))
            {
                SatellitesTabControl = new SatellitesControlView(mySerialConnection);
                SatellitesTabControl.Name = "Satellites";
                SatellitesTabControl.Visible = true;
                SatellitesTabControl.Location = new System.Drawing.Point(0, 0);
                SatellitesTabControl.Dock = DockStyle.Fill;
                SatellitesTabControl.buttonCloseClick += new EventHandler(Control_Close);

                SatellitesTabPage = new TabPage();
                SatellitesTabPage.Text = SatellitesTabControl.Name;
                SatellitesTabPage.Controls.Add(this.SatellitesTabControl);

                AddTabPage(SatellitesTabPage, controlTypes.SatellitesControlView);
            }
        }
        private void ShowSaveSettingsControl()
        {
            // With no connection yet, nothing is shown, and view_MainFormClosing still cancels the
            // close.
            if (mySerialConnection != null)
            {
                // The timeout dialog is suppressed for the whole modal save dialog and turned back
                // on before its result is checked.
                mySerialConnection.Stream.IgnoreTimeout = true;
                SaveSettingsFrmControl = new SaveSettingsControlView(mySerialConnection);
                SaveSettingsFrmControl.ResetControls += new EventHandler(SaveSettingsFrmControl_ResetControls);
                SaveSettingsFrmControl.StartPosition = FormStartPosition.CenterParent;
                SaveSettingsFrmControl.ShowInTaskbar = false;
                SaveSettingsFrmControl.ShowDialog();

                mySerialConnection.Stream.IgnoreTimeout = false;

                // Disconnect opens the connection dialog, from which the user can connect again or
                // exit the application.
                if (SaveSettingsFrmControl.FormDialogResult == FormDialogResult.Disconnect)
                {
                    ShowConnectionControl();
                }
            }
        }

        /// <summary>
        /// Same dispatch as the Load All Controls menu: whichever tab set matches the current mode
        /// is reconciled with the flags.
        /// </summary>
        private void SaveSettingsFrmControl_ResetControls(object sender, EventArgs e)
        {
            if (db.runningInFullPocketMax)
            {
                LoadPocketMaxControls();
            }
            else
            {
                LoadConfigMinControls();
            }
        }

        private void ShowConnectionControl()
        {
            // The load event handlers are attached before ShowDialog and detached after it. So
            // they can only reach this presenter while the dialog runs, and the tabs are rebuilt
            // before it returns.
            ConnectionFrmControl = new ConnectionControlView();
            ConnectionFrmControl.Name = "Connect";
            // The window title is the application-name resource followed by this assembly's
            // version string.
            ConnectionFrmControl.Text = PM3.Properties.Resources.ApplicationNameIxsatra +
                                        " - " + this.GetType().Assembly.GetName().Version.ToString();
            ConnectionFrmControl.Dock = DockStyle.Fill;
            ConnectionFrmControl.StartPosition = FormStartPosition.CenterScreen;

            ConnectionFrmControl.LoadConfigMinControls += new EventHandler(ConnectionFrmControl_LoadConfigMinControls);
            ConnectionFrmControl.LoadPocketMaxControls += new EventHandler(ConnectionFrmControl_LoadPocketMaxControls);

            // The main view stays hidden while the dialog is open. It is shown again only for a
            // Close result, or closed for ExitApplication.
            view.Hide();

            ConnectionFrmControl.ShowDialog();

            if (ConnectionFrmControl.FormDialogResult == FormDialogResult.ExitApplication)
            {
                // ExitApplication is the only result that clears CancelMainFormClose, so this
                // Close goes through instead of being turned into a save prompt.
                CancelMainFormClose = false;
                view.Close();
            }
            else if (ConnectionFrmControl.FormDialogResult == FormDialogResult.Close)
            {
                view.Show();
            }

            // -= with a new delegate for the same method and target removes the earlier
            // subscription, because delegates compare equal by target and method.
            ConnectionFrmControl.LoadConfigMinControls -= new EventHandler(ConnectionFrmControl_LoadConfigMinControls);
            ConnectionFrmControl.LoadPocketMaxControls -= new EventHandler(ConnectionFrmControl_LoadPocketMaxControls);
            ConnectionFrmControl.Dispose();
        }

        private void ConnectionFrmControl_LoadConfigMinControls(object sender, EventArgs e)
        {
            // The connection is read from the still-open dialog before anything uses it. All tabs
            // are closed first so every control is rebuilt with this connection, since the Show
            // methods skip types that are already loaded.
            mySerialConnection = ConnectionFrmControl.SerialConnection;
            CloseAllOpenTabControls();
            LoadConfigMinControls();
        }

        private void ConnectionFrmControl_LoadPocketMaxControls(object sender, EventArgs e)
        {
            // Same as the minimal handler, but loads the full tab set after closing every tab.
            mySerialConnection = ConnectionFrmControl.SerialConnection;
            CloseAllOpenTabControls();
            LoadPocketMaxControls();
        }

        private void AddTabPage(TabPage inTabPage, Int32 cType)
        {
            // Inserting in sorted-id order keeps list index and page index equal. Example:
            // LoadedControls {2, 5, 9} plus 7 becomes {2, 5, 7, 9}, so the page goes in at index
            // 2, before the page for 9, and that tab is selected. A duplicate type is ignored.
            if (!LoadedControls.Contains(cType))
            {   // add the new tab
                LoadedControls.Add(cType);
                LoadedControls.Sort();

                Int32 i = LoadedControls.IndexOf(cType);

                view.tabControl1_TabPages.Insert(i, inTabPage);
                view.tabControl1_SelectedIndex = i;
            }
        }

        private void ShowPositionControl()
        {
            if (!LoadedControls.Contains(controlTypes.PositionControlView))
            {
                PositionTabControl = new PositionControlView(mySerialConnection);
                PositionTabControl.Name = "Position";
                PositionTabControl.Visible = true;
                PositionTabControl.Location = new System.Drawing.Point(0, 0);
                PositionTabControl.Dock = DockStyle.Fill;
                PositionTabControl.buttonCloseClick += new EventHandler(Control_Close);

                PositionTabPage = new TabPage();
                PositionTabPage.Text = PositionTabControl.Name;
                PositionTabPage.Controls.Add(this.PositionTabControl);

                AddTabPage(PositionTabPage, controlTypes.PositionControlView);
            }
        }

        private void LoggingControl_Close(object sender, EventArgs e)
        {
            // While logging is active, the user must confirm. MessageBoxDefaultButton.Button2
            // makes No the default, so pressing Enter keeps the tab open.
            if (db.LoggingData)
            {
                // display message
                if (MessageBox.Show("You are still logging data. Are you sure you want to close?", "Logging", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    Control_Close(sender, e);
                }
            }
            else
            {
                Control_Close(sender, e);
            }
        }

        private void Control_Close(object sender, EventArgs e)
        {
            // sender is not used: the selected tab is the one removed, which is the page whose
            // control is on screen. If no tab is selected the index is -1 and nothing is removed.
            Int32 i = view.tabControl1_SelectedIndex;
            if (i > -1)
            {
                LoadedControls.RemoveAt(i);
                view.tabControl1_TabPages[i].Dispose();
            }

            // auto adjust the selected index
            if (view.tabControl1_TabPages.Count > 0)
            {
                // Selection moves one tab left after a close: closing index 3 selects 2, and
                // closing index 0 selects the new first tab.
                if (i > 0)
                {
                    view.tabControl1_SelectedIndex = i - 1;
                }
                else
                {
                    view.tabControl1_SelectedIndex = 0;
                }
            }
        }

        private void CloseAllOpenTabControls()
        {
            // The loop ends only because disposing a page removes it from the tab control; each
            // pass also drops the first LoadedControls entry, so both empty in step.
            while (view.tabControl1_TabPages.Count > 0)
            {
                LoadedControls.RemoveAt(0);
                view.tabControl1_TabPages[0].Dispose();
            }
        }

        private void ShowSBASControl()
        {
            // The SBAS control gets the connection at creation, like the other tabs that send
            // commands.
            if (!LoadedControls.Contains(controlTypes.SBASControlView))
            {
                SBASTabControl = new SBASControlView(mySerialConnection);
                SBASTabControl.Name = "SBAS";
                SBASTabControl.Visible = true;
                SBASTabControl.Location = new System.Drawing.Point(0, 0);
                SBASTabControl.Dock = DockStyle.Fill;
                SBASTabControl.buttonCloseClick += new EventHandler(Control_Close);
                SBASTabPage = new TabPage();
                SBASTabPage.Text = SBASTabControl.Name;
                SBASTabPage.Controls.Add(SBASTabControl);
                AddTabPage(SBASTabPage, controlTypes.SBASControlView);
            }
        }

        private void ShowHeadingStatusControl()
        {
            if (!LoadedControls.Contains(controlTypes.HeadingStatusControlView))
            {
                // The heading status view takes no connection, and it is only added by
                // LoadPocketMaxControls.
                HeadingStatusTabControl = new HeadingStatusControlView();
                HeadingStatusTabControl.Name = "HDG - Status";
                HeadingStatusTabControl.Visible = true;
                HeadingStatusTabControl.Location = new System.Drawing.Point(0, 0);
                HeadingStatusTabControl.Dock = DockStyle.Fill;
                HeadingStatusTabControl.buttonCloseClick += new EventHandler(Control_Close);
                HeadingStatusTabPage = new TabPage();
                HeadingStatusTabPage.Text = HeadingStatusTabControl.Name;
                HeadingStatusTabPage.Controls.Add(HeadingStatusTabControl);
                AddTabPage(HeadingStatusTabPage, controlTypes.HeadingStatusControlView);
            }
        }

        private void ShowHeadingSetupControl()
        {
            if (!LoadedControls.Contains(controlTypes.HeadingSetupControlView))
            {
                // The heading setup tab is shared by both load methods and depends only on
                // db.IsVector.
                HeadingSetupTabControl = new HeadingSetupControlView();
                HeadingSetupTabControl.Name = "HDG - Setup";
                HeadingSetupTabControl.Visible = true;
                HeadingSetupTabControl.Location = new System.Drawing.Point(0, 0);
                HeadingSetupTabControl.Dock = DockStyle.Fill;
                HeadingSetupTabControl.buttonCloseClick += new EventHandler(Control_Close);
                HeadingSetupTabPage = new TabPage();
                HeadingSetupTabPage.Text = HeadingSetupTabControl.Name;
                HeadingSetupTabPage.Controls.Add(HeadingSetupTabControl);
                AddTabPage(HeadingSetupTabPage, controlTypes.HeadingSetupControlView);
            }
        }

        private void view_MainFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // While CancelMainFormClose is true, any close shows the save-settings dialog and is
            // then cancelled, leaving the window open. The dialog's Disconnect path reaches
            // ShowConnectionControl, whose ExitApplication result clears the flag so the next
            // close proceeds.
            if (CancelMainFormClose)
            {
                ShowSaveSettingsControl();
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }

        }

    }
}
