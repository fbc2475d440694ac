/*
 * Implements the log messages view on top of the designer control: each event keeps its handlers
 * in a private delegate field, and button clicks and disposal forward to whatever the presenter
 * built in the constructor has attached. Pass-through properties let that presenter read and set
 * control text, checked, enabled and selection state. It also converts a log file with an external
 * RINEX converter: ConvertToRinex writes a header file and builds a command line, ExecuteCommand
 * starts a thread that waits 2.5 s and runs a BackgroundWorker, and the completion handler hides
 * the progress bar and deletes the header. vShowRinexControls shows the conversion inputs only
 * when a converter executable is found.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CommonCode;
using CustomControls;


namespace PM3
{
	public class LogMessagesControlView : PM3.LogMessagesControl, ILogMessagesControlView
	{
		#region Local Variables

		/// <summary>
		/// Backing field for ControlLoaded; the constructor raises it directly, not a WinForms Load
		/// event.
		/// </summary>
		private System.EventHandler controlLoadedHandler;

		private System.EventHandler controlDisposedHandler;

		private System.EventHandler buttonCloseClickHandler;

		private System.EventHandler buttonLogMessagesClickHandler;

		private System.EventHandler buttonBrowseClickHandler;

		private System.EventHandler buttonApplyClickHandler;

		private GPSDatabase db;
        /// <summary>
        /// Replaced by a new worker on each conversion in threadExecuteCommand; bkgdWorker_DoWork
        /// reports progress through this field, so it refers to the latest worker.
        /// </summary>
        private BackgroundWorker bkgdWorker;
        /// <summary>
        /// Last command line given to ExecuteCommand; the worker start reads it, and the completion
        /// handler reads it to decide whether to delete the header file.
        /// </summary>
        private string sCommandString;

        private SerialConnection _myConnection;

        #endregion


        #region Events

        //=============================================================================================
        //	Event to be raised when the control is loaded
        //=============================================================================================
        public event System.EventHandler ControlLoaded
		{
			// Lock-free add: combine the new handler with the value read, and store the result
			// only if the field still holds that value; otherwise retry with whatever another
			// thread stored.
			add
			{
				System.EventHandler d = controlLoadedHandler;

				System.EventHandler d2;
				do
				{
					d2 = d;
					System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(d2, value);
					// CompareExchange returns the field's previous value; when that differs from
					// d2 the loop runs again from the new value.
					d = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref controlLoadedHandler, value2, d2);
				}
				while ((object)d != d2);
			}
			// Same retry loop as add, using Delegate.Remove; removing a handler that was never
			// added leaves the list as it was.
			remove
			{
				System.EventHandler d = controlLoadedHandler;

				System.EventHandler d2;
				do
				{
					d2 = d;
					System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(d2, value);
					d = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref controlLoadedHandler, value2, d2);
				}
				while ((object)d != d2);
			}
		}


        //=============================================================================================
        //	Event to be raised when the control is disposed
        //=============================================================================================
        public event System.EventHandler ControlDisposed
		{
			// Handlers attached here are invoked from LogMessagesControlView_Disposed.
			add
			{
				System.EventHandler d = controlDisposedHandler;

				System.EventHandler d2;
				do
				{
					d2 = d;
					System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(d2, value);
					d = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref controlDisposedHandler, value2, d2);
				}
				while ((object)d != d2);
			}
			remove
			{
				System.EventHandler d = controlDisposedHandler;

				System.EventHandler d2;
				do
				{
					d2 = d;
					System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(d2, value);
					d = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref controlDisposedHandler, value2, d2);
				}
				while ((object)d != d2);
			}
		}


        //=============================================================================================
        //	Event to be raised when the close button is clicked
        //=============================================================================================
        public event System.EventHandler buttonCloseClick
		{
			// Raised from buttonClose_Click with the button as sender.
			add
			{
				System.EventHandler d = buttonCloseClickHandler;

				System.EventHandler d2;
				do
				{
					d2 = d;
					System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(d2, value);
					d = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref buttonCloseClickHandler, value2, d2);
				}
				while ((object)d != d2);
			}
			remove
			{
				System.EventHandler d = buttonCloseClickHandler;

				System.EventHandler d2;
				do
				{
					d2 = d;
					System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(d2, value);
					d = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref buttonCloseClickHandler, value2, d2);
				}
				while ((object)d != d2);
			}
		}

		//=============================================================================================
		//	Event to be raised when the log messages button is clicked
		//=============================================================================================
		public event System.EventHandler buttonLogMessagesClick
		{
			// Raised from buttonLogMessages_Click.
			add
			{
				System.EventHandler d = buttonLogMessagesClickHandler;

				System.EventHandler d2;
				do
				{
					d2 = d;
					System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(d2, value);
					d = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref buttonLogMessagesClickHandler, value2, d2);
				}
				while ((object)d != d2);
			}
			remove
			{
				System.EventHandler d = buttonLogMessagesClickHandler;

				System.EventHandler d2;
				do
				{
					d2 = d;
					System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(d2, value);
					d = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref buttonLogMessagesClickHandler, value2, d2);
				}
				while ((object)d != d2);
			}
		}


        //=============================================================================================
        //	Event to be raised when the browse button is clicked
        //=============================================================================================
        public event System.EventHandler buttonBrowseClick
		{
			// Raised from buttonBrowse_Click.
			add
			{
				System.EventHandler d = buttonBrowseClickHandler;

				System.EventHandler d2;
				do
				{
					d2 = d;
					System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(d2, value);
					d = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref buttonBrowseClickHandler, value2, d2);
				}
				while ((object)d != d2);
			}
			remove
			{
				System.EventHandler d = buttonBrowseClickHandler;

				System.EventHandler d2;
				do
				{
					d2 = d;
					System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(d2, value);
					d = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref buttonBrowseClickHandler, value2, d2);
				}
				while ((object)d != d2);
			}
		}


        //=============================================================================================
        //	Event to be raised when the apply button is clicked
        //=============================================================================================
        public event System.EventHandler buttonApplyClick
		{
			// Raised from buttonApply_Click.
			add
			{
				System.EventHandler d = buttonApplyClickHandler;

				System.EventHandler d2;
				do
				{
					d2 = d;
					System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(d2, value);
					d = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref buttonApplyClickHandler, value2, d2);
				}
				while ((object)d != d2);
			}
			remove
			{
				System.EventHandler d = buttonApplyClickHandler;

				System.EventHandler d2;
				do
				{
					d2 = d;
					System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(d2, value);
					d = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref buttonApplyClickHandler, value2, d2);
				}
				while ((object)d != d2);
			}
		}

        #endregion
 
        #region Public functionalities

        /// <summary>
        /// Runs on the thread started by ExecuteCommand, so the 2500 ms sleep does not block the UI
        /// thread; sCommandString is read only after the sleep.
        /// </summary>
        private void threadExecuteCommand()
        {
            bkgdWorker = new BackgroundWorker();
            bkgdWorker.DoWork += new DoWorkEventHandler(bkgdWorker_DoWork);
            bkgdWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bkgdWorker_RunWorkerCompleted);
            // Required because bkgdWorker_DoWork calls ReportProgress, which throws
            // InvalidOperationException when this is false.
            bkgdWorker.WorkerReportsProgress = true;

            System.Threading.Thread.Sleep(2500);
            bkgdWorker.RunWorkerAsync(sCommandString);
        }

        /// <summary>
        /// The command is stored in the shared field before the thread starts; a second call within
        /// the 2500 ms sleep overwrites it, so both runs use the newer command.
        /// </summary>
        private void ExecuteCommand(string command)
        {
            sCommandString = command;

            // start the thread
            System.Threading.Thread convertThread = new System.Threading.Thread(new System.Threading.ThreadStart(threadExecuteCommand));
            convertThread.Start();
        }

        private void bkgdWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker was started off the UI thread, so this handler does not run on it;
            // BeginInvoke queues HideProgressBar onto the progress bar's UI thread.
            progressBarRinexConversion.BeginInvoke(new LogMessagesControlView.InvokeDelegate(HideProgressBar));

            // delete rinex_header.txt
            try
            {
                // Deletes only when ConvertToRinex added the header switch, which it does only
                // after writing the file; the relative name resolves against the current directory
                // set there. Delete failures are ignored.
                if (sCommandString.Contains("-Hrinex_header.txt"))
                    System.IO.File.Delete("rinex_header.txt");
            }
            catch (Exception E) { }
        }

        /// <summary>
        /// Touches a control, so it must run on the UI thread; the completion handler reaches it
        /// through BeginInvoke.
        /// </summary>
        public void HideProgressBar()
        {
            progressBarRinexConversion.Visible = false;
        }

        /// <summary>
        /// Runs on a thread-pool thread with sCommandString as e.Argument.
        /// </summary>
        private void bkgdWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // the command is the quoted converter path followed by its arguments
            string command = e.Argument as string;
            // The converter path is the text between the leading quote and the next quote; for
            // "\"C:\\Conv\\R.exe\" a.bin a.25o", exePathEnd is the index of the closing quote, the
            // file name is C:\Conv\R.exe and the arguments are the rest.
            int exePathEnd = command == null ? -1 : command.IndexOf('"', 1);
            // A null argument, one not starting with a quote, or one with no closing quote starts
            // no process.
            if (command == null || !command.StartsWith("\"") || exePathEnd < 0)
                return;

            System.Diagnostics.ProcessStartInfo procStartInfo = new System.Diagnostics.ProcessStartInfo(command.Substring(1, exePathEnd - 1), command.Substring(exePathEnd + 1));
            procStartInfo.CreateNoWindow = true;
            // With shell execute off, the file name is run directly as an executable, and
            // CreateNoWindow then keeps the converter's console hidden.
            procStartInfo.UseShellExecute = false;

            System.Diagnostics.Process proc = System.Diagnostics.Process.Start(procStartInfo);
            // Blocks this worker thread until the converter exits, so RunWorkerCompleted, and with
            // it the header deletion, comes only after conversion ends.
            proc.WaitForExit();

            // Reports 100 once the process has exited.
            bkgdWorker.ReportProgress(100);

            // Releases the Process object's resources; the converter has already exited.
            proc.Close();
        }

        /// <summary>
        /// Does nothing unless the auto-convert box is both checked and visible; vShowRinexControls
        /// sets that visibility.
        /// </summary>
        public void ConvertToRinex()
        {
            if (checkBoxAutoRinexConvert.Checked && checkBoxAutoRinexConvert.Visible)
            {
                try
                {
                    // If neither version radio button is checked, the command keeps only this
                    // opening quote, so bkgdWorker_DoWork finds no closing quote and runs nothing.
                    string RinexConvertCommand = "\"";
                    if (radioButtonV2.Checked)
                    {
                        // Tries the x86 Program Files folder first, then Program Files; if neither
                        // holds the executable, the method returns before any file is written.
                        if (System.IO.File.Exists("C:\\Program Files (x86)\\Hemisphere GNSS Inc\\Rinex Converter\\RinexSLX2.exe"))
                            RinexConvertCommand = "\"C:\\Program Files (x86)\\Hemisphere GNSS Inc\\Rinex Converter\\RinexSLX2.exe\"";
                        else if (System.IO.File.Exists("C:\\Program Files\\Hemisphere GNSS Inc\\Rinex Converter\\RinexSLX2.exe"))
                            RinexConvertCommand = "\"C:\\Program Files\\Hemisphere GNSS Inc\\Rinex Converter\\RinexSLX2.exe\"";
                        else
                            return;
                    }
                    else if (radioButtonV3.Checked)
                    {
                        if (System.IO.File.Exists("C:\\Program Files (x86)\\Hemisphere GNSS Inc\\Rinex Converter\\RinexSLX3.exe"))
                            RinexConvertCommand = "\"C:\\Program Files (x86)\\Hemisphere GNSS Inc\\Rinex Converter\\RinexSLX3.exe\"";
                        else if (System.IO.File.Exists("C:\\Program Files\\Hemisphere GNSS Inc\\Rinex Converter\\RinexSLX3.exe"))
                            RinexConvertCommand = "\"C:\\Program Files\\Hemisphere GNSS Inc\\Rinex Converter\\RinexSLX3.exe\"";
                        else
                            return;
                    }
                    // From here the log path must contain a backslash: with none, LastIndexOf
                    // gives -1, Substring(0, -1) throws, and the outer catch hides the progress
                    // bar without converting.
                    RinexConvertCommand += " ";

                    // make sure we're in the log file directory
                    System.IO.Directory.SetCurrentDirectory(textBoxLogFilename.Text.Substring(0, textBoxLogFilename.Text.LastIndexOf('\\')));

                    //create the rinex_header.txt file
                    string sRinexHeaderPath = textBoxLogFilename.Text.Substring(0, textBoxLogFilename.Text.LastIndexOf('\\')) + "\\rinex_header.txt";
                    // If writing the header fails, the -H switch is never added and conversion
                    // goes on without a header file.
                    try
                    {
                        System.IO.StreamWriter myWriter = new System.IO.StreamWriter(sRinexHeaderPath);
                        // Each header line is a value padded to 60 columns followed by a label
                        // padded to 20, the fixed RINEX header layout with labels in columns 61 to
                        // 80.
                        myWriter.WriteLine(textBoxRinexSiteName.Text.PadRight(60, ' ') + "MARKER NAME".PadRight(20, ' '));
                        myWriter.WriteLine(textBoxRinexSiteNumber.Text.PadRight(60, ' ') + "MARKER NUMBER".PadRight(20, ' '));
                        myWriter.WriteLine(textBoxRinexObserverAgency.Text.PadRight(60, ' ') + "OBSERVER / AGENCY".PadRight(20, ' '));
                        // The receiver line fills its 60 value columns with three 20-column fields
                        // from db instead of one text box.
                        myWriter.WriteLine(db.SerialNumber.ToString().PadRight(20, ' ') + db.ReceiverEngine.ToString().PadRight(20, ' ') + db.InUseAppFWVersion.ToString().PadRight(20, ' ') + "REC # / TYPE / VERS".PadRight(20, ' '));
                        myWriter.WriteLine(textBoxRinexAntennaNumberType.Text.PadRight(60, ' ') + "ANT # / TYPE".PadRight(20, ' '));
                        myWriter.WriteLine(textBoxRinexAntennaDelta.Text.PadRight(60, ' ') + "ANTENNA: DELTA H/E/N".PadRight(20, ' '));
                        myWriter.WriteLine(db.XYZCoordinates.PadRight(60, ' ') + "APPROX POSITION XYZ".PadRight(20, ' '));
                        myWriter.Flush();
                        myWriter.Close();

                        // A relative name works because the current directory was just set to the
                        // log file's folder.
                        RinexConvertCommand += " -Hrinex_header.txt";
                    }
                    catch (Exception ex) { }

                    // get the log file name
                    string sLogFilename = textBoxLogFilename.Text.Substring(textBoxLogFilename.Text.LastIndexOf('\\') + 1);
                    // The log file is passed by name only, also relative to that folder.
                    RinexConvertCommand += " " + sLogFilename;

                    // get rid of extension
                    try
                    {
                        // With no dot, LastIndexOf gives -1, Substring throws, and the catch keeps
                        // the whole name; "site.bin" becomes "site" while "site" stays "site".
                        sLogFilename = sLogFilename.Substring(0, sLogFilename.LastIndexOf('.'));
                    }
                    catch (Exception e) { }

                    // Output names are base name, dot, year modulo 100 and a letter; base "site"
                    // in a year ending in 25 gives "site.25o" here and "site.25n" on the next
                    // line.
                    RinexConvertCommand += " " + sLogFilename + "." + (DateTime.Now.Year % 100).ToString() + "o";
                    RinexConvertCommand += " " + sLogFilename + "." + (DateTime.Now.Year % 100).ToString() + "n";

                    // The third output, ending in g, is added only when db reports GLONASS as
                    // authorized.
                    if (db.AuthorizedGLONASS)
                    {
                        RinexConvertCommand += " " + sLogFilename + "." + (DateTime.Now.Year % 100).ToString() + "g";
                    }

                    // show the progress bar
                    progressBarRinexConversion.Visible = true;


                    // execute the SLX conversion command buddy
                    ExecuteCommand(RinexConvertCommand);
                }
                catch (Exception e)
                {
                    // Reached when a path, directory or thread step throws; hides the bar if it
                    // was already shown.
                    progressBarRinexConversion.Visible = false;
                }
            }
        }

        /// <summary>
        /// Sets every RINEX input to the same visibility; the download link is left to the caller.
        /// </summary>
        private void SetRinexControlsVisible(bool bVisible)
        {
            checkBoxAutoRinexConvert.Visible = bVisible;
            radioButtonV2.Visible = bVisible;
            radioButtonV3.Visible = bVisible;
            labelRinexAntennaDelta.Visible = bVisible;
            labelRinexAntennaInfo.Visible = bVisible;
            labelRinexObserverAgency.Visible = bVisible;
            labelRinexSiteName.Visible = bVisible;
            labelRinexSiteNumber.Visible = bVisible;
            textBoxRinexAntennaDelta.Visible = bVisible;
            textBoxRinexAntennaNumberType.Visible = bVisible;
            textBoxRinexObserverAgency.Visible = bVisible;
            textBoxRinexSiteName.Visible = bVisible;
            textBoxRinexSiteNumber.Visible = bVisible;
        }

        /// <summary>
        /// When enabled, the inputs appear only if the version-2 converter exists in one of the two
        /// folders, and the download link appears otherwise; when disabled, both the inputs and the
        /// link are hidden. The version-3 executable is not checked here.
        /// </summary>
        public void vShowRinexControls(bool bEnabled)
        {
            if (bEnabled)
            {
                // make sure RinexSLX2.exe is in fact present
                if (System.IO.File.Exists("C:\\Program Files (x86)\\Hemisphere GNSS Inc\\Rinex Converter\\RinexSLX2.exe") ||
                    System.IO.File.Exists("C:\\Program Files\\Hemisphere GNSS Inc\\Rinex Converter\\RinexSLX2.exe"))
                {
                    SetRinexControlsVisible(true);

                    linkLabelDownloadRinexTools.Visible = false;
                }
                else
                {
                    SetRinexControlsVisible(false);

                    linkLabelDownloadRinexTools.Visible = true;
                }
            }
            else
            {
                SetRinexControlsVisible(false);

                linkLabelDownloadRinexTools.Visible = false;
            }
        }
		#endregion



		#region Properties
        /// <summary>
        /// the serial connection
        /// </summary>
        public SerialConnection SerialConnection { get { return _myConnection; } }

       

		#endregion



		#region Constructors

		/// <summary>
		/// Order matters: the presenter is built before ControlLoaded is raised below, so handlers
		/// it attaches during its construction receive that event.
		/// </summary>
		public LogMessagesControlView(CommonCode.SerialConnection inConnection)
		{
			_myConnection = inConnection;
            db = GPSDatabase.Instance;


            ILogMessagesControlView logMessagesControlView = this;
            LogMessagesControlPresenter logMessagesControlPresenter = new LogMessagesControlPresenter(logMessagesControlView);
			
			// Register event handlers
			this.Disposed += new System.EventHandler(this.LogMessagesControlView_Disposed);
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			this.buttonLogMessages.Click += new System.EventHandler(this.buttonLogMessages_Click);
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			
			// Set before ControlLoaded is raised, so a handler reading
			// comboBoxAutomaticFiles_SelectedIndex sees 0; the list must hold at least one item
			// here or this throws.
			comboBoxAutomaticFiles.SelectedIndex = 0;
			
			// Copied to a local before the null check so a concurrent removal cannot empty the
			// field between the check and the call.
			System.EventHandler eventControlLoaded = this.controlLoadedHandler;
			if (eventControlLoaded != null)
			{
				eventControlLoaded(this, new System.EventArgs());
			}

            // Runs after ControlLoaded, so these settings override any the load handlers made on
            // the same controls; CAN receivers get the config box forced on and locked, and the
            // timestamp, settings and apply controls hidden.
            if (db.bIsCANreceiver)
            {
                checkBoxIncludeReceiverConfig.Checked = true;
                checkBoxIncludeReceiverConfig.Enabled = false;
                checkBoxTimestamps.Visible = false;
                labelSettings.Visible = false;
                comboBoxSettings.Visible = false;
                buttonApply.Visible = false;
            }
            else
            {
                checkBoxIncludeReceiverConfig.Enabled = true;
                checkBoxTimestamps.Visible = true;
                labelSettings.Visible = true;
                comboBoxSettings.Visible = true;
                buttonApply.Visible = true;
            }
		}

		#endregion


		#region Event handler methods
		/// <summary>
		/// Forwards the click with the original sender and args; with no subscribers nothing
		/// happens. The three click handlers below follow the same pattern.
		/// </summary>
		private void buttonApply_Click(object sender, System.EventArgs e)
		{
			System.EventHandler eventButtonApplyClick = this.buttonApplyClickHandler;
			if (eventButtonApplyClick != null)
			{
				eventButtonApplyClick(sender, e);
			}
		}


		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			System.EventHandler eventButtonBrowseClick = this.buttonBrowseClickHandler;
			if (eventButtonBrowseClick != null)
			{
				eventButtonBrowseClick(sender, e);
			}
		}

		private void buttonLogMessages_Click(object sender, System.EventArgs e)
		{
			System.EventHandler eventButtonLogMessagesClick = this.buttonLogMessagesClickHandler;
			if (eventButtonLogMessagesClick != null)
			{
				eventButtonLogMessagesClick(sender, e);
			}
		}


		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			System.EventHandler eventButtonCloseClick = this.buttonCloseClickHandler;
			if (eventButtonCloseClick != null)
			{
				eventButtonCloseClick(sender, e);
			}
		}

		/// <summary>
		/// Relays the component's Disposed event as ControlDisposed, passing this control as
		/// sender.
		/// </summary>
		private void LogMessagesControlView_Disposed(object sender, System.EventArgs e)
		{
			System.EventHandler eventControlDisposed = this.controlDisposedHandler;
			if (eventControlDisposed != null)
			{
				eventControlDisposed(sender, e);
			}
		}
		
		#endregion
		#region Public methods and events
		
		public void propertiesControlView1_UpdateRows()
		{
			this.propertiesControlView1.UpdateRows();
		}

		public void propertiesControlView1_Bind()
		{
			this.propertiesControlView1.Bind();
		}
		
		#endregion
		#region Public properties
		public CustomControls.CustomRowCollection propertiesControlView1_Rows
		{
			get
			{
				return this.propertiesControlView1.Rows;
			}
		}

		public CustomControls.CustomColumnCollection propertiesControlView1_Columns
		{
			get
			{
				return this.propertiesControlView1.Columns;
			}
		}

		/// <summary>
		/// The setter assigns only when the text differs; the other string properties below do the
		/// same, while the bool, int and image properties assign directly.
		/// </summary>
		public string labelTitle_Text
		{
			get
			{
				return this.labelTitle.Text;
			}
			set
			{
				if (this.labelTitle.Text != value)
				{
					this.labelTitle.Text = value;
				}
			}
		}
		
		public string textBoxLogFilename_Text
		{
			get
			{
				return this.textBoxLogFilename.Text;
			}
			set
			{
				if (this.textBoxLogFilename.Text != value)
				{
					this.textBoxLogFilename.Text = value;
				}
			}
		}

		public string labelLogFileInfo_Text
		{
			get
			{
				return this.labelLogFileInfo.Text;
			}
			set
			{
				if (this.labelLogFileInfo.Text != value)
				{
					this.labelLogFileInfo.Text = value;
				}
			}
		}

		public string buttonLogMessages_Text
		{
			get
			{
				return this.buttonLogMessages.Text;
			}
			set
			{
				if (this.buttonLogMessages.Text != value)
				{
					this.buttonLogMessages.Text = value;
				}
			}
		}

		public System.Drawing.Image pictureBoxLogging_Image
		{
			get
			{
				return this.pictureBoxLogging.Image;
			}
			set
			{
				this.pictureBoxLogging.Image = value;
			}
		}

		public bool checkBoxIncludeReceiverConfig_Checked
		{
			get
			{
				return this.checkBoxIncludeReceiverConfig.Checked;
			}
			set
			{
				this.checkBoxIncludeReceiverConfig.Checked = value;
			}
		}

		public bool buttonLogMessages_Enabled
		{
			get
			{
				return this.buttonLogMessages.Enabled;
			}
			set
			{
				this.buttonLogMessages.Enabled = value;
			}
		}

		/// <summary>
		/// Values outside -1 to Items.Count - 1 make the ComboBox throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public int comboBoxSettings_SelectedIndex
		{
			get
			{
				return this.comboBoxSettings.SelectedIndex;
			}
			set
			{
				this.comboBoxSettings.SelectedIndex = value;
			}
		}

		/// <summary>
		/// Same index range rule as comboBoxSettings_SelectedIndex.
		/// </summary>
		public int comboBoxAutomaticFiles_SelectedIndex
		{
			get
			{
				return this.comboBoxAutomaticFiles.SelectedIndex;
			}
			set
			{
				this.comboBoxAutomaticFiles.SelectedIndex = value;
			}
		}

		public bool checkBoxTimestamps_Checked
		{
			get
			{
				return this.checkBoxTimestamps.Checked;
			}
			set
			{
				this.checkBoxTimestamps.Checked = value;
			}
		}

		public bool textBoxLogFilename_Enabled
		{
			get
			{
				return this.textBoxLogFilename.Enabled;
			}
			set
			{
				this.textBoxLogFilename.Enabled = value;
			}
		}

		public bool buttonBrowse_Enabled
		{
			get
			{
				return this.buttonBrowse.Enabled;
			}
			set
			{
				this.buttonBrowse.Enabled = value;
			}
		}

		public bool checkBoxIncludeReceiverConfig_Enabled
		{
			get
			{
				return this.checkBoxIncludeReceiverConfig.Enabled;
			}
			set
			{
				this.checkBoxIncludeReceiverConfig.Enabled = value;
			}
		}

		public bool checkBoxTimestamps_Enabled
		{
			get
			{
				return this.checkBoxTimestamps.Enabled;
			}
			set
			{
				this.checkBoxTimestamps.Enabled = value;
			}
		}

		public bool comboBoxSettings_Enabled
		{
			get
			{
				return this.comboBoxSettings.Enabled;
			}
			set
			{
				this.comboBoxSettings.Enabled = value;
			}
		}

		public bool comboBoxAutomaticFiles_Enabled
		{
			get
			{
				return this.comboBoxAutomaticFiles.Enabled;
			}
			set
			{
				this.comboBoxAutomaticFiles.Enabled = value;
			}
		}

		public bool buttonApply_Enabled
		{
			get
			{
				return this.buttonApply.Enabled;
			}
			set
			{
				this.buttonApply.Enabled = value;
			}
		}

		public bool propertiesControlView1_Enabled
		{
			get
			{
				return this.propertiesControlView1.Enabled;
			}
			set
			{
				this.propertiesControlView1.Enabled = value;
			}
		}

		
		#endregion

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support
		/// Do not modify the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogging)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // panel2
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

        private void checkBoxAutoRinexConvert_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Explicit implementation; the unqualified Update() inside calls Control.Update, which
        /// repaints invalidated areas at once.
        /// </summary>
        void ILogMessagesControlView.Update()
        {
            Update();
        }

        /// <summary>
        /// a delegate to be used for invokes and begininvokes
        /// </summary>
        public delegate void InvokeDelegate();
		
	}
}
