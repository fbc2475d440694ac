/*
 * Builds a file-backed GPS data source, a data processor and a configurator, and groups them into
 * one SerialConnection. It wires their events so bytes read from the file go to the processor and
 * settings queries go to the configurator. Any text that the processor or configurator emits is
 * written back through the same file stream.
 */
using CommonCode;
using System.Windows.Forms;

namespace CommonCode
{
    public class FileStreamFactory
    {
        GPSFileStream filestream;
        ProcessSerialData processor;
        SerialConfigurator configurator;

        SerialConnection myConnection;

        public FileStreamFactory()
        {
            filestream = new GPSFileStream();
            processor = new ProcessSerialData();
            configurator = new SerialConfigurator(false);

            myConnection = new SerialConnection(filestream, processor, configurator);

            filestream.NewSerialDataReceived += processor.processor_NewSerialDataReceived;
            filestream.QuerySettings += configurator.configurator_QuerySettings;
            // Starting and cancelling a search both call the processor's ClearSerialBuffer
            // handler.
            filestream.SearchCancelled += processor.ClearSerialBuffer;
            filestream.SearchStarted += processor.ClearSerialBuffer;
            
            processor.NewSerialDataToWrite += WriteOutString;
            configurator.NewSerialDataToWrite += WriteOutString;
        }

        private void WriteOutString(object sender, string str)
        {
            filestream.WriteLine(str);
        }

        /// <summary>
        /// Option and Filename are passed to GPSFileStream unchanged; this class gives them no
        /// meaning.
        /// </summary>
        public void SetConnection( int Option, string Filename)
        {
            filestream.SetConnection( Option, Filename );
        }

        public SerialConnection GetSerialConnection()
        {
            return myConnection;
        }
        
    }

}
