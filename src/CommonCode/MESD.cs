/*
 * Enumerations naming the kinds of incoming message and the kinds of link a connection can use.
 */
namespace CommonCode
{
    public enum MessageType
    {
        BIN,
        ASCII,
        RXRESPONSE,
        PTSS1,
        CMR,
        RTCM3,
        DATETIME,
        ROX,
        DFX,
        NOTFOUND
    };

    public enum ConnectionType
    {
        SerialPort,
        File,
        Socket,
        CANport
    };
}
