/*
 * Contract for a byte stream to a device: open and close it, write lines or counted bytes, track
 * time since data last arrived, and raise events for data, connection, search and property
 * changes.
 */
using System;

namespace CommonCode
{
    public interface ISerialStream
    {
        bool IsOpen { get; }
        bool IgnoreTimeout { get; set;}
        void WriteLine(string str);
        void WriteBytes(byte[] inbytes, int size);
        void Open();
        void Close();
        void ResetConnectionTimer();
        TimeSpan TimeSinceDataReceived { get;  }

        event StringChangedEventArgs PropertyChanged;
        event NewSerialDataEventArgs NewSerialDataReceived;
        event EventHandler SearchCancelled;
        event EventHandler SearchStarted;
        event EventHandler Connected;
        event QuerySettingsEventArgs QuerySettings;
    }
}
