/*
 * Drives a settings page for an S320 receiver. It reacts to the view's load, dispose, button and
 * combo events, sends text commands over the view's serial connection, and rebuilds a property
 * grid that shows each setting's current value beside an editable one. Two config objects on the
 * shared GPSDatabase singleton back the grid: OriginalS320Config feeds the Current column and
 * DataS320Config the Change column, and device queries refresh them. A setup click switches power
 * as needed, sends a mode command, writes changed settings, re-queries the device and rebuilds the
 * grid; the button then reads Update, and a later click writes edits directly. A two-second
 * WinForms timer refreshes the grid rows until the view is disposed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonCode;
using CustomControls;

namespace PM3
{

    /// <summary>
    /// Holds no controls itself. All UI access goes through the IS320UIControlView members, and all
    /// device state goes through GPSDatabase.Instance, so the state lives outside this object and
    /// is shared with any other user of that singleton.
    /// </summary>
    public class S320UIControlPresenter
    {
        /// <summary>
        /// Set once in the constructor and used by every handler; it supplies the controls, the
        /// serial connection and the configurator.
        /// </summary>
        private IS320UIControlView view;
        /// <summary>
        /// Shared singleton. The setup flow reads authorization flags, power states, link slots and
        /// GSM mode from DataS320Config, and AddRowsToPropertyControl binds both config objects
        /// into the grid.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// WinForms timer, so Tick is raised on the UI thread through the message loop; it is
        /// configured and started in view_ControlLoaded and disposed in view_ControlDisposed.
        /// </summary>
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Gate checked on each tick; set true on load and false on dispose, so a tick handled
        /// after disposal does nothing.
        /// </summary>
        private bool TimerEnabled = false;

        /// <summary>
        /// Only clears the status label and wires events. The grid, SMS list and timer are set up
        /// later in view_ControlLoaded, so nothing is sent to the device before the view reports
        /// that it has loaded.
        /// </summary>
        public S320UIControlPresenter(IS320UIControlView View)
        {
            this.view = View;
            view.labelStatus_Text = "";

            // Subscribing to view's events
            view.ControlLoaded += view_ControlLoaded;
            view.ControlDisposed += view_ControlDisposed;

            // The setup button is a two-state command: its text, Setup or Update, selects the
            // branch taken in view_buttonSetupClick.
            view.buttonSetupClick += view_buttonSetupClick;
            view.buttonSendSMSClick += view_buttonSendSMSClick;

            // Changing the mode selection resets that text to Setup, so the next click runs the
            // chosen mode's setup sequence instead of a plain update.
            view.comboBoxSetupSelectedIndexChanged += view_comboBoxSetupSelectedIndexChanged;            
        }

        /// <summary>
        /// Leaves the grid untouched. The rows reflect the new selection only after the next
        /// rebuild, which happens during a setup or update click through QueryS320Settings.
        /// </summary>
        void view_comboBoxSetupSelectedIndexChanged(object sender, EventArgs e)
        {
            view.buttonSetup_Text = "Setup";
        }

        /// <summary>
        /// Single path for the raw commands this class sends: the text is written as one line to
        /// the serial connection's stream, and no reply is read back here.
        /// </summary>
        void OnWriteLine(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }

        /// <summary>
        /// Sends the typed message, keeps it in the message drop-down for reuse and clears the box
        /// for the next one. The recipient box holds both names and numbers (see
        /// UpdateSMSControls), and whichever text is selected or typed goes into the command
        /// unchanged.
        /// </summary>
        void view_buttonSendSMSClick(object sender, EventArgs e)
        {
            // Example: recipient 123 and message HELLO give $JRELAY,PORTC,$JSMS,SEND,123,HELLO.
            string cmd = "$JRELAY,PORTC,$JSMS,SEND," + view.comboBoxRecipientSMS_Text + "," + view.comboBoxSendSMS_Text;
            OnWriteLine(cmd);
            // The message is remembered in the drop-down only when the list does not already
            // contain the upper-cased text.
            if (!view.comboBoxSendSMS_Items.Contains(view.comboBoxSendSMS_Text.ToUpper()))
            {
                view.comboBoxSendSMS_Items.Add(view.comboBoxSendSMS_Text);
            }
            // Clearing comes after the history update, because that update reads the same text.
            view.comboBoxSendSMS_Text = "";
        }

        /// <summary>
        /// Order matters here. Columns must exist before rows are added and rows before the bind,
        /// and the rows are chosen from DataS320Config's power states and mode as they stand at
        /// this moment. The recipient list is filled from the same config, and only then does the
        /// timer start refreshing rows.
        /// </summary>
        void view_ControlLoaded(object sender, EventArgs e)
        {
            AddColumnsToPropertyControl();
            AddRowsToPropertyControl();
            view.propertiesControlView1_Bind();

            // Fills the recipient list from DataS320Config. The SMS controls' visibility is not
            // set here; it is set after each setup or update click.
            UpdateSMSControls();

            // 2000 ms between row refreshes.
            timer1.Interval = 2000;
            timer1.Enabled = true;
            TimerEnabled = true;
            // The handler is attached after Enabled is set. Tick is only raised later from the
            // message loop, after this handler has returned, so the first tick is not missed.
            timer1.Tick += new System.EventHandler(this.timer1_Tick);
        }

        /// <summary>
        /// Clearing the flag before disposing means any tick handled after this point skips
        /// view.propertiesControlView1_UpdateRows.
        /// </summary>
        void view_ControlDisposed(object sender, EventArgs e)
        {
            // The flag is cleared and the timer released on disposal.
            TimerEnabled = false;
            timer1.Dispose();
        }

        /// <summary>
        /// Called before each device sequence so the grid, setup button and mode combo cannot be
        /// used while commands are sent and the status text changes. Every call in
        /// view_buttonSetupClick is paired with HideStatusControls on the same branch.
        /// </summary>
        void ShowStatusControls()
        {
            view.labelStatus_Visible = true;
            view.panelStatus_Visible = true;
            view.propertiesControlView1_Enabled = false;
            view.buttonSetup_Enabled = false;
            view.comboBoxSetup_Enabled = false;
        }

        /// <summary>
        /// Exact inverse of ShowStatusControls, property for property; a control locked in one must
        /// be unlocked here too.
        /// </summary>
        void HideStatusControls()
        {
            view.labelStatus_Visible = false;
            view.panelStatus_Visible = false;
            view.propertiesControlView1_Enabled = true;
            view.buttonSetup_Enabled = true;
            view.comboBoxSetup_Enabled = true;
        }

        /// <summary>
        /// When the flag is true, the UHF radio and GSM power states in OriginalS320Config are
        /// first set to the values in DataS320Config, so those two fields no longer differ between
        /// the objects when WriteOutChangedS320Settings runs. The mode setups pass true because
        /// they switch power with explicit POWERSTATE commands. The Update path passes false and
        /// leaves power edits made in the grid as differences.
        /// </summary>
        void WriteOutS30Settings(bool IgnoreRadioGSMPowerChanges)
        {
            if (IgnoreRadioGSMPowerChanges)
            {
                // Only these two fields are touched; every other difference between the two
                // objects is left in place for the write.
                db.OriginalS320Config.S320PowerstateUHFRadio = db.DataS320Config.S320PowerstateUHFRadio;
                db.OriginalS320Config.S320PowerstateGSM = db.DataS320Config.S320PowerstateGSM;
            }
            view.SerialConnection.Configurator.WriteOutChangedS320Settings();
        }

        /// <summary>
        /// Overload used by every mode setup case; it is the same as WriteOutS30Settings(true).
        /// </summary>
        void WriteOutS30Settings()
        {
            WriteOutS30Settings(true);
        }

        /// <summary>
        /// Refreshes the page after a write. The device is queried, then after a fixed 500 ms pause
        /// the two config objects are synchronized through Copy, and the grid rows and SMS
        /// recipients are rebuilt. The rebuild must follow the sync because
        /// AddRowsToPropertyControl picks its rows from the current power states and GSM mode.
        /// </summary>
        void QueryS320Settings()
        {
            view.SerialConnection.Configurator.QueryS320Settings(false, true);
            // Blocks the calling UI thread for 500 ms; the sync and rebuild below run only after
            // the pause.
            System.Threading.Thread.Sleep(500);
            // Copy is called on OriginalS320Config with DataS320Config as the argument, so the
            // Current and Change columns are rebuilt from the synchronized pair.
            db.OriginalS320Config.Copy(db.DataS320Config);
            AddRowsToPropertyControl();
            view.propertiesControlView1_Bind();
            UpdateSMSControls();
        }
        
        /// <summary>
        /// Shown after a setup or update click when DataS320Config reports the GSM modem as ON; the
        /// five controls are toggled together.
        /// </summary>
        void ShowSMSControls()
        {
            view.labelMessage_Visible = true;
            view.labelRecipient_Visible = true;
            view.comboBoxSendSMS_Visible = true;
            view.comboBoxRecipientSMS_Visible = true;
            view.buttonSendSMS_Visible = true;
        }

        /// <summary>
        /// Mirror of ShowSMSControls, used when the GSM power state is anything other than ON.
        /// </summary>
        void HideSMSControls()
        {
            view.labelMessage_Visible = false;
            view.labelRecipient_Visible = false;
            view.comboBoxSendSMS_Visible = false;
            view.comboBoxRecipientSMS_Visible = false;
            view.buttonSendSMS_Visible = false;
        }

        /// <summary>
        /// Rebuilds the recipient list from the three link slots. Each slot with a non-empty number
        /// adds two entries, its name then its number; a slot with an empty number adds nothing,
        /// even if it has a name. Example: slot 1 named A with number 111, slot 2 empty and slot 3
        /// named C with number 333 give A, 111, C, 333.
        /// </summary>
        void UpdateSMSControls()
        {
            // Cleared first so that repeated calls after each re-query do not pile up duplicate
            // entries.
            view.comboBoxRecipientSMS_Items.Clear();
            if (db.DataS320Config.LINKNumber1 != "")
            {
                view.comboBoxRecipientSMS_Items.Add(db.DataS320Config.LINKName1);
                view.comboBoxRecipientSMS_Items.Add(db.DataS320Config.LINKNumber1);
            }
            if (db.DataS320Config.LINKNumber2 != "")
            {
                view.comboBoxRecipientSMS_Items.Add(db.DataS320Config.LINKName2);
                view.comboBoxRecipientSMS_Items.Add(db.DataS320Config.LINKNumber2);

            }
            if (db.DataS320Config.LINKNumber3 != "")
            {
                view.comboBoxRecipientSMS_Items.Add(db.DataS320Config.LINKName3);
                view.comboBoxRecipientSMS_Items.Add(db.DataS320Config.LINKNumber3);
            }
        }

        /// <summary>
        /// Main device workflow. When the button reads Update, it asks for confirmation and writes
        /// every edited setting, power included. Otherwise the mode combo index picks a sequence: 0
        /// and 1 send a DIRECT GSM config, 2 and 3 set the GSM mode to IDLE or LINK, 4 sends an
        /// NTRIP server config, 5 an NTRIP client config, and 6 and 7 make sure the UHF radio is
        /// powered. Afterwards the SMS controls follow the GSM power state, and a successful setup
        /// stores the chosen mode.
        /// </summary>
        void view_buttonSetupClick(object sender, EventArgs e)
        {
            // Cleared at the start so a Done left from an earlier click is not shown while this
            // one runs.
            view.labelStatus_Text = "";
            // Prefix put in front of each command this method sends through OnWriteLine.
            string beginCommandLine = "$JRELAY,PORTC,";
            // Captured before any branch runs, because a successful setup changes the button text
            // to Update. The final mode-storing step needs the text as it was when the button was
            // clicked.
            bool wasUpdate = view.buttonSetup_Text == "Update";

            if (view.buttonSetup_Text == "Update")
            {
                // Only a Yes writes. Answering No leaves the device, the configs and the grid as
                // they are, though the SMS controls below are still updated.
                if (MessageBox.Show("Do you want to update the S320 receiver with the settings on this page", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    ShowStatusControls();
                    view.labelStatus_Text = "Writing out S320 settings...";
                    // Passing false keeps power-state edits from the grid as differences for the
                    // write.
                    WriteOutS30Settings(false);
                    view.labelStatus_Text = "Re-querying S320 settings...";
                    QueryS320Settings();
                    view.labelStatus_Text = "Done.";
                    HideStatusControls();
                }
            }
            else
            {
                // An index with no case here, including -1 when nothing is selected, does nothing
                // in this switch.
                switch (view.comboBoxSetup_SelectedIndex)
                {
                    // Cases 0 and 1 do the same steps; both send the DIRECT config built from
                    // DirectIP and DirectPort.
                    case 0:
                        // Authorization is checked against the exact string YES. Any other value
                        // takes the else branch, which only shows a message and re-queries.
                        if (db.DataS320Config.S320AuthGSM == "YES")
                        {
                            ShowStatusControls();
                            // The power-on prompt appears only when the state is exactly OFF. If
                            // the user answers No, the sequence still goes on to send the GSM
                            // config and write settings.
                            if (db.DataS320Config.S320PowerstateGSM == "OFF")
                            {
                                if (MessageBox.Show("The GSM modem is not powered on. Do you want to power on the device?", "Power", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    // When the UHF radio is ON it is turned off first; only then
                                    // is the GSM modem turned on.
                                    if (db.DataS320Config.S320PowerstateUHFRadio == "ON")
                                    {
                                        view.labelStatus_Text = "Turning off UHF radio...";
                                        OnWriteLine(beginCommandLine + "$POWERSTATE,UHFRADIO,OFF");
                                        // 25 sleeps of 200 ms hold the UI thread for 5000 ms after
                                        // the radio-off command.
                                        for (int n = 0; n < 25; n++)
                                        {
                                            System.Threading.Thread.Sleep(200);
                                        }
                                    }

                                    view.labelStatus_Text = "Turning on GSM modem...";
                                    OnWriteLine(beginCommandLine + "$POWERSTATE,GSM,ON");
                                    // 50 sleeps of 200 ms give a 10000 ms wait after the GSM-on
                                    // command, so a full switch including the radio step blocks
                                    // for 15 seconds.
                                    for (int n = 0; n < 50; n++)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                    }
                                }
                            }
                            // Example: DirectIP A and DirectPort B give the line
                            // $JRELAY,PORTC,$GSMCFG,DIRECT,A,B.
                            string subCommandLine = "DIRECT," + db.DataS320Config.DirectIP + "," + db.DataS320Config.DirectPort;
                            OnWriteLine(beginCommandLine + "$GSMCFG," + subCommandLine);
                            view.labelStatus_Text = "S320: set GSM config";
                            // One-second pause between sending the GSM config and writing the
                            // remaining settings.
                            System.Threading.Thread.Sleep(1000);
                            view.labelStatus_Text = "Writing out S320 settings...";
                            // The parameterless overload makes Original and Data agree on both
                            // power states before the write, since power was handled by the
                            // commands above.
                            WriteOutS30Settings();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            // Marks success. The button now reads Update, which lets the mode be
                            // stored at the end of this method and makes the next click a plain
                            // update until the combo selection changes.
                            view.buttonSetup_Text = "Update";
                            HideStatusControls();
                        }
                        else
                        {
                            // Unauthorized path: a message, then a re-query so the page shows the
                            // device's current values. The button text stays as it was, so no mode
                            // is stored below.
                            MessageBox.Show("Your receiver is not authorized for the selected mode.");
                            ShowStatusControls();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            HideStatusControls();
                        }

                        break;
                    // Same steps as case 0; the DIRECT command is built inline here instead of
                    // through a sub-command variable.
                    case 1:
                        //Direct Mode
                        if (db.DataS320Config.S320AuthGSM == "YES")
                        {
                            ShowStatusControls();
                            if (db.DataS320Config.S320PowerstateGSM == "OFF")
                            {
                                if (MessageBox.Show("The GSM modem is not powered on. Do you want to power on the device?", "Power", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    if (db.DataS320Config.S320PowerstateUHFRadio == "ON")
                                    {
                                        view.labelStatus_Text = "Turning off UHF radio...";
                                        OnWriteLine(beginCommandLine + "$POWERSTATE,UHFRADIO,OFF");
                                        for (int n = 0; n < 25; n++)
                                        {
                                            System.Threading.Thread.Sleep(200);
                                        }
                                    }
                                    view.labelStatus_Text = "Turning on GSM modem...";
                                    OnWriteLine(beginCommandLine + "$POWERSTATE,GSM,ON");
                                    for (int n = 0; n < 50; n++)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                    }
                                }
                            }
                            OnWriteLine(beginCommandLine + "$GSMCFG,DIRECT," + db.DataS320Config.DirectIP + "," + db.DataS320Config.DirectPort);
                            view.labelStatus_Text = "S320: set GSM config";
                            System.Threading.Thread.Sleep(1000);
                            view.labelStatus_Text = "Writing out S320 settings...";
                            WriteOutS30Settings();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            view.buttonSetup_Text = "Update";
                            HideStatusControls();
                        }
                        else
                        {
                            MessageBox.Show("Your receiver is not authorized for the selected mode.");
                            ShowStatusControls();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            HideStatusControls();
                        }
                        break;

                    case 2:
                        // IDLE Mode
                        if (db.DataS320Config.S320AuthGSM == "YES")
                        {
                            ShowStatusControls();
                            if (db.DataS320Config.S320PowerstateGSM == "OFF")
                            {
                                if (MessageBox.Show("The GSM modem is not powered on. Do you want to power on the device?", "Power", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    if (db.DataS320Config.S320PowerstateUHFRadio == "ON")
                                    {
                                        view.labelStatus_Text = "Turning off UHF radio...";
                                        OnWriteLine(beginCommandLine + "$POWERSTATE,UHFRADIO,OFF");
                                        for (int n = 0; n < 25; n++)
                                        {
                                            System.Threading.Thread.Sleep(200);
                                        }
                                    }

                                    view.labelStatus_Text = "Turning on GSM modem...";
                                    OnWriteLine(beginCommandLine + "$POWERSTATE,GSM,ON");
                                    for (int n = 0; n < 50; n++)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                    }
                                }
                            }
                            // No GSMCFG command is sent for IDLE. The mode is set in
                            // DataS320Config and goes to the device with the settings write below.
                            db.DataS320Config.sGSMMode = "IDLE";
                            view.labelStatus_Text = "Writing out S320 settings...";
                            WriteOutS30Settings();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            view.buttonSetup_Text = "Update";
                            HideStatusControls();
                        }
                        else
                        {
                            MessageBox.Show("Your receiver is not authorized for the selected mode.");
                            ShowStatusControls();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            HideStatusControls();
                        }
                        break;

                    case 3:
                        //LINK Mode
                        if (db.DataS320Config.S320AuthGSM == "YES")
                        {
                            ShowStatusControls();
                            if (db.DataS320Config.S320PowerstateGSM == "OFF")
                            {
                                if (MessageBox.Show("The GSM modem is not powered on. Do you want to power on the device?", "Power", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    if (db.DataS320Config.S320PowerstateUHFRadio == "ON")
                                    {
                                        view.labelStatus_Text = "Turning off UHF radio...";
                                        OnWriteLine(beginCommandLine + "$POWERSTATE,UHFRADIO,OFF");
                                        // A single 5000 ms sleep here, the same total wait as the
                                        // 25-by-200 ms loops in the other cases.
                                        System.Threading.Thread.Sleep(5000);
                                    }

                                    view.labelStatus_Text = "Turning on GSM modem...";
                                    OnWriteLine(beginCommandLine + "$POWERSTATE,GSM,ON");
                                    for (int n = 0; n < 50; n++)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                    }
                                }
                            }
                            // Like IDLE, LINK is only written into the config and is sent with the
                            // settings write.
                            db.DataS320Config.sGSMMode = "LINK";
                            view.labelStatus_Text = "Writing out S320 settings...";
                            WriteOutS30Settings();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            view.buttonSetup_Text = "Update";
                            HideStatusControls();
                        }
                        else
                        {
                            MessageBox.Show("Your receiver is not authorized for the selected mode.");
                            ShowStatusControls();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            HideStatusControls();
                        }
                        break;
                    case 4:
                        //NTRIP Server Mode
                        if (db.DataS320Config.S320AuthGSM == "YES")
                        {
                            ShowStatusControls();
                            if (db.DataS320Config.S320PowerstateGSM == "OFF")
                            {
                                if (MessageBox.Show("The GSM modem is not powered on. Do you want to power on the device?", "Power", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    if (db.DataS320Config.S320PowerstateUHFRadio == "ON")
                                    {
                                        view.labelStatus_Text = "Turning off UHF radio...";
                                        OnWriteLine(beginCommandLine + "$POWERSTATE,UHFRADIO,OFF");
                                        for (int n = 0; n < 25; n++)
                                        {
                                            System.Threading.Thread.Sleep(200);
                                        }
                                    }
                                    view.labelStatus_Text = "Turning on GSM modem...";
                                    OnWriteLine(beginCommandLine + "$POWERSTATE,GSM,ON");
                                    for (int n = 0; n < 50; n++)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                    }
                                }
                            }
                            // Fields follow the prefix in the order address, port, mount point,
                            // username, password, each taken from the Server fields of
                            // DataS320Config. Example: values H, P, M, U and W give
                            // $JRELAY,PORTC,$GSMCFG,SERVER,H,P,M,U,W.
                            OnWriteLine(beginCommandLine + "$GSMCFG,SERVER," + db.DataS320Config.ServerAddress + "," + db.DataS320Config.ServerPort + "," + db.DataS320Config.ServerMountPoint + "," + db.DataS320Config.ServerUsername + "," + db.DataS320Config.ServerPassword);
                            view.labelStatus_Text = "S320: setup NTRIP Server";
                            System.Threading.Thread.Sleep(1000);
                            view.labelStatus_Text = "Writing out S320 settings...";
                            WriteOutS30Settings();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            view.buttonSetup_Text = "Update";
                            HideStatusControls();
                        }
                        else
                        {
                            MessageBox.Show("Your receiver is not authorized for the selected mode.");
                            ShowStatusControls();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            HideStatusControls();
                        }
                        break;
                    case 5:
                        //NTRIP Client Mode
                        if (db.DataS320Config.S320AuthGSM == "YES")
                        {
                            ShowStatusControls();
                            if (db.DataS320Config.S320PowerstateGSM == "OFF")
                            {
                                if (MessageBox.Show("The GSM modem is not powered on. Do you want to power on the device?", "Power", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    if (db.DataS320Config.S320PowerstateUHFRadio == "ON")
                                    {
                                        view.labelStatus_Text = "Turning off UHF radio...";
                                        OnWriteLine(beginCommandLine + "$POWERSTATE,UHFRADIO,OFF");
                                        for (int n = 0; n < 25; n++)
                                        {
                                            System.Threading.Thread.Sleep(200);
                                        }
                                    }
                                    view.labelStatus_Text = "Turning on GSM modem...";
                                    OnWriteLine(beginCommandLine + "$POWERSTATE,GSM,ON");
                                    for (int n = 0; n < 50; n++)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                    }
                                }
                            }
                            // Same field order as the server command, but taken from the NTRIP
                            // fields and with NTRIP as the mode word.
                            OnWriteLine(beginCommandLine + "$GSMCFG,NTRIP," + db.DataS320Config.NTRIPAddress + "," + db.DataS320Config.NTRIPPort + "," + db.DataS320Config.NTRIPMountPoint + "," + db.DataS320Config.NTRIPUsername + "," + db.DataS320Config.NTRIPPassword);
                            view.labelStatus_Text = "S320: setup NTRIP client";
                            System.Threading.Thread.Sleep(1000);
                            view.labelStatus_Text = "Writing out S320 settings...";
                            WriteOutS30Settings();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            view.buttonSetup_Text = "Update";
                            HideStatusControls();
                        }
                        else
                        {
                            MessageBox.Show("Your receiver is not authorized for the selected mode.");
                            ShowStatusControls();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            HideStatusControls();
                        }
                        break;
                    case 6:
                        // UHF Radio Mode
                        if (db.DataS320Config.S320AuthUHFRadio == "YES")
                        {
                            ShowStatusControls();
                            // Reverse of the GSM cases. The UHF radio's authorization and power
                            // are checked, and if the GSM modem is ON it is turned off with a 5000
                            // ms wait before the radio is turned on with a 10000 ms wait.
                            if (db.DataS320Config.S320PowerstateUHFRadio == "OFF")
                            {
                                if (MessageBox.Show("The UHF radio is not powered on. Do you want to power on the device?", "Power", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    if (db.DataS320Config.S320PowerstateGSM == "ON")
                                    {
                                        view.labelStatus_Text = "Turning off GSM modem...";
                                        OnWriteLine(beginCommandLine + "$POWERSTATE,GSM,OFF");
                                        for (int n = 0; n < 25; n++)
                                        {
                                            System.Threading.Thread.Sleep(200);
                                        }
                                    }


                                    view.labelStatus_Text = "Turning on UHF radio...";
                                    OnWriteLine(beginCommandLine + "$POWERSTATE,UHFRADIO,ON");
                                    for (int n = 0; n < 50; n++)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                    }
                                }
                            }
                            // No mode command is sent for the UHF setups; only the settings write
                            // and re-query follow.
                            view.labelStatus_Text = "Writing out S320 settings...";
                            WriteOutS30Settings();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            view.buttonSetup_Text = "Update";
                            HideStatusControls();
                        }
                        break;

                    // Same steps as case 6, plus an unauthorized message and re-query when UHF
                    // radio authorization is not YES.
                    case 7:
                        // UHF Radio Plus BT Mode
                        if (db.DataS320Config.S320AuthUHFRadio == "YES")
                        {
                            ShowStatusControls();
                            if (db.DataS320Config.S320PowerstateUHFRadio == "OFF")
                            {
                                if (MessageBox.Show("The UHF radio is not powered on. Do you want to power on the device?", "Power", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    if (db.DataS320Config.S320PowerstateGSM == "ON")
                                    {
                                        view.labelStatus_Text = "Turning off GSM modem...";
                                        OnWriteLine(beginCommandLine + "$POWERSTATE,GSM,OFF");
                                        for (int n = 0; n < 25; n++)
                                        {
                                            System.Threading.Thread.Sleep(200);
                                        }
                                    }


                                    view.labelStatus_Text = "Turning on UHF radio...";
                                    OnWriteLine(beginCommandLine + "$POWERSTATE,UHFRADIO,ON");
                                    for (int n = 0; n < 50; n++)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                    }
                                }
                            }
                            view.labelStatus_Text = "Writing out S320 settings...";
                            WriteOutS30Settings();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            view.buttonSetup_Text = "Update";
                            HideStatusControls();
                        }
                        else
                        {
                            MessageBox.Show("Your receiver is not authorized for the selected mode.");
                            ShowStatusControls();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            HideStatusControls();
                        }

                        break;
                }
            }
            // Evaluated after every branch, including a declined Update, using the GSM power state
            // as last read into DataS320Config.
            if (db.DataS320Config.S320PowerstateGSM == "ON")
            {
                ShowSMSControls();
                UpdateSMSControls();
            }
            else
            {
                HideSMSControls();
            }

            //Store user's selected mode
            if (!wasUpdate && view.buttonSetup_Text == "Update")
            switch (view.comboBoxSetup_SelectedIndex)
            {
                // Indexes 0 and 1 both store DIRECT, 4 maps to SERVER and 5 to NTRIP, matching the
                // row choice in AddRowsToPropertyControl. This runs after QueryS320Settings, so
                // the value is set in DataS320Config after the re-query has rebuilt the grid.
                case 0:
                    db.DataS320Config.sGSMMode = "DIRECT";
                    break;
                case 1:
                    db.DataS320Config.sGSMMode = "DIRECT";
                    break;
                case 2:
                    db.DataS320Config.sGSMMode = "IDLE";
                    break;
                case 3:
                    db.DataS320Config.sGSMMode = "LINK";
                    break;
                case 4:
                    db.DataS320Config.sGSMMode = "SERVER";
                    break;
                case 5:
                    db.DataS320Config.sGSMMode = "NTRIP";
                    break;
                // Indexes 6 and 7 are UHF setups and leave the GSM mode unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// Defines the grid's four columns in display order: parameter label, current value, new
        /// value and a last column with a blank header. Each row built in AddRowsToPropertyControl
        /// supplies its items in that order.
        /// </summary>
        private void AddColumnsToPropertyControl()
        {
            //************************************** Properties control-related
            view.propertiesControlView1_Columns.Clear();
            view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
            view.propertiesControlView1_Columns.Add("ValueColumn", "Current", -2, HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("OptionsColumn", "Change", -2, HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, HorizontalAlignment.Center);
        }

        /// <summary>
        /// Builds every possible row, then adds only those that apply. Most rows hold a label, a
        /// read-only binding to an OriginalS320Config property for the Current column, and an
        /// editable binding to the same DataS320Config property, as a text box or fixed-choice
        /// combo. General rows are always added; the Bluetooth, GSM and UHF sections only when that
        /// power state is ON. The rows are cleared first, so each rebuild starts empty.
        /// </summary>
        private void AddRowsToPropertyControl()
        {
            //************************************** Properties control-related
            view.propertiesControlView1_Rows.Clear();

            // Header rows get a bold Tahoma 8 font and a single label item.
            CustomRow temp1 = new CustomRow("General Settings:", new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Bold));
            temp1.Items.Add("General Settings:");

            // Buzzer
            CustomRow row2 = new CustomRow("Buzzer");
            row2.Items.Add("Buzzer");
            // Properties are passed by name as strings, so these literals must match the config
            // class's property names.
            row2.Items.Add(db.OriginalS320Config, "S320Buzzer", CustomControls.EditMode.ReadOnly, true);
            row2.Items.Add(db.DataS320Config, "S320Buzzer", CustomControls.EditMode.ComboBox, new string[] { "ON", "OFF" }, true, true);
            // SDLogTIme
            CustomRow row3 = new CustomRow("SDLogTime");
            row3.Items.Add("SD Log UTC Time Offset");
            row3.Items.Add(db.OriginalS320Config, "S320UTCOffset", CustomControls.EditMode.ReadOnly, true);
            // 26 choices: an empty entry, then -12 through 12.
            row3.Items.Add(db.DataS320Config, "S320UTCOffset", CustomControls.EditMode.ComboBox, new string[] { "", "-12", "-11", "-10", "-9", "-8", "-7", "-6", "-5", "-4", "-3", "-2", "-1", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12" }, true, true);            
            //Power: Eclipse
            CustomRow row6 = new CustomRow("Eclipse");
            // This row shows fixed ON text in both value columns and is bound to no config
            // property.
            row6.Items.Add("Power: Eclipse");
            row6.Items.Add("ON");
            row6.Items.Add("ON");
            //Power: UHF Radio
            CustomRow row4 = new CustomRow("Radio");
            row4.Items.Add("Power: UHF Radio");
            // Radio and GSM power can be edited here. Because the setup cases make both power
            // fields equal before writing, such edits are sent only through an Update click.
            row4.Items.Add(db.OriginalS320Config, "S320PowerstateUHFRadio", CustomControls.EditMode.ReadOnly, true);
            row4.Items.Add(db.DataS320Config, "S320PowerstateUHFRadio", CustomControls.EditMode.ComboBox, new string[] { "ON", "OFF" }, true, true);
            //Power: GSM
            CustomRow row5 = new CustomRow("GSM");
            row5.Items.Add("Power: GSM");
            row5.Items.Add(db.OriginalS320Config, "S320PowerstateGSM", CustomControls.EditMode.ReadOnly, true);
            row5.Items.Add(db.DataS320Config, "S320PowerstateGSM", CustomControls.EditMode.ComboBox, new string[] { "ON", "OFF" }, true, true);
            //Power: Bluetooth
            CustomRow row7 = new CustomRow("Bluetooth");
            row7.Items.Add("Power: Bluetooth");
            row7.Items.Add(db.OriginalS320Config, "S320PowerstateBluetooth", CustomControls.EditMode.ReadOnly, true);
            row7.Items.Add(db.DataS320Config, "S320PowerstateBluetooth", CustomControls.EditMode.ComboBox, new string[] { "ON", "OFF" }, true, true);
            // Tilt-x
            CustomRow row8 = new CustomRow("Tilt - X");
            row8.Items.Add("Tilt - X");
            row8.Items.Add(db.OriginalS320Config, "S320TiltX", CustomControls.EditMode.ReadOnly, true);
            row8.Items.Add(db.DataS320Config, "S320TiltX", CustomControls.EditMode.TextBox, true);
            // Tilt-y
            CustomRow row9 = new CustomRow("Tilt - Y");
            row9.Items.Add("Tilt - Y");
            row9.Items.Add(db.OriginalS320Config, "S320TiltY", CustomControls.EditMode.ReadOnly, true);
            row9.Items.Add(db.DataS320Config, "S320TiltY", CustomControls.EditMode.TextBox, true);
            // Calibration-X
            CustomRow row10 = new CustomRow("Calibrate - X");
            row10.Items.Add("Calibrate - X");
            // Calibration rows show only the DataS320Config value, read-only, with no Change item.
            row10.Items.Add(db.DataS320Config, "S320CalibrateX", CustomControls.EditMode.ReadOnly, false);
            // Calibration-Y
            CustomRow row11 = new CustomRow("Calibrate - Y");
            row11.Items.Add("Calibrate - Y");
            row11.Items.Add(db.DataS320Config, "S320CalibrateY", CustomControls.EditMode.ReadOnly, false);
            //Reset Tilt Calibration
            CustomRow row19 = new CustomRow("Reset Tilt Calibration");
            row19.Items.Add("Reset Tilt Calibration");
            row19.Items.Add(db.OriginalS320Config, "S320ResetTiltCalibration", CustomControls.EditMode.ReadOnly, true);
            row19.Items.Add(db.DataS320Config, "S320ResetTiltCalibration", CustomControls.EditMode.ComboBox, new string[] { "YES", "NO" }, true, true);
            
            //Bluetooth Settings:
            CustomRow temp2 = new CustomRow("Bluetooth Settings:", new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Bold));
            temp2.Items.Add("Bluetooth Settings:");
            // Bluetooth Name
            CustomRow row12 = new CustomRow("Bluetooth Name");
            row12.Items.Add("Bluetooth Name");
            row12.Items.Add(db.OriginalS320Config, "BluetoothName", CustomControls.EditMode.ReadOnly, true);
            row12.Items.Add(db.DataS320Config, "BluetoothName", CustomControls.EditMode.TextBox, true);
            // Bluetooth PIN
            CustomRow row13 = new CustomRow("Bluetooth PIN");
            row13.Items.Add("Bluetooth PIN");
            row13.Items.Add(db.OriginalS320Config, "BluetoothPIN", CustomControls.EditMode.ReadOnly, true);
            row13.Items.Add(db.DataS320Config, "BluetoothPIN", CustomControls.EditMode.TextBox, true);
            // Bluetooth MAC
            CustomRow row16 = new CustomRow("BT MAC");
            row16.Items.Add("Bluetooth MAC Address");
            // The MAC address is shown from DataS320Config only and cannot be edited.
            row16.Items.Add(db.DataS320Config, "BluetoothMAC", CustomControls.EditMode.ReadOnly, false);
            
            //GSM Settings:
            CustomRow temp3 = new CustomRow("GSM Settings:", new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Bold));
            temp3.Items.Add("GSM Settings:");
            // Access Point Name
            CustomRow it_apn = new CustomRow("Access Point Name");
            it_apn.Items.Add("Access Point Name");
            it_apn.Items.Add(db.OriginalS320Config, "AccessPointName", CustomControls.EditMode.ReadOnly, true);
            it_apn.Items.Add(db.DataS320Config, "AccessPointName", CustomControls.EditMode.TextBox, true);
            // Access Point Username
            CustomRow it_apn_username = new CustomRow("Access Point Username");
            it_apn_username.Items.Add("Access Point Username");
            it_apn_username.Items.Add(db.OriginalS320Config, "AccessPointUsername", CustomControls.EditMode.ReadOnly, true);
            it_apn_username.Items.Add(db.DataS320Config, "AccessPointUsername", CustomControls.EditMode.TextBox, true);
            // Access Point Password
            CustomRow it_apn_password = new CustomRow("Access Point Password");
            it_apn_password.Items.Add("Access Point Password");
            it_apn_password.Items.Add(db.OriginalS320Config, "AccessPointPassword", CustomControls.EditMode.ReadOnly, true);
            it_apn_password.Items.Add(db.DataS320Config, "AccessPointPassword", CustomControls.EditMode.TextBox, true);

            //UHF Radio Settings:
            CustomRow temp4 = new CustomRow("UHF Radio Settings:", new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Bold));
            temp4.Items.Add("UHF Radio Settings:");
            // Radio Version
            CustomRow row14 = new CustomRow("Radio Version");
            row14.Items.Add("Radio Version");
            // The radio version is shown from OriginalS320Config only, with no Change item.
            row14.Items.Add(db.OriginalS320Config, "RadioVersion", CustomControls.EditMode.ReadOnly, false);
            //Radio Power
            CustomRow row36_1 = new CustomRow("Radio Power");
            row36_1.Items.Add("Radio Power Level");
            row36_1.Items.Add(db.OriginalS320Config, "RadioPower", CustomControls.EditMode.ReadOnly, true);
            // Power-level choices depend on the radio band: 11 values from 20 to 30 in steps of 1
            // for a 900 MHz radio, and the four values 20, 24, 27 and 30 for a 400 MHz one. If
            // neither flag is set, the row has no Change item.
            if (db.DataS320Config.Is900MHzRadio)
            {
                row36_1.Items.Add(db.DataS320Config, "RadioPower", CustomControls.EditMode.ComboBox, new string[] { "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30" }, true, true);
            }
            else if (db.DataS320Config.Is400MHzRadio)
            {
                row36_1.Items.Add(db.DataS320Config, "RadioPower", CustomControls.EditMode.ComboBox, new string[] { "20", "24", "27", "30" }, true, true);
            }
            // Radio Frequency
            CustomRow row35 = new CustomRow("Radio Frequency");
            row35.Items.Add("Radio Frequency");
            row35.Items.Add(db.OriginalS320Config, "RadioFrequency", CustomControls.EditMode.ReadOnly, true);
            row35.Items.Add(db.DataS320Config, "RadioFrequency", CustomControls.EditMode.TextBox, true);
            // Radio Occupied Bandwith
            CustomRow row37 = new CustomRow("Radio Occupied Bandwidth");
            row37.Items.Add("Radio Occupied Bandwidth");
            row37.Items.Add(db.OriginalS320Config, "RadioChannelSpacing", CustomControls.EditMode.ReadOnly, true);
            row37.Items.Add(db.DataS320Config, "RadioChannelSpacing", CustomControls.EditMode.ComboBox, new string[] { "6.25", "12.5", "25.0" }, true, true);
            // Radio Channel
            CustomRow row38 = new CustomRow("Radio Channel");
            row38.Items.Add("Radio Channel");
            row38.Items.Add(db.OriginalS320Config, "RadioChannel", CustomControls.EditMode.ReadOnly, true);
            row38.Items.Add(db.DataS320Config, "RadioChannel", CustomControls.EditMode.TextBox, true);
            // Radio Mode
            CustomRow row39 = new CustomRow("Radio Mode");
            row39.Items.Add("Radio Mode");
            row39.Items.Add(db.OriginalS320Config, "RadioMode", CustomControls.EditMode.ReadOnly, true);
            // Choices come from RadioValidModes split on commas, so a value such as A,B offers A
            // and B.
            row39.Items.Add(db.DataS320Config, "RadioMode", CustomControls.EditMode.ComboBox, db.DataS320Config.RadioValidModes.Split(",".ToCharArray()), true, true);

            //Radio Base Output
            CustomRow row36 = new CustomRow("Base Output");
            row36.Items.Add("Base Output");
            row36.Items.Add(db.OriginalS320Config, "RadioBaseOutput", CustomControls.EditMode.ReadOnly, true);
            row36.Items.Add(db.DataS320Config, "RadioBaseOutput", CustomControls.EditMode.ComboBox, new string[] { "CMR", "ROX", "RTCM3" }, true, true);
            
            // GSM Mode
            CustomRow row22 = new CustomRow("GSM Mode");
            row22.Items.Add("GSM Mode");
            row22.Items.Add(db.OriginalS320Config, "sGSMMode", CustomControls.EditMode.ReadOnly, true);
            // Five GSM mode strings; these are the same strings that sGSMMode is compared against
            // when the mode rows are chosen below.
            row22.Items.Add(db.DataS320Config, "sGSMMode", CustomControls.EditMode.ComboBox, new string[] { "IDLE", "DIRECT", "LINK", "NTRIP", "SERVER" }, true, true);
            // Direct IP
            CustomRow row20 = new CustomRow("Direct IP");
            row20.Items.Add("Direct IP");
            row20.Items.Add(db.OriginalS320Config, "DirectIP", CustomControls.EditMode.ReadOnly, true);
            row20.Items.Add(db.DataS320Config, "DirectIP", CustomControls.EditMode.TextBox, true);
            // Direct Port
            CustomRow row21 = new CustomRow("Direct Port");
            row21.Items.Add("Direct Port");
            row21.Items.Add(db.OriginalS320Config, "DirectPort", CustomControls.EditMode.ReadOnly, true);
            row21.Items.Add(db.DataS320Config, "DirectPort", CustomControls.EditMode.TextBox, true);
            // Link Phone Number
            CustomRow row23 = new CustomRow("Link Phone #");
            row23.Items.Add("Link Phone #");
            row23.Items.Add(db.OriginalS320Config, "LINKPhoneNumber", CustomControls.EditMode.ReadOnly, true);
            row23.Items.Add(db.DataS320Config, "LINKPhoneNumber", CustomControls.EditMode.TextBox, true);
            // LINK Number 1
            CustomRow row24 = new CustomRow("Slot #1: Number");
            row24.Items.Add("Slot #1: Number");
            row24.Items.Add(db.OriginalS320Config, "LINKNumber1", CustomControls.EditMode.ReadOnly, true);
            row24.Items.Add(db.DataS320Config, "LINKNumber1", CustomControls.EditMode.TextBox, true);
            // LINK Number 2
            CustomRow row25 = new CustomRow("Slot #2: Number");
            row25.Items.Add("Slot #2: Number");
            row25.Items.Add(db.OriginalS320Config, "LINKNumber2", CustomControls.EditMode.ReadOnly, true);
            row25.Items.Add(db.DataS320Config, "LINKNumber2", CustomControls.EditMode.TextBox, true);
            // LINK Number 3
            CustomRow row26 = new CustomRow("Slot #3: Number");
            row26.Items.Add("Slot #3: Number");
            row26.Items.Add(db.OriginalS320Config, "LINKNumber3", CustomControls.EditMode.ReadOnly, true);
            row26.Items.Add(db.DataS320Config, "LINKNumber3", CustomControls.EditMode.TextBox, true);
            // LINK Name 1
            CustomRow row27 = new CustomRow("Slot #1: Name");
            row27.Items.Add("Slot #1: Name");
            row27.Items.Add(db.OriginalS320Config, "LINKName1", CustomControls.EditMode.ReadOnly, true);
            row27.Items.Add(db.DataS320Config, "LINKName1", CustomControls.EditMode.TextBox, true);
            // LINK Name 2
            CustomRow row28 = new CustomRow("Slot #2: Name");
            row28.Items.Add("Slot #2: Name");
            row28.Items.Add(db.OriginalS320Config, "LINKName2", CustomControls.EditMode.ReadOnly, true);
            row28.Items.Add(db.DataS320Config, "LINKName2", CustomControls.EditMode.TextBox, true);
            // LINK Name 3
            CustomRow row29 = new CustomRow("Slot #3: Name");
            row29.Items.Add("Slot #3: Name");
            row29.Items.Add(db.OriginalS320Config, "LINKName3", CustomControls.EditMode.ReadOnly, true);
            row29.Items.Add(db.DataS320Config, "LINKName3", CustomControls.EditMode.TextBox, true);
            // LINK Status Messages 1
            CustomRow row32 = new CustomRow("Slot #1: Status Messages");
            row32.Items.Add("Slot #1: Status Messages");
            row32.Items.Add(db.OriginalS320Config, "LinkStatusMessages1", CustomControls.EditMode.ReadOnly, true);
            row32.Items.Add(db.DataS320Config, "LinkStatusMessages1", CustomControls.EditMode.ComboBox, new string[] { "ON", "OFF" }, true, true);
            // LINK Status Messages 2
            CustomRow row33 = new CustomRow("Slot #2: Status Messages");
            row33.Items.Add("Slot #2: Status Messages");
            row33.Items.Add(db.OriginalS320Config, "LinkStatusMessages2", CustomControls.EditMode.ReadOnly, true);
            row33.Items.Add(db.DataS320Config, "LinkStatusMessages2", CustomControls.EditMode.ComboBox, new string[] { "ON", "OFF" }, true, true);
            // LINK Status Messages 3
            CustomRow row34 = new CustomRow("Slot #3: Status Messages");
            row34.Items.Add("Slot #3: Status Messages");
            row34.Items.Add(db.OriginalS320Config, "LinkStatusMessages3", CustomControls.EditMode.ReadOnly, true);
            row34.Items.Add(db.DataS320Config, "LinkStatusMessages3", CustomControls.EditMode.ComboBox, new string[] { "ON", "OFF" }, true, true);
            // NTRIP Address
            CustomRow row30 = new CustomRow("NTRIP Address");
            row30.Items.Add("NTRIP Address");
            row30.Items.Add(db.OriginalS320Config, "NTRIPAddress", CustomControls.EditMode.ReadOnly, true);
            row30.Items.Add(db.DataS320Config, "NTRIPAddress", CustomControls.EditMode.TextBox, true);
            // NTRIP Port
            CustomRow row31 = new CustomRow("NTRIP Port");
            row31.Items.Add("NTRIP Port");
            row31.Items.Add(db.OriginalS320Config, "NTRIPPort", CustomControls.EditMode.ReadOnly, true);
            row31.Items.Add(db.DataS320Config, "NTRIPPort", CustomControls.EditMode.TextBox, true);
            // NTRIP Mount Point
            CustomRow row40 = new CustomRow("NTRIP Mount Point");
            row40.Items.Add("NTRIP Mount Point");
            row40.Items.Add(db.OriginalS320Config, "NTRIPMountPoint", CustomControls.EditMode.ReadOnly, true);
            row40.Items.Add(db.DataS320Config, "NTRIPMountPoint", CustomControls.EditMode.TextBox, true);
            // NTRIP Username
            CustomRow row41 = new CustomRow("NTRIP Username");
            row41.Items.Add("NTRIP Username");
            row41.Items.Add(db.OriginalS320Config, "NTRIPUsername", CustomControls.EditMode.ReadOnly, true);
            row41.Items.Add(db.DataS320Config, "NTRIPUsername", CustomControls.EditMode.TextBox, true);
            // NTRIP Password
            CustomRow row42 = new CustomRow("NTRIP Password");
            row42.Items.Add("NTRIP Password");
            row42.Items.Add(db.OriginalS320Config, "NTRIPPassword", CustomControls.EditMode.ReadOnly, true);
            row42.Items.Add(db.DataS320Config, "NTRIPPassword", CustomControls.EditMode.TextBox, true);

            // Server Address 
            CustomRow row43 = new CustomRow("Server Address");
            row43.Items.Add("Server Address");
            row43.Items.Add(db.OriginalS320Config, "ServerAddress", CustomControls.EditMode.ReadOnly, true);
            row43.Items.Add(db.DataS320Config, "ServerAddress", CustomControls.EditMode.TextBox, true);
            // Server Port
            CustomRow row44 = new CustomRow("Server Port");
            row44.Items.Add("Server Port");
            row44.Items.Add(db.OriginalS320Config, "ServerPort", CustomControls.EditMode.ReadOnly, true);
            row44.Items.Add(db.DataS320Config, "ServerPort", CustomControls.EditMode.TextBox, true);
            // Server Mount Point
            CustomRow row45 = new CustomRow("Server Mount Point");
            row45.Items.Add("Server Mount Point");
            row45.Items.Add(db.OriginalS320Config, "ServerMountPoint", CustomControls.EditMode.ReadOnly, true);
            row45.Items.Add(db.DataS320Config, "ServerMountPoint", CustomControls.EditMode.TextBox, true);
            // Server Username
            CustomRow row46 = new CustomRow("Server Username");
            row46.Items.Add("Server Username");
            row46.Items.Add(db.OriginalS320Config, "ServerUsername", CustomControls.EditMode.ReadOnly, true);
            row46.Items.Add(db.DataS320Config, "ServerUsername", CustomControls.EditMode.TextBox, true);
            // Server Password
            CustomRow row47 = new CustomRow("Server Password");
            row47.Items.Add("Server Password");
            row47.Items.Add(db.OriginalS320Config, "ServerPassword", CustomControls.EditMode.ReadOnly, true);
            row47.Items.Add(db.DataS320Config, "ServerPassword", CustomControls.EditMode.TextBox, true);


            // Add the rows to the properties control now
            view.propertiesControlView1_Rows.Add(temp1);
            view.propertiesControlView1_Rows.Add(row2);
            view.propertiesControlView1_Rows.Add(row3);
            view.propertiesControlView1_Rows.Add(row6);
            // GSM power is added before UHF radio power, the reverse of the order in which the
            // rows were built.
            view.propertiesControlView1_Rows.Add(row5);
            view.propertiesControlView1_Rows.Add(row4);
            view.propertiesControlView1_Rows.Add(row7);
            // The Bluetooth section is added only when the Bluetooth power state is exactly ON.
            if (db.DataS320Config.S320PowerstateBluetooth == "ON")
            {
                view.propertiesControlView1_Rows.Add(temp2);
                view.propertiesControlView1_Rows.Add(row12);
                view.propertiesControlView1_Rows.Add(row13);
                view.propertiesControlView1_Rows.Add(row16);
            }
            if (db.DataS320Config.S320PowerstateGSM == "ON")
            {
                view.propertiesControlView1_Rows.Add(temp3);
                view.propertiesControlView1_Rows.Add(it_apn);
                view.propertiesControlView1_Rows.Add(it_apn_username);
                view.propertiesControlView1_Rows.Add(it_apn_password);
                view.propertiesControlView1_Rows.Add(row22);
                // Link slots are grouped per slot as name, number, then status messages.
                view.propertiesControlView1_Rows.Add(row27);
                view.propertiesControlView1_Rows.Add(row24);
                view.propertiesControlView1_Rows.Add(row32);

                view.propertiesControlView1_Rows.Add(row28);
                view.propertiesControlView1_Rows.Add(row25);
                view.propertiesControlView1_Rows.Add(row33);

                view.propertiesControlView1_Rows.Add(row29);
                view.propertiesControlView1_Rows.Add(row26);
                view.propertiesControlView1_Rows.Add(row34);

                // With no mode selected in the combo, the mode rows follow the GSM mode string
                // read from the device. Once a mode is selected, the selection decides, so the
                // fields that the chosen setup will send are visible before the click. Example:
                // sGSMMode NTRIP with index 4 selected shows the server rows, not the NTRIP rows.
                if (view.comboBoxSetup_SelectedIndex < 0)
                {
                    if (db.DataS320Config.sGSMMode == "DIRECT")
                    {
                        view.propertiesControlView1_Rows.Add(row20);
                        view.propertiesControlView1_Rows.Add(row21);
                    }
                    else if (db.DataS320Config.sGSMMode == "IDLE")
                    {
                    }
                    else if (db.DataS320Config.sGSMMode == "LINK")
                    {
                        view.propertiesControlView1_Rows.Add(row23);
                    }
                    else if (db.DataS320Config.sGSMMode == "NTRIP")
                    {
                        view.propertiesControlView1_Rows.Add(row30);
                        view.propertiesControlView1_Rows.Add(row31);
                        view.propertiesControlView1_Rows.Add(row40);
                        view.propertiesControlView1_Rows.Add(row41);
                        view.propertiesControlView1_Rows.Add(row42);
                    }
                    else if (db.DataS320Config.sGSMMode == "SERVER")
                    {
                        view.propertiesControlView1_Rows.Add(row43);
                        view.propertiesControlView1_Rows.Add(row44);
                        view.propertiesControlView1_Rows.Add(row45);
                        view.propertiesControlView1_Rows.Add(row46);
                        view.propertiesControlView1_Rows.Add(row47);
                    }
                }
                else
                {
                    // The index mapping matches the setup switch: 0 and 1 DIRECT, 2 IDLE with no
                    // rows, 3 LINK, 4 server, 5 NTRIP client. Indexes 6 and 7 add no mode rows.
                    if (view.comboBoxSetup_SelectedIndex == 0 || view.comboBoxSetup_SelectedIndex == 1)
                    {
                        view.propertiesControlView1_Rows.Add(row20);
                        view.propertiesControlView1_Rows.Add(row21);
                    }
                    else if (view.comboBoxSetup_SelectedIndex == 2)
                    {
                    }
                    else if (view.comboBoxSetup_SelectedIndex == 3)
                    {
                        view.propertiesControlView1_Rows.Add(row23);
                    }
                    else if (view.comboBoxSetup_SelectedIndex == 4)
                    {
                        view.propertiesControlView1_Rows.Add(row43);
                        view.propertiesControlView1_Rows.Add(row44);
                        view.propertiesControlView1_Rows.Add(row45);
                        view.propertiesControlView1_Rows.Add(row46);
                        view.propertiesControlView1_Rows.Add(row47);
                    }
                    else if (view.comboBoxSetup_SelectedIndex == 5)
                    {
                        view.propertiesControlView1_Rows.Add(row30);
                        view.propertiesControlView1_Rows.Add(row31);
                        view.propertiesControlView1_Rows.Add(row40);
                        view.propertiesControlView1_Rows.Add(row41);
                        view.propertiesControlView1_Rows.Add(row42);
                    }
                }
            }


            
            // In the UHF section, frequency and bandwidth rows appear for a 400 MHz radio and the
            // channel row for a 900 MHz one. The power level and base output rows appear only when
            // the database marks a base station.
            if (db.DataS320Config.S320PowerstateUHFRadio == "ON")
            {
                view.propertiesControlView1_Rows.Add(temp4);
                view.propertiesControlView1_Rows.Add(row14);
                if (db.DataS320Config.Is400MHzRadio)
                {
                    view.propertiesControlView1_Rows.Add(row35);
                    view.propertiesControlView1_Rows.Add(row37);
                }
                if (db.DataS320Config.Is900MHzRadio)
                {
                    view.propertiesControlView1_Rows.Add(row38);
                }
                view.propertiesControlView1_Rows.Add(row39);
                // BaseStation is read from the shared database itself, not from the S320 config.
                if (db.BaseStation)
                {
                    view.propertiesControlView1_Rows.Add(row36_1);
                    view.propertiesControlView1_Rows.Add(row36);
                }
            }

        }

        /// <summary>
        /// While the flag is set, calls view.propertiesControlView1_UpdateRows on the existing rows
        /// every 2000 ms. The row set itself is rebuilt only by AddRowsToPropertyControl, so which
        /// rows are shown changes only on load or after a re-query.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                view.propertiesControlView1_UpdateRows();
            }
        }

    }
}
