using System;
using System.Linq;
using CommonCode;
using System.Threading;
using PM3.Properties;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace CommonCode
{
    /// <summary>
    /// Handles connection to a local GPS file - either the built-in demo data or an external file.
    /// Note: the GPSFileStream always reads its data on its own thread.
    /// </summary>
    public class GPSFileStream : ISerialStream
    {
        /// <summary>
        /// Raised with a property name and its new value; no code in this class raises it.
        /// </summary>
        public event StringChangedEventArgs PropertyChanged;
        /// <summary>
        /// Passes a local cancel flag by reference and ignores what handlers set it to, so a
        /// handler cannot stop anything here.
        /// </summary>
        public void OnQuerySettings()
        {
            if (QuerySettings != null)
            {
                bool cancelled = false;
                QuerySettings(this, ref cancelled);
            }
        }
        private void OnPropertyChanged(string PropertyName, string Value)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, PropertyName, Value);
            }
        }
        private GPSDatabase db = GPSDatabase.Instance;
        public int DemoOptionIndex { get; set; }
        public string ExternalDemoFileName { get; set; }
        private Thread ReadDemoDataThread;
        private bool StopReadingDemoData = true;
        private Stopwatch stopWatchDataReceived = new Stopwatch();
        public GPSFileStream()
        {
            stopWatchDataReceived.Reset();
        }
        public event EventHandler SearchStarted;
        public event EventHandler SearchCancelled;
        public event EventHandler Connected;
        public event QuerySettingsEventArgs QuerySettings;
        /// <summary>
        /// A file source always reports that timeouts are ignored; assignments are discarded so
        /// callers can keep setting it as they would for a real port.
        /// </summary>
        public bool IgnoreTimeout
        {
            get
            {
                return true;
            }
            set
            {
                //do nothing..
            }
        }

        private void OnConnected()
        {
            if (Connected != null)
            {
                Connected(this, new EventArgs());
            }
        }
        private void OnSearchStarted()
        {
            if (SearchStarted != null)
            {
                SearchStarted(this, new EventArgs());
            }
        }
        private void OnSearchCancelled()
        {
            if (SearchCancelled != null)
            {
                SearchCancelled(this, new EventArgs());
            }
        }

        /// <summary>
        /// Replayed data is read-only, so writes to the "device" are accepted and dropped.
        /// </summary>
        public void WriteLine(string str)
        {
            //nothing to do
        }
        public void WriteBytes(byte[] inBytes, int size)
        {
            //nothing to do
        }

        private Stream byteStream; //read GPS info from this byte stream - either a demo byte stream or an external file.
        /// <summary>
        /// Open as long as a readable stream is attached; a stream that has reached its end still
        /// counts as open because the reader rewinds it.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                if (byteStream != null && byteStream.CanRead)
                {
                    return true; //port is open.. just sending continuous data
                }
                {
                    return false; //port is closed
                }
            }
        }
        /// <summary>
        /// The stop flag is set first so the reader thread leaves its loop; the thread also closes
        /// the stream itself, so a second close here is tolerated.
        /// </summary>
        public void Close()
        {
            StopReadingDemoData = true;
            db.runningInDemoMode = false;

            try
            {
                // byteStream is null if Open hit an unknown option or failed, hence the catch.
                byteStream.Close();
            }
            catch (Exception)
            {
                //no-op.
            }

            OnSearchCancelled();
        }
        public void SetConnection(int option, string filename)
        {
            DemoOptionIndex = option;
            ExternalDemoFileName = filename;
        }
        /// <summary>
        /// The reader thread starts before byteStream is assigned; until then it sees a null stream
        /// and keeps sleeping 100 ms per pass, so the order is harmless.
        /// </summary>
        public void Open()
        {
            OnSearchStarted();
            
            byteStream = null; //gets set depending on demooption..
            
            StopReadingDemoData = false;
            db.runningInDemoMode = true;
            
            ReadDemoDataThread = new Thread(ReadDemoData);
            ReadDemoDataThread.IsBackground = true;
            
            //Start reading the serial port.
            ReadDemoDataThread.Start();
            
            // 0 replays the built-in resource and 1 an external file; any other index starts the
            // thread but never attaches a stream and never raises Connected.
            switch (DemoOptionIndex)
            {
                default:
                    {
                        return;
                    }
                case 0:
                    {
                        try
                        {
                            //read info from the demo file in the resource.
                            MemoryStream ms = new MemoryStream(Resources.DemoData, false);
                            byteStream = ms;
                            byteStream.Seek(0, SeekOrigin.Begin);
                            OnConnected();
                        }
                        catch (System.IO.IOException ex)
                        {
                            // On failure the flags are cleared so the already started thread exits
                            // on its next pass.
                            MessageBox.Show("Error: Could not read demo file. " + ex.Message + "\r\n" + ex.InnerException);
                            StopReadingDemoData = true;
                            db.runningInDemoMode = false;
                        }
                        break;
                    }
                case 1:
                    {
                        try
                        {
                            //read info from the demo file as a data stream
                            byteStream = File.Open(ExternalDemoFileName, FileMode.Open, FileAccess.Read);
                            byteStream.Seek(0, SeekOrigin.Begin);
                            OnConnected();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error: Could not read demo file. " + ex.Message + "\r\n" + ex.InnerException);
                            StopReadingDemoData = true;
                            db.runningInDemoMode = false;
                            return;
                        }
                        break;
                    }
            }
        }

        private void OnNewSerialDataReceived(byte[] inBytes, int size)
        {
            if (NewSerialDataReceived != null)
            {
                NewSerialDataReceived(this, inBytes, size);
            }
        }
        public TimeSpan TimeSinceDataReceived
        {
            get
            {
                return stopWatchDataReceived.Elapsed;
            }
        }
        /// <summary>
        /// The lock guards only this reset; TimeSinceDataReceived reads Elapsed without taking it.
        /// </summary>
        public void ResetConnectionTimer()
        {
            lock (stopWatchDataReceived)
            {
                stopWatchDataReceived.Reset();
            }
        }

        public event NewSerialDataEventArgs NewSerialDataReceived;

        /// <summary>
        /// Runs on a background thread until StopReadingDemoData is set or a later Open starts a
        /// newer reader; events are raised on this thread, not on the UI thread.
        /// </summary>
        private void ReadDemoData()
        {
            //Thread which continuously reads data from the stream and processes it
            while (!StopReadingDemoData && ReadDemoDataThread == Thread.CurrentThread)
            {
                //from the bytestream, read data and read position from the file and send to the GPS.
                try
                {
                    if (db.runningInDemoMode)
                    {
                        //byte buffer for the data read per pass
                        int bufferSize = 19200;
                        // One 19200-byte buffer per pass, reused for every chunk, so handlers must
                        // copy data they keep after returning.
                        byte[] buf = new byte[bufferSize];

                        int bytesRead = 0;
                        // The inner loop rereads the stop flag and the stream on every chunk, so
                        // Close takes effect between reads. It sends the whole stream as fast as
                        // handlers accept it.
                        while (!StopReadingDemoData && ReadDemoDataThread == Thread.CurrentThread && byteStream != null && (bytesRead = byteStream.Read(buf, 0, bufferSize)) > 0)
                        {
                            OnNewSerialDataReceived(buf, bytesRead);
                        }
                        //couldn't read >0 bytes (EOF most likely) - rewind and try again...
                        if (!(StopReadingDemoData) && ReadDemoDataThread == Thread.CurrentThread && byteStream != null && byteStream.Position > 0)
                        {
                            // Rewinding at end of stream makes the recording loop forever.
                            // Position > 0 skips the seek on an empty stream. The 100 ms sleep
                            // below is the only pause between loops.
                            byteStream.Seek(0, SeekOrigin.Begin);
                        }
                    }
                }
                catch (Exception)
                {
                    //no-op
                }
                Thread.Sleep(100); //0.1 sec
            }
            try
            {
                //close the stream when reading stops, unless a newer reader has taken it over
                if (ReadDemoDataThread == Thread.CurrentThread)
                    byteStream.Close();
            }
            catch (Exception)
            {
                //no-op.
            }
        }
    }

}
