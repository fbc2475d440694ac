/*
 * Drives a second, "link" serial port in the UI. The constructor subscribes to the view's events
 * and starts a one-second WinForms timer. Loading fills the port list, the connect button opens or
 * closes the port through the view, and the send button writes a typed command and echoes it into
 * db.LinkData. On each tick the timer copies the shared GPSDatabase terminal and link text into
 * the view and, when output forwarding is on, flushes db.TemporaryLinkOutputData to the port.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;


using CommonCode;
using System.Threading;

namespace PM3
{
    public class LinkPortsControlPresenter
    {
        private ILinkPortsControlView view;
        /// <summary>
        /// Cleared on disposal so that ticks stop using the view and the timer.
        /// </summary>
        private bool TimerEnabled;
        private GPSDatabase db = GPSDatabase.Instance;
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();

        public LinkPortsControlPresenter(ILinkPortsControlView View)
        {
            view = View;
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);

            view.buttonLinkConnectClick += new EventHandler(view_buttonLinkConnectClick);
            view.buttonLinkSendClick += new EventHandler(view_buttonLinkSendClick);
            view.buttonLinkTerminalPauseClick += new EventHandler(view_buttonLinkTerminalPauseClick);
            view.checkBoxLinkAllInputToReceiverCheckStateChanged += new EventHandler(view_checkBoxLinkAllInputToReceiverCheckStateChanged);
            view.checkBoxLinkAllOutputToPortCheckStateChanged += new EventHandler(view_checkBoxLinkAllOutputToPortCheckStateChanged);

             // The timer starts at construction, before the control loads. It ticks on the UI
             // thread, so ticks never run concurrently with the button handlers.
             timer1.Enabled = true;
             TimerEnabled = true;
             timer1.Interval = 1000;
             timer1.Tick += new EventHandler(timer1_Tick);

        }

        void view_ControlLoaded(object sender, EventArgs e)
        {
            // Initialize controls here
            this.InitializeLinkPorts();
        }

        private void view_ControlDisposed(object sender, EventArgs e)
        {
            // The timer is released with the view; this flag stops a pending tick from touching it.
            TimerEnabled = false;
            timer1.Dispose();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // A paused terminal skips the whole tick: both the display refresh and the
            // pending-output flush wait until the user resumes.
            if (TimerEnabled && (!db.PauseLinkTerminal))
            {
                // Update the message displays.
                view.textBoxSerialTerminal_Text = db.TerminalData;

                view.textBoxLinkTerminal_Text = db.LinkData;

                // send any data needed to passthrough ports
                if ((db.LinkOutput) && (db.TemporaryLinkOutputData.Length > 0))
                {
                    // The database is the lock object, the same one its appends take.
                    lock (db)
                    {
                        // The write and the clear happen inside one lock, so an append that also
                        // locks db cannot slip in between them and be wiped.
                        view.WriteLinkPort(db.TemporaryLinkOutputData, false);
                        db.TemporaryLinkOutputData = "";
                    }
                    
                    
                }
            }
        }

        private void view_checkBoxLinkAllInputToReceiverCheckStateChanged(object sender, EventArgs e)
        {
            db.LinkInput = view.checkBoxLinkAllInputToReceiver_Checked;
        }

        private void view_checkBoxLinkAllOutputToPortCheckStateChanged(object sender, EventArgs e)
        {
            db.LinkOutput = view.checkBoxLinkAllOutputToPort_Checked;
        }

        private void view_buttonLinkConnectClick(object sender, EventArgs e)
        {
            /* User pushes "Connect" button */
            view.comboBoxLinkPort_Enabled = !view.comboBoxLinkPort_Enabled;
            // Both combo boxes are flipped together, so the baud-rate box's new state tells which
            // way to go: disabled means the user is connecting.
            view.comboBoxLinkBaudRate_Enabled = !view.comboBoxLinkBaudRate_Enabled;
            if (view.comboBoxLinkBaudRate_Enabled == false)
            {
                string sStatus = view.OpenLinkPort(view.comboBoxLinkPort_Text, view.comboBoxLinkBaudRate_Text);
                // OpenLinkPort returns an empty string on success; any text is an error.
                // Re-enabling both boxes leaves the button on "Connect" so the user can retry.
                if (sStatus.Length > 0)
                {
                    view.comboBoxLinkPort_Enabled = true;
                    view.comboBoxLinkBaudRate_Enabled = true;
                }
                else
                {
                    // Resets the link text on each successful open.
                    db.LinkData = " ";
                    view.buttonLinkConnect_Text = "Close";
                }
            }
            else
            {
                view.buttonLinkConnect_Text = "Connect";
                view.DisconnectLinkPort();
                
            }
        }


        void OnWriteLine(string str)
        {
            // May throw
            view.WriteLinkPort(str, true);
        }

        private void view_buttonLinkSendClick(object sender, EventArgs e)
        {
            /* User pushes "Send" */
            OnWriteLine(view.comboBoxLinkCommands_Text);
            lock (db)
            {
                // The echo is appended under the same db lock the timer takes for its flush.
                db.LinkData += view.comboBoxLinkCommands_Text + "\r\n";
            }

            // The history stores the uppercase form of the command.
            if (!view.comboBoxLinkCommands_Items.Contains(view.comboBoxLinkCommands_Text))
            {
                view.comboBoxLinkCommands_Items.Add(view.comboBoxLinkCommands_Text.ToUpper());
            }
            view.comboBoxLinkCommands_Text = "";
        }

        private void view_buttonLinkTerminalPauseClick(object sender, EventArgs e)
        {
            db.PauseLinkTerminal = !db.PauseLinkTerminal;
            if (db.PauseLinkTerminal == true)
            {
                view.buttonLinkTerminalPause_Text = "resume";
            }
            else
            {
                view.buttonLinkTerminalPause_Text = "pause";
            }
        }

        public void InitializeLinkPorts()
        {
            view.comboBoxLinkPort_Items.Clear();
            string[] AvailablePorts = SerialPort.GetPortNames();
            string s;
            foreach (string s_pn in AvailablePorts)
            {
                // COM0 and db.CurrentPort are left out of the list.
                if ((s_pn != "COM0") && (s_pn != db.CurrentPort))
                {
                    s = s_pn;
                    // Trailing non-digit characters are trimmed, so a reported name of "COM7x" is
                    // listed as "COM7".
                    while ((s[s.Length - 1] < '0') || (s[s.Length - 1] > '9'))
                    { 
                        s = s.Substring(0, s.Length - 1);
                    }
                    view.comboBoxLinkPort_Items.Add(s);
                    
                }
            }
            try
            {
                // this line causes exceptions if the comboboxitems are empty
                view.comboBoxLinkPort_SelectedIndex = 0;
               
            }
            catch (Exception)
            {
                // When no port can be selected, Connect is disabled so that nothing is opened
                // without a selection.
                view.buttonLinkConnect_Enabled = false;
            }
            
            view.comboBoxLinkBaudRate_Text = "19200";

            // Turn off link I/O
            view.checkBoxLinkAllInputToReceiver_Checked = db.LinkInput = false;
            // The chained assignments clear both the database flags and the checkboxes, so
            // forwarding starts off each time the control loads.
            view.checkBoxLinkAllOutputToPort_Checked = db.LinkOutput = false;
        }
    }
}
