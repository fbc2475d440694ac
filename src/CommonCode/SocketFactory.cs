/*
 * Builds a TCP-socket GPS source with a processor and a configurator and groups them into a
 * SerialConnection. Incoming socket data goes to the processor, settings queries go to the
 * configurator, and text from either is written back as CR LF–terminated lines.
 */
using CommonCode;
using System.Windows.Forms;

namespace CommonCode
{
    public class SocketFactory
    {
        GPSSocket socket;
        ProcessSerialData processor;
        SerialConfigurator configurator;

        SerialConnection myConnection;

        public SocketFactory()
        {
            socket = new GPSSocket();
            processor = new ProcessSerialData();
            configurator = new SerialConfigurator(false);

            myConnection = new SerialConnection(socket, processor, configurator);

            socket.NewSerialDataReceived += processor.processor_NewSerialDataReceived;
            socket.QuerySettings += configurator.configurator_QuerySettings;
            socket.SearchStarted += processor.ClearSerialBuffer;
            socket.SearchCancelled += processor.ClearSerialBuffer;
            // A disconnect also clears the processor's buffer, as do search start and search
            // cancel.
            socket.Disconnected += processor.ClearSerialBuffer;
            
            processor.NewSerialDataToWrite += WriteOutString;
            configurator.NewSerialDataToWrite += WriteOutString;
        }

        private void WriteOutString(object sender, string str)
        {
            socket.WriteLine(str);
        }

        /// <summary>
        /// The address and port are only stored here; they are parsed when GPSSocket.Open runs.
        /// </summary>
        public void SetConnection(string IP, string Port)
        {
            socket.SetConnection(IP, Port);

        }

        public SerialConnection GetSerialConnection()
        {
            return myConnection;
        }
        
    }

}
