/*
 * Connects to a GPS receiver over TCP and exposes it through the ISerialStream events. Open starts
 * two background threads. One polls the socket every 20 ms and raises NewSerialDataReceived with
 * whatever bytes are waiting. The other parses the address, connects, and probes with one-byte
 * sends. It then writes "$JK" until the shared GPSDatabase reports bValidJK, raises QuerySettings,
 * and finally raises Connected. StopReadingSocketData is shared by both threads, Close and
 * CancelSearchRequest; setting it ends the read loop and aborts every waiting stage. SetConnection
 * has to run before Open.
 */
using System;
using System.IO;
using System.Text;
using CommonCode;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Diagnostics;

namespace CommonCode
{
    public class GPSSocket :ISerialStream
    {

        #region ISerialStream Event Declarations

        public event NewSerialDataEventArgs NewSerialDataReceived;
        public event EventHandler SearchStarted;
        public event EventHandler SearchCancelled;
        public event EventHandler Connected;
        public event EventHandler Disconnected;
        public event StringChangedEventArgs PropertyChanged;
        public event EventHandler ConnectionTimeout;
        public event QuerySettingsEventArgs QuerySettings;


        private void OnConnected()
        {
            if (Connected != null)
                Connected(this, new EventArgs());
        }

        private void OnDisconnected()
        {
            if (Disconnected != null)
                Disconnected(this, new EventArgs());
        }


        /// <summary>
        /// Handlers get the stop flag by reference, so a handler can abort the connect sequence by
        /// setting it to true.
        /// </summary>
        public void OnQuerySettings(ref bool Stop)
        {
            if (QuerySettings != null)
                QuerySettings(this, ref Stop);
        }


        private void OnConnectionTimeout()
        {
            if (ConnectionTimeout != null)
                ConnectionTimeout(this, new EventArgs());
        }

        private void OnNewSerialDataReceived(byte[] inBytes, int size)
        {
            if (NewSerialDataReceived != null)
                NewSerialDataReceived(this, inBytes, size);
        }

        private void OnPropertyChanged(string PropertyName, string Value)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, PropertyName, Value);
            }
        }

        #endregion

        /// <summary>
        /// Shared singleton; the open thread polls its bValidJK flag to learn that the receiver has
        /// answered "$JK".
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;
        Thread socketPortOpenThread;
        Thread ReadSocketPortThread;

        private string socketAddress = "";
        private string socketPort = "";
        private Socket ClientSocket;
        private bool StopReadingSocketData;
        /// <summary>
        /// Tracks the time since the last received chunk. It also serves as its own lock, because
        /// the read thread and outside callers both reset and read it.
        /// </summary>
        private Stopwatch stopWatchDataReceived = new Stopwatch(); 
        private string _Status1 = "";
        private string _Status2 = "";

        public GPSSocket()
        {
        }

        public bool IgnoreTimeout { get; set; }

        #region Read Only Properties

        public string Status1
        {
            get { return _Status1; }
            set
            {
                // Raises PropertyChanged only when the text actually changes, so repeated
                // assignment of the same status does not notify.
                if (_Status1 != value)
                {
                    _Status1 = value;
                    OnPropertyChanged("Status1", value);
                }
            }
        }

        /// <summary>
        /// Reads zero whenever the stopwatch is stopped: before the first data, during a receive,
        /// and after the read loop has exited.
        /// </summary>
        public TimeSpan TimeSinceDataReceived
        {
            get 
            {
                lock (stopWatchDataReceived)
                {
                    return stopWatchDataReceived.Elapsed;
                }
            }
        }

        public void ResetConnectionTimer()
        {
            lock (stopWatchDataReceived)
            {
                stopWatchDataReceived.Reset();
                stopWatchDataReceived.Start();
            }
        }

        public string Status2
        {
            get { return _Status2; }
            set
            {
                if (_Status2 != value)
                {
                    _Status2 = value;
                    OnPropertyChanged("Status2", value);
                }
            }
        }

        #endregion
        #region Serial Connection Closing

        /// <summary>
        /// The stop flag is set first so both worker threads wind down. Disconnected is raised only
        /// when a socket existed, so a second Close raises nothing.
        /// </summary>
        public void Close()
        {
            StopReadingSocketData = true;

            if (ClientSocket != null)
            {
                try
                {
                    ClientSocket.Close();
                }
                catch (Exception)
                {
                }
                ClientSocket = null;
                OnDisconnected();
            }
        }
        
        #endregion

        #region Serial Connection Opening

        public bool IsOpen
        {
            get
            {
                // Sending a byte checks whether the socket is really responding
                if (ClientSocket != null)
                {
                    try
                    {
                        // Socket.Connected only reflects the last operation, so a single zero byte
                        // is sent to refresh it. A failed send is swallowed and shows up as
                        // Connected being false.
                        ClientSocket.Send(new byte[1]);
                    }
                    catch (Exception)
                    {
                    }
                    return ClientSocket.Connected;
                }
                return false;
            }
        }

        /// <summary>
        /// Values are stored as strings and parsed only on the open thread. Bad input therefore
        /// surfaces there as a FormatException whose message lands in Status2.
        /// </summary>
        public void SetConnection(string scktAddress, string scktPort)
        {
            socketAddress = scktAddress;
            socketPort = scktPort;
        }

        public void Open()
        {
            OnSearchStarted();
            Status1 = "Connecting...";

            StopReadingSocketData = false;

            // The reader starts before the connect thread and idles while ClientSocket is null or
            // unconnected. Both threads are background threads, so they do not keep the process
            // alive.
            ReadSocketPortThread = new Thread(new ThreadStart(ReadSocketData));
            ReadSocketPortThread.IsBackground = true;
            ReadSocketPortThread.Start();

            socketPortOpenThread = new Thread(new ThreadStart(OpenSocketPort)); 
            socketPortOpenThread.IsBackground = true;
            socketPortOpenThread.Start();
        }

        #region ReadSocketData()
        private void ReadSocketData()
        {
            int length;
            byte[] data;
            
            while (!StopReadingSocketData)
            {
                try
                {
                    // Reads exactly what Available reports, so one event may carry part of a line
                    // or several lines; consumers have to buffer.
                    if (ClientSocket != null && ClientSocket.Connected && ClientSocket.Available > 0)
                    {
                        lock (stopWatchDataReceived)
                        {
                            // Resetting leaves the stopwatch stopped at zero while the handler
                            // runs; it is restarted only after the event returns.
                            stopWatchDataReceived.Reset();
                        }

                        length = ClientSocket.Available;
                        data = new byte[length];
                        ClientSocket.Receive(data, 0, length, SocketFlags.None);
                        OnNewSerialDataReceived(data, length);
                        lock (stopWatchDataReceived)
                        {
                            stopWatchDataReceived.Reset();
                            stopWatchDataReceived.Start();
                        }
                    }
                }
                catch (Exception)
                {
                }
                Thread.Sleep(20);
            }
            lock (stopWatchDataReceived)
            {
                stopWatchDataReceived.Reset();
            }
        }
        #endregion

        #region OpenSocketPort()
        private void OpenSocketPort()
        {       
            try
            {
                StopReadingSocketData = false;

                IPAddress IP = IPAddress.Parse(socketAddress);
                IPEndPoint endPoint = new IPEndPoint(IP, int.Parse(socketPort));
                
                ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // The connect is asynchronous with no callback. Success is detected below by Send
                // returning a positive byte count.
                ClientSocket.BeginConnect (endPoint, null, ClientSocket);

                Thread.Sleep(250);
                int ConnectCounter = -1;
                // The loop runs at most 40 passes of 250 ms, about 10 s after the first 250 ms
                // wait. A probe is sent at i = 0, 8, 16, 24 and 32, which is every 2 s and five
                // tries in all. ConnectCounter starts at -1, and a successful send sets it to 1,
                // which ends the loop.
                for (int i = 0; i < 40 && ConnectCounter < 1 && !StopReadingSocketData; i++)
                {
                    if ((i % 8) == 0)  // send every 8 * 250 = 2 seconds...
                    {
                        try
                        {
                            ConnectCounter = ClientSocket.Send(new byte[1]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    Thread.Sleep(250);
                }

                if (ConnectCounter > 0 && !StopReadingSocketData)
                {
                    Status1 = "Connected.";
                    Status2 = "Searching for receiver...";
                    // Waits at most 20 × 250 ms = 5 s. "$JK" is sent at i = 0, 4, 8, 12 and 16,
                    // which is once a second.
                    for (int i = 0; i < 20 && !db.bValidJK && !StopReadingSocketData; i++)
                    {
                        if ((i % 4) == 0)
                            OnWriteLine("$JK");
                        Thread.Sleep(250);
                    }

                    if (db.bValidJK && !StopReadingSocketData)
                    {
                        Status1 = "Connected! " + socketAddress + ":" + socketPort;
                        Status2 = "Querying Receiver Settings...";

                        // If the handler sets the flag, Connected is not raised and control falls
                        // through to CancelSearchRequest.
                        OnQuerySettings(ref StopReadingSocketData);

                        if(!StopReadingSocketData)
                        {
                            OnConnected();
                            // This is the only success path; the return skips the
                            // CancelSearchRequest at the end.
                            return;
                        }
                    }
                }
            }
            catch (System.FormatException fex)
            {
                Status2 = fex.Message;
                StopReadingSocketData = true;
            }
            catch (SocketException sktEx)
            {
                // The error code is mapped to a readable message. Any code not listed leaves
                // Status2 at its previous text.
                switch (sktEx.ErrorCode)
                {
                    case 10004: Status2 = "Interrupted Function Call"; break;
                    case 10013: Status2 = "Permission Denied"; break;
                    case 10014: Status2 = "Bad Address"; break;
                    case 10022: Status2 = "Invalid Argument"; break;
                    case 10024: Status2 = "Too Many Open Files"; break;
                    case 10035: Status2 = "Resource Temporarily Unavailable"; break;
                    case 10036: Status2 = "Operation Now In Progress"; break;
                    case 10037: Status2 = "Operation Already In Progress"; break;
                    case 10038: Status2 = "Socket Operation On Non Socket"; break;
                    case 10039: Status2 = "Destination Address Required"; break;
                    case 10040: Status2 = "Messge Too Long"; break;
                    case 10041: Status2 = "Wrong Protocol Type"; break;
                    case 10042: Status2 = "Bad Protocol Option"; break;
                    case 10043: Status2 = "Protocol Not Supported"; break;
                    case 10044: Status2 = "Socket Type Not Supported"; break;
                    case 10045: Status2 = "Operation Not Supported"; break;
                    case 10046: Status2 = "Protocol Family Not Supported"; break;
                    case 10047: Status2 = "Address Family Not Supported"; break;
                    case 10048: Status2 = "Address In Use"; break;
                    case 10049: Status2 = "Address Not Available"; break;
                    case 10050: Status2 = "Network Is Down"; break;
                    case 10051: Status2 = "Network Is Unreachable"; break;
                    case 10052: Status2 = "Network Reset"; break;
                    case 10053: Status2 = "Connection Aborted"; break;
                    case 10054: Status2 = "Connection Reset By Peer"; break;
                    case 10055: Status2 = "No Buffer Space Available"; break;
                    case 10056: Status2 = "Already Connected"; break;
                    case 10057: Status2 = "Not Connected"; break;
                    case 10058: Status2 = "Cannot Send After Shutdown"; break;
                    case 10060: Status2 = "Connection Timed Out"; break;
                    case 10061: Status2 = "Connection Refused"; break;
                    case 10064: Status2 = "Host Is Down"; break;
                    case 10065: Status2 = "Host Unreachable"; break;
                    case 10067: Status2 = "Too Many Processes"; break;
                    case 10091: Status2 = "Network Subsystem Is Unavailable"; break;
                    case 10092: Status2 = "Unsupported Version"; break;
                    case 10093: Status2 = "Not Initialized"; break;
                    case 10101: Status2 = "Shutdown In Progress"; break;
                    case 10109: Status2 = "Class Type Not Found"; break;
                    case 11001: Status2 = "Host Not Found"; break;
                    case 11002: Status2 = "Host Not Found Try Again"; break;
                    case 11003: Status2 = "Non Recoverable Error"; break;
                    case 11004: Status2 = "No Data Of Requested Type"; break;
                }
                StopReadingSocketData = true;
            }
            catch (Exception)
            {
                Status2 = "Unknown error";
                StopReadingSocketData = true;
            }

            // Reached on any exception, on a timeout, when "$JK" gets no answer, or when the stop
            // flag is set. A timeout without an exception leaves Status2 showing the last progress
            // message.
            CancelSearchRequest();
        }
        #endregion

        #region Search Started Event
        private void OnSearchStarted()
        {
            if (SearchStarted != null)
                SearchStarted(this, new EventArgs());
        }

        #endregion
        #region Search Cancelled Event
        private void OnSearchCancelled()
        {
            if (SearchCancelled != null)
                SearchCancelled(this, new EventArgs());
        }

        /// <summary>
        /// Cancels a request to find the Receiver Settings while
        /// waiting (for a maximum of 5 sec).
        /// </summary>
        public void CancelSearchRequest()
        {
            try
            {
                // This can be called from another thread while OpenSocketPort waits; each waiting
                // loop notices the flag within one 250 ms sleep.
                StopReadingSocketData = true;      

                Close();
            }
            catch (Exception)
            {
            }
            // SearchCancelled is raised even when no socket existed or Close threw.
            OnSearchCancelled();
        }
        #endregion
        #region Writing Data
        private void OnWriteLine(string str)
        {
            WriteLine(str);
        }

        /// <summary>
        /// Sends the first size bytes of inBytes. It does nothing when the socket is null or
        /// unconnected, and send errors are swallowed.
        /// </summary>
        public void WriteBytes(byte[] inBytes, int size)
        {
            try
            {
                if (ClientSocket != null && ClientSocket.Connected)
                {
                    ClientSocket.Send(inBytes, size, SocketFlags.None);
                }
            }
            catch (Exception ex)
            {
                string str = ex.Message;
            }
        }

        public void WriteLine(string str)
        {
            try
            {
                if (ClientSocket != null && ClientSocket.Connected)
                {
                    // CR LF is appended and the text is ASCII-encoded, so characters outside ASCII
                    // are sent as '?'.
                    ClientSocket.Send(Encoding.ASCII.GetBytes(str + "\r\n"));
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
            }
        }
        #endregion
        #endregion
    }
}
