/*
 * Wraps a serial port for a receiver link. Open starts two background threads. ReadSerialPort
 * polls the port every 25 ms and raises NewSerialDataReceived with each batch of bytes.
 * OpenSerialPort tries one or more baud rates and writes probe lines until the shared GPSDatabase
 * singleton reports bValidJK, then raises QuerySettings and Connected. StopReadingSerialPortData
 * is the flag that ends both loops: Connect sets it on failure, and a QuerySettings handler may
 * set it through its ref parameter. stopWatchDataReceived, locked on itself, times the gap since
 * the last batch and stays at zero while the port is closed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace CommonCode
{
	public class GPSSerialPort : ISerialStream
	{
		public event NewSerialDataEventArgs NewSerialDataReceived;

		public event StringChangedEventArgs PropertyChanged;

		public event EventHandler SearchCancelled;

		public event EventHandler SearchStarted;

		public event EventHandler Connected;

		public event EventHandler Disconnected;

		public event QuerySettingsEventArgs QuerySettings;

		public int ConnectionType { get; set; }

		/// <summary>
		/// Used for Status1, Status2 and the "BaudRate" found by the search, all passed as strings.
		/// </summary>
		private void OnPropertyChanged(string PropertyName, string Value)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, PropertyName, Value);
			}
		}

		/// <summary>
		/// Stop is passed by reference so a handler can set it true; OpenSerialPort passes
		/// StopReadingSerialPortData itself, so doing that aborts the search and also ends the
		/// reader thread.
		/// </summary>
		public void OnQuerySettings(ref bool Stop)
		{
			if (this.QuerySettings != null)
			{
				this.QuerySettings(this, ref Stop);
			}
		}

		private void OnNewSerialDataReceived(byte[] inBytes, int size)
		{
			if (this.NewSerialDataReceived != null)
			{
				this.NewSerialDataReceived(this, inBytes, size);
			}
		}

		public bool bReceiverConnected
		{
			get
			{
				return this.serialPort.IsOpen;
			}
		}

		/// <summary>
		/// Port settings here are 8N1, no handshake and 1 s timeouts, but Connect replaces this
		/// object with a fresh SerialPort on every attempt.
		/// </summary>
		public GPSSerialPort()
		{
			this.serialPort = new SerialPort();
			this.serialPort.ReadBufferSize = 20480;
			this.serialPort.WriteBufferSize = 20480;
			this.serialPort.DtrEnable = true;
			this.serialPort.RtsEnable = true;
			this.serialPort.DataBits = 8;
			this.serialPort.StopBits = StopBits.One;
			this.serialPort.Parity = Parity.None;
			this.serialPort.Handshake = Handshake.None;
			this.serialPort.WriteTimeout = 1000;
			this.serialPort.ReadTimeout = 1000;
			this.ConnectionType = 0;
		}

		/// <summary>
		/// Reads zero until the first batch arrives or ResetConnectionTimer is called, because
		/// every other path uses Reset, which also stops the watch; after a batch it counts from
		/// the moment the handlers returned.
		/// </summary>
		public TimeSpan TimeSinceDataReceived
		{
			get
			{
				TimeSpan elapsed;
				lock (this.stopWatchDataReceived)
				{
					elapsed = this.stopWatchDataReceived.Elapsed;
				}
				return elapsed;
			}
		}

		/// <summary>
		/// Starts timing from zero even when no data has arrived yet.
		/// </summary>
		public void ResetConnectionTimer()
		{
			lock (this.stopWatchDataReceived)
			{
				this.stopWatchDataReceived.Reset();
				this.stopWatchDataReceived.Start();
			}
		}

		public bool IgnoreTimeout { get; set; }

		public int SerialPortBaudRate { get; set; }

		public string SerialPortName { get; set; }

		private void ReadSerialPort()
		{
			while (!this.StopReadingSerialPortData)
			{
				try
				{
					if (this.serialPort != null && this.serialPort.IsOpen && this.serialPort.BytesToRead > 0)
					{
						lock (this.stopWatchDataReceived)
						{
							this.stopWatchDataReceived.Reset();
						}
						// Reads only the count available at that moment into a new array, so each
						// event gets its own buffer sized exactly to the batch.
						int bytesToRead = this.serialPort.BytesToRead;
						byte[] bytes = new byte[bytesToRead];
						this.serialPort.Read(bytes, 0, bytesToRead);
						this.OnNewSerialDataReceived(bytes, bytesToRead);
						// Restarted after the handlers return, so time spent in handlers is not
						// counted as silence.
						lock (this.stopWatchDataReceived)
						{
							this.stopWatchDataReceived.Reset();
							this.stopWatchDataReceived.Start();
						}
					}
					else if (this.serialPort == null || !this.serialPort.IsOpen)
					{
						lock (this.stopWatchDataReceived)
						{
							this.stopWatchDataReceived.Reset();
						}
					}
				}
				catch (Exception ex)
				{
					try
					{
						// Only this message with the port closed triggers a reconnect: wait 12 s,
						// then reopen the same serialPort object. Any other exception is ignored
						// and polling continues.
						if (ex.Message == "Access to the port is denied." && !this.serialPort.IsOpen)
						{
							// Verbose output is forced on just for these messages and then set
							// back, so they reach the terminal whatever the user setting.
							bool verboseTerminalEnabled = this.db.VerboseTerminalEnabled;
							this.db.VerboseTerminalEnabled = true;
							this.db.AddToTerminalData("$>Lost USB device connection...Waiting for reconnect...\r\n");
							this.db.VerboseTerminalEnabled = verboseTerminalEnabled;
							Thread.Sleep(12000);
							this.serialPort.Open();
							verboseTerminalEnabled = this.db.VerboseTerminalEnabled;
							this.db.VerboseTerminalEnabled = true;
							if (this.serialPort.IsOpen)
							{
								this.db.AddToTerminalData("$>Reconnected to port\r\n");
							}
							else
							{
								this.db.AddToTerminalData("$>Failed to reconnect to the port. Please disconnect and try again.\r\n");
							}
							this.db.VerboseTerminalEnabled = verboseTerminalEnabled;
						}
					}
					catch (Exception)
					{
						// Reached when the reopen itself throws.
						bool verboseTerminalEnabled = this.db.VerboseTerminalEnabled;
						this.db.VerboseTerminalEnabled = true;
						this.db.AddToTerminalData("$>No reconnection. Please disconnect and try again.\r\n");
						this.db.VerboseTerminalEnabled = verboseTerminalEnabled;
					}
				}
				Thread.Sleep(25);
			}
			lock (this.stopWatchDataReceived)
			{
				this.stopWatchDataReceived.Reset();
			}
		}

		/// <summary>
		/// Setting the stop flag first makes both thread loops exit. Errors from Disconnect are
		/// swallowed, and SearchCancelled is raised on every call.
		/// </summary>
		public void Close()
		{
			this.StopReadingSerialPortData = true;
			try
			{
				this.Disconnect(true);
			}
			catch (Exception)
			{
			}
			this.OnSearchCancelled();
		}

		private void OnSearchCancelled()
		{
			if (this.SearchCancelled != null)
			{
				this.SearchCancelled(this, new EventArgs());
			}
		}

		/// <summary>
		/// No-op when the rate is unchanged. Otherwise it closes without resetting database serial
		/// variables, waits 500 ms and reopens the same port at the new rate, with no probe or
		/// search.
		/// </summary>
		public void ChangeBaudRate(object sender, int BaudRate)
		{
			if (BaudRate != this.serialPort.BaudRate)
			{
				this.Disconnect(false);
				Thread.Sleep(500);
				this.Connect(this.serialPort.PortName, BaudRate);
				if (this.serialPort.IsOpen)
				{
					this.OnConnected();
				}
			}
		}

		/// <summary>
		/// Only stores the values; Open and OpenSerialPort read them later.
		/// </summary>
		public void SetConnection(string PortName, int BaudRate, int Mode)
		{
			this.SerialPortName = PortName;
			this.SerialPortBaudRate = BaudRate;
			this.ConnectionMode = Mode;
		}

		/// <summary>
		/// Order matters: the stop flag is cleared and the reader started before the opener thread.
		/// Both are background threads, so they do not keep the process alive.
		/// </summary>
		public void Open()
		{
			this.OnSearchStarted();
			this.Status1 = "Connecting...";
			this.db.ResetSerialVariables();
			this.comPortName = this.SerialPortName;
			// A rate not in the table falls back to index 0 (1200); for example 115200 gives index
			// 7.
			this.BaudRateIndex = Array.IndexOf<int>(this.m_iBaudRate, this.SerialPortBaudRate);
			if (this.BaudRateIndex < 0)
			{
				this.BaudRateIndex = 0;
			}
			this.StopReadingSerialPortData = false;
			lock (this.stopWatchDataReceived)
			{
				this.stopWatchDataReceived.Reset();
			}
			this.ReadSerialPortThread = new Thread(new ThreadStart(this.ReadSerialPort));
			this.ReadSerialPortThread.IsBackground = true;
			this.ReadSerialPortThread.Start();
			this.serialPortOpenThread = new Thread(new ThreadStart(this.OpenSerialPort));
			this.serialPortOpenThread.IsBackground = true;
			this.serialPortOpenThread.Start();
		}

		private void OnConnected()
		{
			if (this.Connected != null)
			{
				this.Connected(this, new EventArgs());
			}
		}

		private void OnDisconnected()
		{
			if (this.Disconnected != null)
			{
				this.Disconnected(this, new EventArgs());
			}
		}

		private void OnSearchStarted()
		{
			if (this.SearchStarted != null)
			{
				this.SearchStarted(this, new EventArgs());
			}
		}

		/// <summary>
		/// Any failure sets Status2 and the stop flag, which ends the search loop and the reader
		/// thread.
		/// </summary>
		private void Connect(string PortName, int BaudRate)
		{
			try
			{
				this.StopReadingSerialPortData = false;
				if (this.serialPort != null && this.serialPort.IsOpen)
				{
					this.serialPort.Close();
					Thread.Sleep(5000);
				}
				this.serialPort = new SerialPort();
				this.serialPort.ReadBufferSize = 20480;
				this.serialPort.WriteBufferSize = 20480;
				this.serialPort.DtrEnable = true;
				this.serialPort.RtsEnable = true;
				this.serialPort.WriteTimeout = -1;
				this.serialPort.ReadTimeout = -1;
				this.serialPort.PortName = PortName;
				this.serialPort.BaudRate = BaudRate;
				this.db.SerialPortName = PortName;
				this.serialPort.Open();
			}
			catch (UnauthorizedAccessException)
			{
				this.Status2 = "No Access!";
				this.StopReadingSerialPortData = true;
			}
			catch (ArgumentOutOfRangeException)
			{
				this.Status2 = "Out of Range!";
				this.StopReadingSerialPortData = true;
			}
			catch (ArgumentException)
			{
				this.Status2 = "Arg Exception!";
				this.StopReadingSerialPortData = true;
			}
			catch (IOException ex)
			{
				// For a missing port it drops the last character of the name and retries once, so
				// "COM3A" becomes "COM3". If that also fails, Status2 reads "Already Open!!".
				bool reopened = false;
				string retryMark = "";
				if (ex.Message.Contains("does not exist") || ex.Message.Contains("The system cannot find the file specified"))
				{
					try
					{
						retryMark = "!";
						PortName = PortName.Substring(0, PortName.Length - 1);
						this.serialPort.PortName = PortName;
						this.db.SerialPortName = PortName;
						if (this.serialPort.IsOpen)
						{
							this.serialPort.Close();
							Thread.Sleep(5000);
						}
						this.serialPort.Open();
						reopened = true;
					}
					catch (Exception)
					{
					}
				}
				if (!reopened)
				{
					this.Status2 = "Already Open!" + retryMark;
					this.StopReadingSerialPortData = true;
				}
			}
			catch (InvalidOperationException)
			{
				this.Status2 = "Invalid Op!";
				this.StopReadingSerialPortData = true;
			}
			catch (Exception)
			{
				this.Status2 = "Unknown error";
				this.StopReadingSerialPortData = true;
			}
		}

		private void OpenSerialPort()
		{
			this.Status1 = "";
			this.Status2 = "";
			// Modes 0 and 2 try one rate, and mode 1 tries every table entry starting at
			// BaudRateIndex. Any other mode tries none and goes straight to Close.
			int ratesToTry = 0;
			if (this.ConnectionMode == 0)
			{
				ratesToTry = 1;
			}
			else if (this.ConnectionMode == 1)
			{
				ratesToTry = this.m_iBaudRate.Length;
			}
			else if (this.ConnectionMode == 2)
			{
				ratesToTry = 1;
			}
			for (int i = 0; i < ratesToTry; i++)
			{
				if (this.StopReadingSerialPortData)
				{
					break;
				}
				this.Status1 = "Searching: " + this.comPortName + " @ " + this.m_iBaudRate[this.BaudRateIndex].ToString();
				this.Connect(this.comPortName, this.m_iBaudRate[this.BaudRateIndex]);
				Thread.Sleep(250);
				if (this.ConnectionMode == 0 || this.ConnectionMode == 1)
				{
					// Steps are 250 ms apart: 60 steps (about 15 s) in mode 0 and 20 (about 5 s)
					// per rate in mode 1, with "$JK" written on even steps, every 500 ms.
					int pollSteps = 20;
					if (this.ConnectionMode == 0)
					{
						pollSteps = 60;
					}
					for (int j = 0; j < pollSteps; j++)
					{
						if (this.db.bValidJK || this.StopReadingSerialPortData)
						{
							break;
						}
						if (this.serialPort.IsOpen && j % 2 == 0)
						{
							this.WriteLine("$JK");
						}
						Thread.Sleep(250);
					}
				}
				if (this.ConnectionMode == 2)
				{
					// Writes "$JOFF" then "$JK" every fourth step (1 s), for up to 60 steps.
					for (int j = 0; j < 60; j++)
					{
						if (this.db.bValidJK || this.StopReadingSerialPortData)
						{
							break;
						}
						if (this.serialPort.IsOpen && j % 4 == 0)
						{
							this.WriteLine("$JOFF");
							this.WriteLine("$JK");
						}
						Thread.Sleep(250);
					}
				}
				// Without bValidJK the port is closed and the database reset before the next rate
				// is tried.
				if (!this.db.bValidJK)
				{
					this.Disconnect(true);
					Thread.Sleep(250);
				}
				else
				{
					this.Status1 = "Connected! " + this.comPortName + " @ " + this.m_iBaudRate[this.BaudRateIndex].ToString();
					this.Status2 = "Querying Receiver Settings...";
					// If a handler sets the flag, the next iteration breaks at the top and Close
					// runs; otherwise it reports the rate and returns with the port left open.
					this.OnQuerySettings(ref this.StopReadingSerialPortData);
					if (!this.StopReadingSerialPortData)
					{
						this.OnPropertyChanged("BaudRate", this.m_iBaudRate[this.BaudRateIndex].ToString());
						this.OnConnected();
						return;
					}
				}
				// Wraps around: mode 1 starting at 4800 (index 2) tries 4800 through 115200, then
				// 1200 and 2400.
				this.BaudRateIndex++;
				if (this.BaudRateIndex >= this.m_iBaudRate.Length)
				{
					this.BaudRateIndex = 0;
				}
			}
			// Reached once every rate has failed or the stop flag was set.
			this.Close();
		}

		/// <summary>
		/// ChangeBaudRate passes false to keep database state. ClearTerminalData and Disconnected
		/// run only if Close succeeds; otherwise a message box shows the error.
		/// </summary>
		private void Disconnect(bool ResetSerialVariables)
		{
			if (ResetSerialVariables)
			{
				this.db.ResetSerialVariables();
			}
			lock (this.stopWatchDataReceived)
			{
				this.stopWatchDataReceived.Reset();
			}
			try
			{
				this.serialPort.Close();
				this.db.ClearTerminalData();
				this.OnDisconnected();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "GPSSerialPort Error");
			}
		}

		public bool IsOpen
		{
			get
			{
				return this.serialPort.IsOpen;
			}
		}

		/// <summary>
		/// PropertyChanged fires only when the text actually changes; Status2 below works the same
		/// way.
		/// </summary>
		public string Status1
		{
			get
			{
				return this._Status1;
			}
			set
			{
				if (this._Status1 != value)
				{
					this._Status1 = value;
					this.OnPropertyChanged("Status1", value);
				}
			}
		}

		public string Status2
		{
			get
			{
				return this._Status2;
			}
			set
			{
				if (this._Status2 != value)
				{
					this._Status2 = value;
					this.OnPropertyChanged("Status2", value);
				}
			}
		}

		/// <summary>
		/// Nothing is written while the port is closed, and write exceptions are discarded.
		/// </summary>
		public void WriteBytes(byte[] inBytes, int size)
		{
			try
			{
				if (this.serialPort.IsOpen)
				{
					this.serialPort.Write(inBytes, 0, size);
				}
			}
			catch (Exception ex)
			{
				string message = ex.Message;
			}
		}

		/// <summary>
		/// Every line is framed with CRLF before and after. "$JBAUD," with two fields, or with a
		/// third field equal to DataRxConfig.Thisport ignoring case, is rewritten to add ",SAVE":
		/// "$jbaud,19200" becomes "\r\n$JBAUD,19200,SAVE\r\n", followed by a 2 s wait. Other
		/// "$JBAUD" forms are sent unchanged.
		/// </summary>
		public void WriteLine(string str)
		{
			try
			{
				if (this.serialPort.IsOpen)
				{
					if (str.ToUpper().StartsWith("$JBAUD,"))
					{
						string[] fields = str.Split(new char[]
						{
							','
						});
						if ((fields.Length == 3 && fields[2].ToUpper() == this.db.DataRxConfig.Thisport) || fields.Length == 2)
						{
							try
							{
								this.serialPort.Write("\r\n$JBAUD," + fields[1] + ",SAVE\r\n");
								Thread.Sleep(2000);
							}
							catch (Exception)
							{
							}
						}
						else
						{
							this.serialPort.Write("\r\n" + str + "\r\n");
						}
					}
					else
					{
						this.serialPort.Write("\r\n" + str + "\r\n");
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private SerialPort serialPort;

		private Thread serialPortOpenThread;

		private int ConnectionMode;

		private Thread ReadSerialPortThread;

		private bool StopReadingSerialPortData;

		private GPSDatabase db = GPSDatabase.Instance;

		private int[] m_iBaudRate = new int[]
		{
			1200,
			2400,
			4800,
			9600,
			19200,
			38400,
			57600,
			115200
		};

		/// <summary>
		/// Stays -1 until Open sets it.
		/// </summary>
		private int BaudRateIndex = -1;

		private string comPortName = "";

		/// <summary>
		/// Serves both as the timer and as the lock object for every access to it.
		/// </summary>
		private Stopwatch stopWatchDataReceived = new Stopwatch();

		private string _Status1 = "";

		private string _Status2 = "";
	}
}
