/*
 * Builds a serial-port GPS source with a processor and a configurator, groups them into a
 * SerialConnection, and routes all outgoing text to the port. Compared with the file and socket
 * factories, it also lets the processor change the port speed.
 */
using CommonCode;
using System.Windows.Forms;

namespace CommonCode
{
    public class SerialPortFactory
    {
        GPSSerialPort serialPort;
        ProcessSerialData processor;
        SerialConfigurator configurator;

        SerialConnection myConnection;

        public SerialPortFactory()
        {
            serialPort = new GPSSerialPort();
            processor = new ProcessSerialData();
            configurator = new SerialConfigurator(false);

            myConnection = new SerialConnection(serialPort, processor, configurator);

            serialPort.NewSerialDataReceived += processor.processor_NewSerialDataReceived;
            serialPort.QuerySettings += configurator.configurator_QuerySettings;
            serialPort.SearchStarted += processor.ClearSerialBuffer;
            serialPort.SearchCancelled += processor.ClearSerialBuffer;
            // A disconnect also clears the buffer, so bytes from the previous session are not
            // mixed with new ones.
            serialPort.Disconnected += processor.ClearSerialBuffer;
            

            // The processor can ask for a new baud rate, and the port applies it through
            // ChangeBaudRate.
            processor.BaudRateChangeRequest += serialPort.ChangeBaudRate;
            processor.NewSerialDataToWrite += WriteOutString;
            
            configurator.NewSerialDataToWrite += WriteOutString;
        }

        private void WriteOutString(object sender, string str)
        {
            serialPort.WriteLine(str);
        }

        /// <summary>
        /// The port, speed and mode are stored on the port object and are used when it is opened.
        /// </summary>
        public void SetConnection(string comport, int baudrate, int mode)
        {
            serialPort.SetConnection(comport, baudrate, mode);
        }

        public SerialConnection GetConnection()
        {
            return myConnection;
        }

    }

}
