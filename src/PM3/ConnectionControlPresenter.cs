/*
 * Drives the startup connection screen: it listens to the view's events, lets the user choose a
 * serial port, a TCP/IP address or a demo data file, and opens or closes the stream held in
 * view.SerialConnection. Search and the demo OK button act as toggles: with no open stream they
 * build one through a factory, attach the status handlers and open it; with one open they close it
 * and hide the launch buttons. Stream events update the status lines, lock inputs during a search
 * and show the launch buttons once connected. Launching either application saves the working
 * settings to the registry first.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using CommonCode;
using CustomControls;
using Microsoft.Win32;
using PM3.Properties;
using System.ComponentModel;

namespace PM3
{
	public class ConnectionControlPresenter
	{
		private IConnectionControl view;
		private GPSDatabase db = GPSDatabase.Instance;
		private CommonResources cr = new CommonResources();
	    private PocketMaxRegistryHandler registryHandler = PocketMaxRegistryHandler.Instance;
        /// <summary>
        /// Set only when the user picks a file in the external file dialog, and passed to the file
        /// stream factory when the demo stream is opened.
        /// </summary>
        private string ExternalDemoFileName = "";
		
		/// <summary>
		/// Wires every view event before anything can fire and fills the IP and port boxes from the
		/// registry right away, so the TCP/IP panel shows the last used socket even before load.
		/// </summary>
		public ConnectionControlPresenter(IConnectionControl View)
		{
		    view = View;
            db.PropertyChanged += new PropertyChangedEventHandler(db_PropertyChanged);
            view.ControlLoad += new System.EventHandler (view_ControlLoad);
            view.buttonSearchClick += new System.EventHandler(view_buttonSearchClick);
            view.buttonDemoClick += new System.EventHandler(view_buttonDemoClick);
            view.buttonGoToConfigMinClick += new System.EventHandler(view_buttonGoToConfigMinClick);
            view.buttonGoToPocketMAXClick += new System.EventHandler(view_buttonGoToPocketMAXClick);
            view.ControlDisposed += new System.EventHandler(view_ControlDisposed);
		    view.comboBoxModeSelectedIndexChanged += new System.EventHandler(view_comboBoxModeSelectedIndexChanged);
            view.menuItemExitClick += new System.EventHandler(view_menuItemExitClick);
            view.buttonDemoFileCancelClick += new System.EventHandler(view_buttonDemoFileCancelClick);
            view.buttonDemoFileOKClick += new System.EventHandler(view_buttonDemoFileOKClick);
            view.comboBoxDemoFileOptionsSelectedIndexChanged += new System.EventHandler(view_comboBoxDemoFileOptionsSelectedIndexChanged);
            view.comboBoxConnectionTypeSelectedIndexChanged += new System.EventHandler(view_comboBoxConnectionTypeSelectedIndexChanged);
		    view.textBoxIP_Text = registryHandler.SocketAddress;
		    view.textBoxPort_Text = registryHandler.SocketPort;

		}

        /// <summary>
        /// Ends the whole application, not just this screen.
        /// </summary>
        void view_menuItemExitClick(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }
		
		/// <summary>
		/// Index 0 shows the serial panel and leaves Search as it is unless no ports were found, in
		/// which case it is disabled; index 1 shows the TCP/IP panel and always enables Search. Any
		/// other index changes nothing.
		/// </summary>
		void view_comboBoxConnectionTypeSelectedIndexChanged(object sender, System.EventArgs e)
		{
		    switch (view.comboBoxConnectionType_SelectedIndex)
            {
                case 0: //Serial
                    ShowSerialSettingsPanel();
                    if (view.comboBoxPorts_Items.Count == 0)
                    {
                        view.buttonSearch_Enabled = false;
                    }
                    break;
                case 1: //TCP/IP
                    ShowTCPIPConnectionPanel();
                    view.buttonSearch_Enabled = true;
                    break;
            }
		}

        private void ShowSerialSettingsPanel()
        {
            view.panelTCPIPSettings_SendToBack();
            view.panelSerialSettings_BringToFront();
        }

        private void ShowTCPIPConnectionPanel()
        {
            view.panelSerialSettings_SendToBack();
            view.panelTCPIPSettings_BringToFront();
        }
		
		/// <summary>
		/// Any index other than 1, such as the 0 that StartDemoClick selects, returns at once.
		/// Choosing a file stores its path and runs the OK handler directly to open the demo
		/// stream; cancelling the dialog runs the cancel handler, which restores the inputs.
		/// </summary>
		void view_comboBoxDemoFileOptionsSelectedIndexChanged(object sender, System.EventArgs e)
		{
		    if (view.comboBoxDemoFileOptions_SelectedIndex != 1) //External File
            {
                return;
            }
            OpenFileDialog DemoFileDialog = new OpenFileDialog();
            if (DemoFileDialog.ShowDialog() == DialogResult.OK)
            {
                ExternalDemoFileName = DemoFileDialog.FileName;
                //Close the Demo File Dialog
                view_buttonDemoFileOKClick(null, null);
            }
            else
            {
                view_buttonDemoFileCancelClick(null, null);
            }
            // The dialog is disposed on both paths once its result has been handled.
            DemoFileDialog.Dispose();
		}
		
		/// <summary>
		/// Returns the screen to its idle state: every input re-enabled, status lines cleared, the
		/// Demo button relabelled and the receiver port reset to PORTA.
		/// </summary>
		private void CancelDemoClick()
		{
			view.comboBoxMode_Enabled = true;
			view.comboBoxPorts_Enabled = true;
			view.comboBoxBaudRate_Enabled = true;
		    view.comboBoxConnectionType_Enabled = true;
            view.textBoxIP_Enabled = true;
            view.textBoxPort_Enabled = true;
            view.labelStatusLine1_Text = "";
            view.labelStatusLine2_Text = "";
            view.buttonSearch_Enabled = true;
            view.buttonDemo_Enabled = true;
            view.buttonDemo_Text = "Demo Mode";
			db.DataRxConfig.Thisport = "PORTA";
		}

        /// <summary>
        /// Locks every connection input and swaps the status panel for the demo file panel; option
        /// 0 is preselected so a fresh demo starts with the first choice rather than the external
        /// file.
        /// </summary>
        private void StartDemoClick()
        {
            view.buttonDemo_Enabled = false;
            view.buttonSearch_Enabled = false;
            view.comboBoxBaudRate_Enabled = false;
            view.comboBoxMode_Enabled = false;
            view.comboBoxPorts_Enabled = false;
		    view.comboBoxConnectionType_Enabled = false;
            view.textBoxPort_Enabled = false;
            view.textBoxIP_Enabled = false;
            view.comboBoxDemoFileOptions_SelectedIndex = 0;
            view.panelStatus_SendToBack();
            view.panelDemoFile_BringToFront();
        }

		/// <summary>
		/// The Demo button's caption decides its action: "Cancel" undoes demo mode, any other text
		/// starts choosing a demo file.
		/// </summary>
		void view_buttonDemoClick(object sender, System.EventArgs e)
		{
			if (view.buttonDemo_Text == "Cancel")
			{
                CancelDemoClick();
			}
			else
			{
				StartDemoClick();
			}
		}

		/// <summary>
		/// Undoes StartDemoClick: inputs enabled again and the status panel brought back in front
		/// of the demo file panel.
		/// </summary>
		void view_buttonDemoFileCancelClick(object sender, System.EventArgs e)
		{
            view.buttonDemo_Enabled = true;
            view.buttonSearch_Enabled = true;
            view.comboBoxBaudRate_Enabled = true;
            view.comboBoxMode_Enabled = true;
            view.comboBoxPorts_Enabled = true;
            view.comboBoxConnectionType_Enabled = true;
            view.textBoxPort_Enabled = true;
            view.textBoxIP_Enabled = true;
            view.panelDemoFile_SendToBack();
            view.panelStatus_BringToFront();
		}

        /// <summary>
        /// Leaves every connection input locked but keeps Demo enabled. The file factory receives
        /// the selected option index and the stored external path, and the handlers are attached
        /// before Open so events raised while opening reach this presenter. The close path returns
        /// early, so "Demo Mode" and the launch buttons appear only after opening.
        /// </summary>
        void view_buttonDemoFileOKClick(object sender, System.EventArgs e)
        {
            view.panelDemoFile_SendToBack();
            view.panelStatus_BringToFront();
            view.comboBoxMode_Enabled = false;
            view.comboBoxPorts_Enabled = false;
            view.comboBoxBaudRate_Enabled = false;
            view.comboBoxConnectionType_Enabled = false;
            view.textBoxPort_Enabled = false;
            view.textBoxIP_Enabled = false;
            view.buttonSearch_Enabled = false;
            view.buttonDemo_Enabled = true;
			db.DataRxConfig.Thisport = "PORTA";
            if (view.SerialConnection == null || !view.SerialConnection.Stream.IsOpen)
            {
                FileStreamFactory fileFactory = new FileStreamFactory();
                fileFactory.SetConnection(view.comboBoxDemoFileOptions_SelectedIndex, ExternalDemoFileName);
                //Create the Stream
                view.SerialConnection = fileFactory.GetSerialConnection();
                view.SerialConnection.Stream.PropertyChanged += new StringChangedEventArgs(stream_PropertyChanged);
                view.SerialConnection.Stream.SearchStarted += new EventHandler(stream_SearchStarted);
                view.SerialConnection.Stream.SearchCancelled += new EventHandler(stream_SearchCancelled);
                view.SerialConnection.Stream.Connected += new EventHandler(stream_Connected);
                //Open the Stream
                view.SerialConnection.Stream.Open();
            }
            else
            {
                view.labelStatusLine1_Text = "";
                view.labelStatusLine2_Text = "";
                view.labelStatusLine3_Text = "";
                //Close the Stream
                view.SerialConnection.Stream.Close();
                view.HideControlButtons();
                return;
            }
            view.labelStatusLine1_Text = "Demo Mode";
            view.ShowControlButtons();
        }

        /// <summary>
        /// Unhooks from the shared database instance and from the current stream. Removing a newly
        /// built delegate works because delegates compare equal when their target and method match.
        /// </summary>
        void view_ControlDisposed(object sender, EventArgs e)
        {
            db.PropertyChanged -= new PropertyChangedEventHandler(db_PropertyChanged);
            if (view.SerialConnection != null)
            {
                view.SerialConnection.Stream.PropertyChanged -= new StringChangedEventArgs(stream_PropertyChanged);
                view.SerialConnection.Stream.SearchStarted -= new EventHandler(stream_SearchStarted);
                view.SerialConnection.Stream.SearchCancelled -= new EventHandler(stream_SearchCancelled);
                view.SerialConnection.Stream.Connected -= new EventHandler(stream_Connected);
            }
        }

	    /// <summary>
	    /// Index 0 enables the baud rate box and index 1 disables it; index 2 warns that receiver
	    /// messages will be turned off and keeps the baud box enabled. CommonLaunch never saves
	    /// index 2, so it is not restored on the next start.
	    /// </summary>
	    void view_comboBoxModeSelectedIndexChanged(object sender, System.EventArgs e)
	    {
	        if (view.comboBoxMode_SelectedIndex == 0)
	        {
	            view.comboBoxBaudRate_Enabled = true;
	        }
	        else if (view.comboBoxMode_SelectedIndex == 1)
	        {
	            view.comboBoxBaudRate_Enabled = false;
	        }
	        else if (view.comboBoxMode_SelectedIndex ==2)
	        {
	            string message = "Warning: All receiver messages will be turned off in this mode!";
	            MessageBox.Show(message);
	            view.comboBoxBaudRate_Enabled = true;
	        }
	    }
		
		/// <summary>
		/// Stream events can arrive off the UI thread, so showing the launch buttons is marshalled
		/// through Invoke when required.
		/// </summary>
		void stream_Connected(object sender, System.EventArgs e)
		{
			if (view.InvokeRequired)
				view.Invoke (new InvokeDelegate (view.ShowControlButtons), null);
			else
				view.ShowControlButtons();
		}
		/// <summary>
		/// Status1 and Status2 go straight to the first two status lines; BaudRate is parsed and
		/// kept so CommonLaunch can save it as the last good baud rate. Int32.Parse throws on text
		/// that is not a whole number. Other names are ignored.
		/// </summary>
		void stream_PropertyChanged(object sender, string PropertyName, string Value)
		{
			if (PropertyName == "Status1")
			{
				view.labelStatusLine1_Text = Value;
			}
			else if (PropertyName == "Status2")
			{
				view.labelStatusLine2_Text = Value;
			}
            else if (PropertyName == "BaudRate")
            {
                ConnectedBaudRate = Int32.Parse(Value);
            }
	    }
        /// <summary>
        /// Stays 0 until the stream reports a baud rate, and is saved by CommonLaunch for serial
        /// connections.
        /// </summary>
        private int ConnectedBaudRate;

        /// <summary>
        /// Mirrors the database's loading progress onto the second status line while the chosen
        /// application's controls load.
        /// </summary>
        void db_PropertyChanged(object sender, PropertyChangedEventArgs e)
	    {
	        if (e.PropertyName == "ControlsLoadingStatus")
	        {
	            view.labelStatusLine2_Text = db.ControlsLoadingStatus;
	        }
	    }


		/// <summary>
		/// During a search only Search stays usable, relabelled as Cancel, so the same button can
		/// stop the search; every other input is locked.
		/// </summary>
		private void stream_SearchStarted (object sender, System.EventArgs e)
		{
            view.labelStatusLine1_Text = "";
            view.labelStatusLine2_Text = "";
		    view.buttonDemo_Enabled = false;
            view.buttonSearch_Enabled = true;
            view.comboBoxBaudRate_Enabled = false;
            view.comboBoxPorts_Enabled = false;
            view.comboBoxMode_Enabled = false;
            view.textBoxIP_Enabled = false;
            view.textBoxPort_Enabled = false;
		    view.comboBoxConnectionType_Enabled = false;
			view.buttonSearch_Text = Resources.Cancel;
		}

		/// <summary>
		/// Restores the inputs locked by stream_SearchStarted and puts the Search caption back.
		/// </summary>
		private void stream_SearchCancelled (object sender, System.EventArgs e)
		{
			view.buttonDemo_Enabled = true;
			view.buttonSearch_Enabled = true;
			view.comboBoxBaudRate_Enabled = true;
			view.comboBoxPorts_Enabled = true;
			view.comboBoxMode_Enabled = true;
            view.textBoxIP_Enabled = true;
            view.textBoxPort_Enabled = true;
			view.comboBoxConnectionType_Enabled = true;
			view.buttonSearch_Text = Resources.Search;
            view.labelStatusLine1_Text = "Search Cancelled.";
		}

		/// <summary>
		/// Initializes the database first, then assumes ExitApplication as the form result until
		/// CommonLaunch changes it to Close. The baud rate box starts at 19200.
		/// </summary>
		private void view_ControlLoad(object sender, System.EventArgs e)
		{		
            db.Initialize();
            view.FormDialogResult = FormDialogResult.ExitApplication;
			
            view.comboBoxBaudRate_Text = "19200";
			
            //Fill in the Serial Ports
            view.comboBoxPorts_Items.Clear();
			//Find Serial Ports
			string[] ports = SerialPort.GetPortNames();
		    foreach (string _port in ports)
		    {
                string port = _port;
                // A name starting with $ keeps only the part after its first backslash; if there
                // is no such part the Split index throws and the name is skipped.
                if (_port.StartsWith("$"))
                {
                    try
                    {
                        string[] ss = _port.Split("\\".ToCharArray());
                        port = ss[1];
                    }
                    catch
                    {
                        continue;
                    }
                }
                // COM0 is never listed; the test uses the untrimmed name.
                if (_port == "COM0")
                {
                    continue;
                }
                //First break off the tail end of the port
                while (port[port.Length-1] < 0x30 || port[port.Length-1] > 0x39)
                    port = port.Substring(0, port.Length - 1);
                //Cut the port name at the first character beyond 'z'
                string sPort = port;
		        // Trailing non-digits were already stripped above, so COM5: becomes COM5. This
		        // loop then cuts at the first character above 'z', so COM12~3 becomes COM12, and
		        // the check below drops one more character if the cut leaves a non-digit at the
		        // end.
		        int indx = 0;
                foreach (char c in port.ToCharArray())
                {
                    if (c > 'z')
                    {
                        sPort = port.Substring(0, indx);
                        break;
                    }
                    indx++;
                }
                if (sPort[sPort.Length-1] < 0x30 || sPort[sPort.Length-1] > 0x39)
                    sPort = sPort.Substring(0, sPort.Length - 1);
			    view.comboBoxPorts_Items.Add(sPort);
			}
            
			// Any exception in this block is swallowed and skips its remaining steps, leaving the
			// values already set.
			try 
			{
        	    view.comboBoxMode_SelectedIndex = 0;
				view.comboBoxPorts_SelectedIndex = 0;
                // Baud rate, port and mode are restored only when a last good serial port has been
                // saved.
                if (registryHandler.LastGoodSerialPort.Length > 0)
                {
                    view.comboBoxBaudRate_Text = registryHandler.LastGoodBaudRate.ToString();
                    view.comboBoxPorts_Text = registryHandler.LastGoodSerialPort;
                    view.comboBoxMode_SelectedIndex = registryHandler.ConnectionMode;
                }
			}
			catch (Exception){}
		    try
		    {
                // The saved connection type is selected and the change handler is then called
                // directly so the panels and Search button match it.
                view.comboBoxConnectionType_SelectedIndex = registryHandler.ConnectionType;
                this.view_comboBoxConnectionTypeSelectedIndexChanged(null, null);
		    }
		    catch(Exception){}
		}
				
		/// <summary>
		/// Index 0 builds a serial stream from the port box, the parsed baud box and the mode
		/// index; index 1 builds a socket stream from the IP and port boxes. Any other index does
		/// nothing.
		/// </summary>
		void view_buttonSearchClick(object sender, System.EventArgs e)
		{
            if (view.comboBoxConnectionType_SelectedIndex == 0) //Serial Connection
            {
                if (view.SerialConnection == null || !view.SerialConnection.Stream.IsOpen)
                {
                    SerialPortFactory spFactory = new SerialPortFactory();
                    // Int32.Parse throws if the baud rate text is not a whole number.
                    spFactory.SetConnection(view.comboBoxPorts_Text, Int32.Parse(view.comboBoxBaudRate_Text), view.comboBoxMode_SelectedIndex);
                    //Create the Stream
                    view.SerialConnection = spFactory.GetConnection();
					view.SerialConnection.Stream.IgnoreTimeout = false;
                    view.SerialConnection.Stream.PropertyChanged += new StringChangedEventArgs(stream_PropertyChanged);
                    view.SerialConnection.Stream.SearchStarted += new EventHandler(stream_SearchStarted);
                    view.SerialConnection.Stream.SearchCancelled += new EventHandler(stream_SearchCancelled);
                    view.SerialConnection.Stream.Connected += new EventHandler(stream_Connected);
                    //Open the Stream
                    view.SerialConnection.Stream.Open();
                }
                else
                {
                    view.labelStatusLine1_Text = "";
                    view.labelStatusLine2_Text = "";
                    view.labelStatusLine3_Text = "";
                    //Close the Stream
                    view.SerialConnection.Stream.Close();
                    // Closing a serial stream also hides the launch buttons. The socket branch
                    // below does the same.
                    if (view.InvokeRequired)
                        view.Invoke(new InvokeDelegate(view.HideControlButtons), null);
                    else
                        view.HideControlButtons();
                }
            }
            else if (view.comboBoxConnectionType_SelectedIndex == 1) //TCP/IP Connection
            {
                if (view.SerialConnection == null || !view.SerialConnection.Stream.IsOpen)
                {
                    SocketFactory sktFactory = new SocketFactory();
                    sktFactory.SetConnection(view.textBoxIP_Text, view.textBoxPort_Text);
                    //Create the Stream
                    view.SerialConnection = sktFactory.GetSerialConnection();
                    view.SerialConnection.Stream.IgnoreTimeout = false;
                    view.SerialConnection.Stream.PropertyChanged += new StringChangedEventArgs(stream_PropertyChanged);
                    view.SerialConnection.Stream.SearchStarted += new EventHandler(stream_SearchStarted);
                    view.SerialConnection.Stream.SearchCancelled += new EventHandler(stream_SearchCancelled);
                    view.SerialConnection.Stream.Connected += new EventHandler(stream_Connected);
                    //Open the Stream
                    view.SerialConnection.Stream.Open();
                }
                else
                {
                    view.labelStatusLine1_Text = "";
                    view.labelStatusLine2_Text = "";
                    view.labelStatusLine3_Text = "";
                    //Close the Stream
                    view.SerialConnection.Stream.Close();
                    if (view.InvokeRequired)
                        view.Invoke(new InvokeDelegate(view.HideControlButtons), null);
                    else
                        view.HideControlButtons();
                }
            }
		}
	    void view_buttonGoToPocketMAXClick(object sender, System.EventArgs e)
	    {
	        LaunchPocketMAX();
	    }

	    void view_buttonGoToConfigMinClick(object sender, System.EventArgs e)
	    {
	        LaunchConfigMin();
	    }

	    /// <summary>
	    /// Shared first step of both launches: locks the buttons, then, outside demo mode, saves
	    /// the connection to the registry. TCP/IP saves address and port; any type other than 1 or
	    /// 2 saves the port text and the baud rate reported by the stream, not the text in the box;
	    /// mode 2 is saved as 0. The original receiver configuration is stored in every case before
	    /// the form result is set to Close.
	    /// </summary>
	    private void CommonLaunch()
        {
            view.DisableControlButtons();
            view.buttonSearch_Enabled = false;
            view.buttonDemo_Enabled = false;
            if (!db.runningInDemoMode)
            {
                registryHandler.ConnectionType = view.comboBoxConnectionType_SelectedIndex;
                if (view.comboBoxConnectionType_SelectedIndex == 1)
                {
                    registryHandler.SocketAddress = view.textBoxIP_Text;
                    registryHandler.SocketPort = view.textBoxPort_Text;
                }
                else if (view.comboBoxConnectionType_SelectedIndex != 2)
                {
                    registryHandler.LastGoodBaudRate = ConnectedBaudRate;
                    registryHandler.LastGoodSerialPort = view.comboBoxPorts_Text;
                }
                if (view.comboBoxMode_SelectedIndex == 2)
                {
                    registryHandler.ConnectionMode = 0;
                }
                else
                {
                    registryHandler.ConnectionMode = view.comboBoxMode_SelectedIndex;
                }
            }
            db.StoreOriginalReceiverConfig();
            
            view.FormDialogResult = FormDialogResult.Close;
            view.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Runs CommonLaunch first, then marks the database as in Quick Config mode, turns JSHOW
        /// message updates on and asks the view to load those controls.
        /// </summary>
        private void LaunchConfigMin()
        {
            CommonLaunch();
            db.runningInFullPocketMax = false;
            db.OperatingInConfigMinMode = true;
            view.labelStatusLine2_Text = "Loading Quick Config...";
            //Set the JSHOW Messages Update Flag
            db.JshowMessagesUpdateEnabled = true;
            view.OnLoadConfigMinControls();
        }
        /// <summary>
        /// Same order as LaunchConfigMin but for the full application: the receiver's required
        /// messages are set up through the open connection before its controls load, and JSHOW
        /// updates are turned off. It needs a non-null SerialConnection.
        /// </summary>
        private void LaunchPocketMAX()
        {
            CommonLaunch();
            db.runningInFullPocketMax = true;
            db.OperatingInConfigMinMode = false;
            string applicationName = Resources.ApplicationNameIxsatra;
            view.labelStatusLine2_Text = "Configuring Receiver for " + applicationName + "...";
            view.SerialConnection.Configurator.SetupRequiredMessages(false);
            view.labelStatusLine2_Text = "Loading " + applicationName + "...";
            //Set the JSHOW Messages Update Flag
            db.JshowMessagesUpdateEnabled = false;
            view.OnLoadPocketMaxControls();
        }
    }
}
