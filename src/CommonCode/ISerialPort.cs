using System;

#if( !PocketPC )
using System.IO.Ports;
#endif

namespace CommonCode
{
    public interface ISerialPort
    {
        void WriteLine(string str);
        void WriteBytes(byte[] inBytes, int size);
        event NewSerialDataEventArgs NewSerialDataReceived;
        event EventHandler SearchCancelled;
        event EventHandler SearchStarted;
    }
}
