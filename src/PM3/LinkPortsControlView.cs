/*
 * Acts as the view half of a presenter pair for a link serial port. The constructor creates a
 * LinkPortsControlPresenter with itself as the view, re-raises control clicks and check changes as
 * public events, and exposes control states as get/set properties. A 100 ms Windows Forms timer
 * polls serialPortLink on the UI thread. Bytes it reads go to the receiver connection's stream
 * when db.LinkInput is set, and are appended to db.LinkData as Windows-1252 text under a lock on
 * the shared GPSDatabase instance. OpenLinkPort, WriteLinkPort and DisconnectLinkPort configure,
 * write to and close the same port.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using CommonCode;
using System.IO.Ports;

namespace PM3
{
    public class LinkPortsControlView : LinkPortsControl, ILinkPortsControlView
    {
        #region events


        public event EventHandler buttonLinkConnectClick;
        public event EventHandler buttonLinkSendClick;
        public event EventHandler buttonLinkTerminalPauseClick;
        public event EventHandler ControlLoaded;
        public event EventHandler checkBoxLinkAllInputToReceiverCheckStateChanged;
        public event EventHandler checkBoxLinkAllOutputToPortCheckStateChanged;
        public event EventHandler buttonCloseClick;
        public event EventHandler ControlDisposed;
        #endregion

        #region Data Members
        /// <summary>
        /// Shared singleton; LinkData is read-modify-written under lock(db) both here and in
        /// DisconnectLinkPort.
        /// </summary>
        GPSDatabase db = CommonCode.GPSDatabase.Instance;
        // Mono's SerialPort never raises DataReceived, so this timer polls the link port instead.
        System.Windows.Forms.Timer timerLinkRead = new System.Windows.Forms.Timer();

        #endregion

        #region "Object Management"
        /// <summary>
        /// Set once by the constructor; its Stream receives forwarded link input when db.LinkInput
        /// is true.
        /// </summary>
        private SerialConnection _myConnection;
        public SerialConnection SerialConnection
        {
            get
            {
                return _myConnection;
            }
        }

        /// <summary>
        /// The order matters: the presenter is built before the control handlers are wired,
        /// ControlLoaded is raised after that, and the timer starts last so the first poll comes
        /// after all wiring is done.
        /// </summary>
        public LinkPortsControlView(SerialConnection inConnection)
            : base()
        {
            _myConnection = inConnection;

            ILinkPortsControlView view = this;
            LinkPortsControlPresenter presenter = new LinkPortsControlPresenter(view);

            buttonClose.Click += new System.EventHandler(buttonClose_Click);
            buttonLinkConnect.Click += new System.EventHandler(buttonLinkConnect_Click);
            buttonLinkSend.Click += new System.EventHandler(buttonLinkSend_Click);
            buttonLinkTerminalPause.Click += new System.EventHandler(this.buttonLinkTerminalPause_Click);
            checkBoxLinkAllInputToReceiver.CheckStateChanged += new System.EventHandler(this.checkBoxLinkAllInputToReceiver_CheckStateChanged);
            checkBoxLinkAllOutputToPort.CheckStateChanged += new System.EventHandler(this.checkBoxLinkAllOutputToPort_CheckStateChanged);
            comboBoxLinkCommands.KeyPress += new KeyPressEventHandler(comboBoxLinkCommands_KeyPress);
            this.Disposed += new System.EventHandler(LinkPortsControlView_Disposed);
            // Raised during construction, so only a handler attached while the presenter was built
            // can receive it; handlers added later never see it.
            if (ControlLoaded != null) { ControlLoaded(this, new EventArgs()); }

            // At 100 ms there are about ten polls a second, so incoming bytes are taken in chunks
            // of whatever arrived since the previous tick.
            timerLinkRead.Interval = 100;
            // The event args are passed as null; the handler never reads them.
            timerLinkRead.Tick += delegate { serialPortLink_DataReceived(serialPortLink, null); };
            timerLinkRead.Start();
        }



        /// <summary>
        /// timerLinkRead runs this on the UI thread. The IsOpen check covers a tick arriving
        /// after DisconnectLinkPort has closed the port.
        /// </summary>
        void serialPortLink_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if ((serialPortLink != null) && (serialPortLink.IsOpen) && (serialPortLink.BytesToRead > 0))
            {
                // Snapshot of the count. Bytes arriving after this line wait for the next tick.
                int len = serialPortLink.BytesToRead;
                byte[] bytes = new byte[len];
                serialPortLink.Read(bytes, 0, len);

                if (db.LinkInput)  // Debugging command from Link screen
                {
                    // Forwarding to the receiver happens here, before the text is queued for
                    // display.
                    SerialConnection.Stream.WriteBytes(bytes, len);
                }
                lock (db)  // Block thread if previous string still in use
                {
                    // Code page 1252 maps each byte to exactly one character, so len bytes give
                    // len characters, e.g. byte 0x41 becomes 'A'. No multi-byte sequence can be
                    // split across ticks.
                    db.LinkData += System.Text.Encoding.GetEncoding(1252).GetString(bytes, 0, len);
                }
            }
        }

        /// <summary>
        /// Exceptions are swallowed, so the caller gets no signal on failure. When the port is
        /// already closed nothing happens, and LinkData is left as it was.
        /// </summary>
        public void DisconnectLinkPort()
        {
            try
            {
                if (serialPortLink.IsOpen)
                {
                    // Pending bytes in both directions are dropped before Close, so nothing queued
                    // is sent or read after disconnect.
                    serialPortLink.DiscardInBuffer();
                    serialPortLink.DiscardOutBuffer();
                    serialPortLink.Close();
                    lock (db)  // Block thread if previous string still in use
                    {
                        // Clears the accumulated terminal text so a later connection starts empty.
                        db.LinkData = "";
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public void WriteLinkPort(string str, bool bAddCRLF)
        {
            // With the port closed, the text is dropped without any error.
            if (serialPortLink.IsOpen == true)
            {
                if (bAddCRLF)
                {
                    // WriteLine appends NewLine, which OpenLinkPort sets to "\r\n", so "ABC" goes
                    // out as "ABC\r\n".
                    serialPortLink.WriteLine(str);  // Blindly send, no handshaking available.
                }
                else
                {
                    serialPortLink.Write(str);  // Blindly send, no handshaking available.
                }
            }
        }

        /// <summary>
        /// Returns "" on success, or the caught exception's message on failure. Int32.Parse throws
        /// FormatException for non-numeric text and OverflowException for values too large; neither
        /// type is caught below, so both reach the caller.
        /// </summary>
        public string OpenLinkPort(string sPortName, string sBaudRate)
        {
            string sError = "";
            try
            {
                // PortName and the buffer sizes cannot be changed on an open SerialPort, so an
                // open port is closed first. The 100 ms sleep comes before it is reconfigured.
                if (serialPortLink.IsOpen)
                {
                    serialPortLink.Close();
                    System.Threading.Thread.Sleep(100);
                }

                // Buffer sizes must be set before Open; SerialPort rejects changes to them while
                // the port is open.
                serialPortLink.ReadBufferSize = 20480;
                serialPortLink.WriteBufferSize = 20480;
                serialPortLink.DtrEnable = true;
                serialPortLink.RtsEnable = true;
                serialPortLink.DataBits = 8;
                serialPortLink.StopBits = StopBits.One;
                serialPortLink.Parity = Parity.None;
                serialPortLink.Handshake = Handshake.None;
                serialPortLink.NewLine = "\r\n";
                serialPortLink.PortName = sPortName;
                serialPortLink.BaudRate = Int32.Parse(sBaudRate);
                // Open comes last so the port starts with every setting above already applied.
                serialPortLink.Open();
            }
            catch (ArgumentNullException exc)
            {
                sError = exc.Message;
            }
            catch (InvalidOperationException exc)
            {
                sError = exc.Message;
            }
            catch (ArgumentOutOfRangeException exc)
            {
                sError = exc.Message;
            }
            catch (ArgumentException exc)
            {
                // This catch follows ArgumentNullException and ArgumentOutOfRangeException because
                // both derive from ArgumentException; C# rejects a general catch placed before a
                // more specific one.
                sError = exc.Message;
            }
            catch (System.IO.IOException exc)
            {
                sError = exc.Message;
            }
            catch (UnauthorizedAccessException exc)
            {
                sError = exc.Message;
            }
            return sError;
        }



        /// <summary>
        /// Disposing the Windows Forms timer stops it, so no further ticks poll the port once the
        /// control is gone.
        /// </summary>
        private void LinkPortsControlView_Disposed(object sender, System.EventArgs e)
        {
            timerLinkRead.Dispose();
            if (ControlDisposed != null) { ControlDisposed(sender, e); }
        }

        /// <summary>
        /// This handler, and the click and check-change handlers after it, re-raise the control's
        /// event through the matching public event. Each passes the original sender and args and
        /// does nothing when no handler is attached.
        /// </summary>
        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            if (this.buttonCloseClick != null) { buttonCloseClick(sender, e); }
        }


        private void checkBoxLinkAllInputToReceiver_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (this.checkBoxLinkAllInputToReceiverCheckStateChanged != null) { checkBoxLinkAllInputToReceiverCheckStateChanged(sender, e); }
        }

        private void checkBoxLinkAllOutputToPort_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (this.checkBoxLinkAllOutputToPortCheckStateChanged != null) { checkBoxLinkAllOutputToPortCheckStateChanged(sender, e); }
        }
        private void buttonLinkConnect_Click(object sender, System.EventArgs e)
        {
            if (this.buttonLinkConnectClick != null) { buttonLinkConnectClick(sender, e); }
        }
        private void buttonLinkSend_Click(object sender, System.EventArgs e)
        {
            if (this.buttonLinkSendClick != null) { buttonLinkSendClick(sender, e); }
        }

        private void comboBoxLinkCommands_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            // Enter in the command box acts like the Send button. Setting Handled stops the key
            // from reaching the combo box's own handling. The sender passed on is the combo box,
            // not the button.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                if (this.buttonLinkSendClick != null) { buttonLinkSendClick(sender, e); }
            }
        }

        private void buttonLinkTerminalPause_Click(object sender, System.EventArgs e)
        {
            if (this.buttonLinkTerminalPauseClick != null) { buttonLinkTerminalPauseClick(sender, e); }
        }

        #endregion
        #region "Items"
        #region com boxes
        /// <summary>
        /// Returns the control's live collection, so callers add and remove ports directly.
        /// </summary>
        public ComboBox.ObjectCollection comboBoxLinkPort_Items
        {
            get { return this.comboBoxLinkPort.Items; }
        }
        public int comboBoxLinkPort_SelectedIndex
        {
            get { return this.comboBoxLinkPort.SelectedIndex; }
            set
            {
                // Assigns only when the value differs; setting the same index is a no-op.
                if ((this.comboBoxLinkPort.SelectedIndex != value))
                {
                    this.comboBoxLinkPort.SelectedIndex = value;
                }
            }
        }
        #endregion
        #region Boxes
        #region button Boxes
        #endregion
        #region check boxes
        public bool buttonLinkConnect_Enabled
        {
            get { return this.buttonLinkConnect.Enabled; }
            set { this.buttonLinkConnect.Enabled = value; }
        }
        public bool checkBoxLinkAllInputToReceiver_Checked
        {
            get { return this.checkBoxLinkAllInputToReceiver.Checked; }
            set { this.checkBoxLinkAllInputToReceiver.Checked = value; }
        }
        public bool checkBoxLinkAllOutputToPort_Checked
        {
            get { return this.checkBoxLinkAllOutputToPort.Checked; }
            set { this.checkBoxLinkAllOutputToPort.Checked = value; }
        }

        #endregion
        #region combo boxes
        public bool comboBoxLinkPort_Enabled
        {
            get { return this.comboBoxLinkPort.Enabled; }
            set { this.comboBoxLinkPort.Enabled = value; }
        }
        public bool comboBoxLinkBaudRate_Enabled
        {
            get { return this.comboBoxLinkBaudRate.Enabled; }
            set { this.comboBoxLinkBaudRate.Enabled = value; }
        }
        #endregion
        #region text boxes
        #endregion
        #endregion
        #region labels
        #endregion
        #region radio buttons
        #endregion

        public string buttonLinkConnect_Text
        {
            get { return this.buttonLinkConnect.Text; }
            set
            {
                if (this.buttonLinkConnect_Text != value)
                {
                    this.buttonLinkConnect.Text = value;
                }
            }
        }
        public string comboBoxLinkPort_Text
        {
            get { return this.comboBoxLinkPort.Text; }
            set
            {
                if ((this.comboBoxLinkPort.Text != value))
                {
                    this.comboBoxLinkPort.Text = value;
                }
            }
        }

        public string comboBoxLinkBaudRate_Text
        {
            get { return this.comboBoxLinkBaudRate.Text; }
            set
            {
                if (this.comboBoxLinkBaudRate.Text != value)
                {
                    this.comboBoxLinkBaudRate.Text = value;
                }
            }
        }
        public string comboBoxLinkCommands_Text
        {
            get { return this.comboBoxLinkCommands.Text; }
            set
            {
                if ((this.comboBoxLinkCommands.Text != value))
                {
                    this.comboBoxLinkCommands.Text = value;
                }
            }
        }
        public string buttonLinkTerminalPause_Text
        {
            get { return this.buttonLinkTerminalPause.Text; }
            set
            {
                if ((this.buttonLinkTerminalPause_Text != value))
                {
                    this.buttonLinkTerminalPause.Text = value;
                }
            }
        }



        public string textBoxSerialTerminal_Text    // This  box used to display the return text from requested commands.
        {
            get
            {
                return this.textBoxSerialTerminal.Text;
            }
            set
            {
                // The caret and scroll are moved only when the text actually changes. Writing
                // identical text back therefore leaves the user's scroll position alone.
                if (this.textBoxSerialTerminal.Text != value)
                {
                    this.textBoxSerialTerminal.Text = value;
                    textBoxSerialTerminal.SelectionStart = textBoxSerialTerminal.Text.Length;   // Bottom line in view
                    textBoxSerialTerminal.ScrollToCaret();
                }
            }
        }
        public string textBoxLinkTerminal_Text      // This box used to display all the communication in or out the serial port.
        {
            get
            {
                return this.textBoxLinkTerminal.Text;
            }
            set
            {
                // Same rule as the serial terminal: unchanged text keeps the current scroll; new
                // text jumps the view to the end.
                if (this.textBoxLinkTerminal.Text != value)
                {
                    this.textBoxLinkTerminal.Text = value;
                    textBoxLinkTerminal.SelectionStart = textBoxLinkTerminal.Text.Length;   // Bottom line in view
                    textBoxLinkTerminal.ScrollToCaret();
                }
            }
        }
        /// <summary>
        /// Live collection, like comboBoxLinkPort_Items.
        /// </summary>
        public ComboBox.ObjectCollection comboBoxLinkCommands_Items
        {
            get { return this.comboBoxLinkCommands.Items; }
        }
        #endregion
    }
}
