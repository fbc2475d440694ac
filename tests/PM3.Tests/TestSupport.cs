/*
 * Stands in for a receiver link in tests: RecordingStream builds the program's parser,
 * configurator and SerialConnection around itself and collects every text line they write, while
 * Frames builds binary frames to feed back through Receive. Parallel tests are turned off for the
 * assembly, so tests never share or race on these streams.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CommonCode;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PM3.Tests
{
    /// <summary>
    /// A connection the way the factories join one, with a stream that records every line the
    /// program writes to the receiver instead of sending it.
    /// </summary>
    public class RecordingStream : ISerialStream
    {
        public readonly List<string> Lines = new List<string>();
        public bool IsOpen { get { return true; } }
        public bool IgnoreTimeout { get; set; }
        /// <summary>
        /// Locks the list so writes that arrive on other threads cannot corrupt it; readers should
        /// lock Lines too.
        /// </summary>
        public void WriteLine(string str) { lock (Lines) Lines.Add(str); }
        /// <summary>
        /// Binary writes are dropped; only text lines are recorded.
        /// </summary>
        public void WriteBytes(byte[] inbytes, int size) { }
        public void Open() { }
        public void Close() { }
        public void ResetConnectionTimer() { }
        public TimeSpan TimeSinceDataReceived { get { return TimeSpan.Zero; } }
        public event StringChangedEventArgs PropertyChanged;
        public event NewSerialDataEventArgs NewSerialDataReceived;
        public event EventHandler SearchCancelled;
        public event EventHandler SearchStarted;
        public event EventHandler Connected;
        public event QuerySettingsEventArgs QuerySettings;

        public ProcessSerialData Processor;
        public SerialConfigurator Configurator;
        public SerialConnection Connection;

        public RecordingStream()
        {
            Processor = new ProcessSerialData();
            Configurator = new SerialConfigurator(false);
            Configurator.iPauseTime = 0;
            Connection = new SerialConnection(this, Processor, Configurator);
            // Both handlers route outgoing text into Lines; without them, commands from the parser
            // or configurator would go unrecorded.
            Processor.NewSerialDataToWrite += (s, str) => WriteLine(str);
            Configurator.NewSerialDataToWrite += (s, str) => WriteLine(str);
        }

        /// <summary>Feeds bytes to the parser as if the receiver had sent them.</summary>
        public void Receive(byte[] bytes)
        {
            // Hands over the whole array as one chunk, just as a single read from the port would.
            Processor.processor_NewSerialDataReceived(this, bytes, bytes.Length);
        }

        public void Receive(string text)
        {
            // ASCII turns any non-ASCII character into '?'.
            Receive(Encoding.ASCII.GetBytes(text));
        }
    }

    public static class Frames
    {
        /// <summary>A $BIN frame: id in byte 4, payload length in bytes 6-7, 4 trailing bytes.</summary>
        public static byte[] Bin(int id, byte[] payload)
        {
            // The frame is 8 header bytes, the payload, then 4 trailing bytes; a 52-byte payload
            // gives 64 bytes. Byte 5 and the two bytes before CR LF stay zero.
            byte[] frame = new byte[payload.Length + 12];
            Encoding.ASCII.GetBytes("$BIN").CopyTo(frame, 0);
            frame[4] = (byte)id;
            // BitConverter writes in the machine's byte order, which is little-endian on the usual
            // platforms.
            BitConverter.GetBytes((ushort)payload.Length).CopyTo(frame, 6);
            payload.CopyTo(frame, 8);
            frame[frame.Length - 2] = (byte)'\r';
            frame[frame.Length - 1] = (byte)'\n';
            return frame;
        }

        /// <summary>A BIN 1 frame (position) with the offsets GPSDatabase.ParseBinary1 reads.</summary>
        public static byte[] Bin1(double lat, double lon, float height, int week, double tow)
        {
            byte[] frame = Bin(1, new byte[52]);
            frame[9] = 8;
            // The values fill frame bytes 10 to 39, all inside the payload: week at 10, tow at 12,
            // lat at 20, lon at 28, height at 36. The week is cut to 16 bits.
            BitConverter.GetBytes((ushort)week).CopyTo(frame, 10);
            BitConverter.GetBytes(tow).CopyTo(frame, 12);
            BitConverter.GetBytes(lat).CopyTo(frame, 20);
            BitConverter.GetBytes(lon).CopyTo(frame, 28);
            BitConverter.GetBytes(height).CopyTo(frame, 36);
            return frame;
        }
    }
}
