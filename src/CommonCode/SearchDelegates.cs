/*
 * Delegate types for the events that the serial, processor and view interfaces raise; each passes
 * its sender plus the new data.
 */
namespace CommonCode
{
    public delegate void NewSerialDataEventArgs( object sender, byte[] data, int size );

    public delegate void StringChangedEventArgs(object sender, string Property, string Value);

    public delegate void NewSerialDataToWriteEventArgs(object sender, string str);

    public delegate void NewTerminalDataEventArgs(object sender, string str);

    public delegate void NMEADataEventArgs(object sender, string sNewData);

    public delegate void BinaryDataEventArgs(object sender, byte[] bNewData);

    public delegate void CorrectionDataEventArgs(object sender, byte[] bNewData, MessageType msgType);

    public delegate void BaudRateChangeRequestEventArgs(object sender, int baudrate);

    /// <summary>
    /// Because the flag is passed by ref, a handler can change it and the raiser can read the new
    /// value after the call returns.
    /// </summary>
    public delegate void QuerySettingsEventArgs(object sender, ref bool Stop);

    public delegate void CANportQueryConfigEventArgs(object sender);

}
