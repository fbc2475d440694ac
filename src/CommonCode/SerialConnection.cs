/*
 * Holds a stream, a processor and a configurator as one group that cannot be changed after
 * construction. The factories in this program build and wire the three parts, and callers reach
 * each part through the read-only properties.
 */
using CommonCode;
using System.Windows.Forms;

namespace CommonCode
{
    public class SerialConnection
    {
        private ISerialStream stream;
        private IProcessor processor;
        private ISerialConfigurator configurator;

        #region Read Only Properties
        public ISerialStream Stream
        {
            get { return stream; }
        }

        public IProcessor Processor
        {
            get { return processor; }
        }

        public ISerialConfigurator Configurator
        {
            get { return configurator; }
        }
        #endregion

        public SerialConnection(ISerialStream inStream, IProcessor inProcessor, ISerialConfigurator inConfigurator)
        {
            stream = inStream;
            processor = inProcessor;
            configurator = inConfigurator;
        }
    }
}
