/*
 * Contract for a processor that raises ASCII, binary and correction-data events and can clear its
 * serial buffer.
 */
using CommonCode;

namespace CommonCode
{
    public interface IProcessor
    {
        event NMEADataEventArgs NewASCIIData;
        event BinaryDataEventArgs NewBinaryData;
        event CorrectionDataEventArgs NewCorrectionsData;
        void ClearSerialBuffer();
    }
}
