/*
 * Sends a configuration file to the receiver line by line. The constructor disables both close
 * buttons, saves the stream's IgnoreTimeout, forces it true, and starts a 250 ms timer. Each tick
 * checks view.Started; once it is true, the timer stops and ReadInConfigFile runs once on the UI
 * thread, sending each line, handling delay lines and pausing after each command. At the end it
 * re-queries the receiver, restores IgnoreTimeout and re-enables the buttons; the close handlers
 * restore the flag too, and only the disconnect handler closes the stream.
 */
namespace PM3
{
    using System;
    using CommonCode;
    using System.IO;
    using System.Windows.Forms;
    using System.Threading;

    public class LoadConfigControlPresenter
    {
        private ILoadConfigControlView view;
        private CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
        /// <summary>
        /// Value to put back into IgnoreTimeout at the end of reading and in each close handler.
        /// </summary>
        private bool saveIgnoreTimeoutState;
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();

        public LoadConfigControlPresenter(ILoadConfigControlView View)
        {
            this.view = View;
            // Kept disabled until ReadInConfigFile finishes, so the dialog cannot be closed
            // mid-transfer.
            this.view.buttonClose_Enabled = false;
            this.view.buttonDisconnectClose_Enabled = false;
            this.view.buttonCloseClick += new EventHandler(this.view_buttonCloseClick);
            this.view.buttonDisconnectCloseClick += new EventHandler(this.view_buttonDisconnectCloseClick);
            
            this.saveIgnoreTimeoutState = this.view.SerialConnection.Stream.IgnoreTimeout;
            this.view.SerialConnection.Stream.IgnoreTimeout = true;

            timer1.Enabled = true;
            timer1.Interval = 250; //initial read-in period uses 250mSec for initialization
            timer1.Tick += new EventHandler(timer1_Tick);
        }
        /// <summary>
        /// Stopping the timer before reading matters because Application.DoEvents in the wait loop
        /// would otherwise let another tick start a second read.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if(view.Started == true)
            {
                timer1.Enabled = false;
                ReadInConfigFile(view.ConfigFileName);
            }
        }
        private void ReadInConfigFile(string filename)
        {
            view.this_ControlBox = false;
            view.labelStatus_Text = "Reading Config File...";
            try
            {
                using (StreamReader sr = new StreamReader(filename))
                {
                    string str;

                    while ((str = sr.ReadLine()) != null)
                    {
                        // Only a ';' in the very first column marks a comment; an indented ';'
                        // line is sent.
                        if (str.StartsWith(";") == false)
                        {
                            // Lines not starting with "$" are first tried as a delay: an optional
                            // "WAIT," prefix, then an integer with an M, H or S suffix,
                            // upper-cased so case does not matter. E.g. "wait,2m" becomes "2M",
                            // then 2, then 120000 ms. A failed parse, no suffix or a zero delay
                            // falls through and the line is sent like a command.
                            if (str.Trim().StartsWith("$") == false)
                            {
                                try
                                {
                                    string ts = str.Trim().TrimEnd("\r\n".ToCharArray()).ToUpper();
                                    int tsDelay_ms = 0;

                                    if (ts.StartsWith("WAIT,") == true)
                                    {
                                        ts = ts.Substring(5);
                                    }
                                    if (ts.EndsWith("M") == true)
                                    {
                                        ts = ts.TrimEnd("M".ToCharArray());
                                        tsDelay_ms = Int32.Parse(ts);
                                        tsDelay_ms *= 60000;
                                    }
                                    else if (ts.EndsWith("H") == true)
                                    {
                                        ts = ts.TrimEnd("H".ToCharArray());
                                        tsDelay_ms = Int32.Parse(ts);
                                        tsDelay_ms *= (3600000); //60*60*1000
                                    }
                                    else if (ts.EndsWith("S") == true)
                                    {
                                        ts = ts.TrimEnd("S".ToCharArray());
                                        tsDelay_ms = Int32.Parse(ts);
                                        tsDelay_ms *= 1000;
                                    }

                                    if (tsDelay_ms > 0)
                                    {
                                        // Integer division shows whole seconds: 90000 ms prints
                                        // "90".
                                        view.textBoxFileData_Text += "Waiting " + (tsDelay_ms / 1000).ToString() + " seconds...\r\n";
                                        int waitUntil = Environment.TickCount + tsDelay_ms;
                                        // Comparing the difference with zero keeps the wait
                                        // correct across Environment.TickCount wraparound.
                                        while (Environment.TickCount - waitUntil < 0)
                                        {
                                            // Pumps UI messages every 50 ms so the window stays
                                            // responsive during long waits.
                                            Application.DoEvents();
                                            Thread.Sleep(50);
                                        }
                                        // A delay line is consumed here and never sent to the
                                        // receiver.
                                        continue;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                            // A failed write does not stop the file: the echoed line is prefixed
                            // with "ERROR ON LINE: " and the loop goes on.
                            try
                            {
                                OnWriteLine(str.Trim());
                            }
                            catch (Exception) 
                            {
                                view.textBoxFileData_Text += "ERROR ON LINE: ";
                            }
                            view.textBoxFileData_Text += str.Trim() + "\r\n";
                            // Every sent line blocks the UI thread for 500 ms.
                            System.Threading.Thread.Sleep(500); //allow for processing

                            str = str.Trim().ToUpper();

                            // Commands containing "JRELAY" or "PMVXG" anywhere in the line get an
                            // extra 6 s or 5 s pause after the usual 500 ms.
                            if (str.Contains("JRELAY"))
                            {
                                view.textBoxFileData_Text += "Waiting for RELAY command...\r\n";
                                System.Threading.Thread.Sleep(6000);
                            }
                            else if (str.Contains("PMVXG"))
                            {
                                view.textBoxFileData_Text += "Waiting for PMVXG command...\r\n";
                                System.Threading.Thread.Sleep(5000);
                            }
                        }
                    }
                    sr.Close();
                }
            }
            catch (Exception)
            {
                // Any exception not caught inside the loop, including a missing file, ends reading
                // with this message, and the steps below still run.
                MessageBox.Show("Failed to open file " + filename, " ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            System.Threading.Thread.Sleep(100); //allow for last processing

            view.labelStatus_Text = "Re-querying receiver config...";
            // Reads the receiver's settings back after the file's commands.
            view.SerialConnection.Configurator.ReQueryReceiverSettings();
            view.labelStatus_Text = "Done.";
            // Restored only after the re-query, so the re-query also runs with IgnoreTimeout
            // forced true.
            view.SerialConnection.Stream.IgnoreTimeout = this.saveIgnoreTimeoutState;

            view.buttonClose_Enabled = true;
            view.buttonDisconnectClose_Enabled = true;
            view.this_ControlBox = true;
        }

        private void view_buttonCancelClick(object sender, EventArgs e) 
        {
            view.SerialConnection.Stream.IgnoreTimeout = this.saveIgnoreTimeoutState;

            view.FormDialogResult = PM3.FormDialogResult.Close;
            view.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Reports Close; the DialogResult is Cancel in both close paths.
        /// </summary>
        private void view_buttonCloseClick(object sender, EventArgs e) 
        {
            view.SerialConnection.Stream.IgnoreTimeout = this.saveIgnoreTimeoutState;

            view.FormDialogResult = PM3.FormDialogResult.Close;
            view.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Restores the saved flag before closing the stream, then reports Disconnect.
        /// </summary>
        private void view_buttonDisconnectCloseClick(object sender, EventArgs e)
        {
            view.SerialConnection.Stream.IgnoreTimeout = this.saveIgnoreTimeoutState;

            view.SerialConnection.Stream.Close();
            
            view.FormDialogResult = PM3.FormDialogResult.Disconnect;
            view.DialogResult = DialogResult.Cancel;
        }



        private void OnWriteLine(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }

    }
}
