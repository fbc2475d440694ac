using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Globalization;

namespace CommonCode
{
    /// <summary>
    /// This class splits the bytes received from the serial port into messages,
    /// parses them and relays them through events.
    /// </summary>
    public class ProcessSerialData : IProcessor
    {
        #region Fields
        /// <summary>
        /// Serves three roles: the width of each window GetStartPosition scans, the most bytes
        /// copied when GetEndPosition reads a BIN, CMR or RTCM3 length, and the slack ProcessData
        /// allows past an unfinished frame's start before discarding. For example, a start at index
        /// 100 with no end is dropped once the buffer holds more than 2148 bytes.
        /// </summary>
        private const int searchSize = 2048;
        /// <summary>
        /// Used only for cr.defaultNFI, the format provider passed to most float and int parses
        /// below, so those parses use that format rather than the thread's current culture.
        /// </summary>
        private CommonResources cr = new CommonResources();
        /// <summary>
        /// Starts true and is set true again by a later JSHOW THISPORT reply. The next JSHOW BIN or
        /// ASC line then resets all eight port configurations and clears the flag, so a fresh JSHOW
        /// listing replaces the stored rates instead of merging with them.
        /// </summary>
        private bool InitPortConfig = true;

        /// <summary>
        /// Static, so all instances share one buffer, and each constructor call replaces it with an
        /// empty one. It holds received bytes from the end of the last consumed frame onward;
        /// ProcessData removes bytes only from the front.
        /// </summary>
        private static ByteBuffer serialByteBuffer;
        /// <summary>
        /// The handlers write decoded values into this shared receiver state and read its flags
        /// (LoggingData, bNTRIPServerActive, SBAS, Omnistar, Beacon and others) to decide what to
        /// store, what to send back and what to publish.
        /// </summary>
        GPSDatabase db;

        /// <summary>
        /// Last stamp parsed from a &lt;DateTime&gt; frame. Together with previousTimestamp it sets
        /// how long ProcessDateTimeMessage sleeps.
        /// </summary>
        private DateTime currentTimestamp;
        /// <summary>
        /// Starts as default(DateTime) and is overwritten at the end of each &lt;DateTime&gt;
        /// frame, so each wait is measured from the stamp just before it.
        /// </summary>
        private DateTime previousTimestamp;

        // Delegate for sending data to the serial port
        private NewSerialDataToWriteEventArgs newSerialDataToWrite;

        // Delegate for changing the baud 
        private BaudRateChangeRequestEventArgs baudRateChangeRequest;

        // Delegate for ASCII data to be logged
        private NMEADataEventArgs newASCIIData;

        // Delegate for binary data to be logged
        private BinaryDataEventArgs newBinaryData;

        // Delegate for correction data to be logged or served
        private CorrectionDataEventArgs newCorrectionsData;

        #endregion
        #region Properties
        /// <summary>
        /// Carries command lines that handlers want sent to the receiver, such as "$JDIFF,TYPE",
        /// "$JGEO,ALL", "$JRTK,17" or "$JK". It is raised only through OnWriteLine, with this
        /// object as sender.
        /// </summary>
        public event NewSerialDataToWriteEventArgs NewSerialDataToWrite
        {
            // Lock-free subscribe. The loop reads the current list, builds a new list with the
            // handler appended, and publishes it only if the field still holds the list that was
            // read. If another thread changed the field in between, the loop retries from the
            // newer list. Delegates are immutable, so a list that a raiser is already invoking is
            // never altered underneath it.
            add
            {
                NewSerialDataToWriteEventArgs previous;  // Delegate
                NewSerialDataToWriteEventArgs current; // Delegate
                current = newSerialDataToWrite;
                do
                {
                    previous = current;
                    var combined = (NewSerialDataToWriteEventArgs)Delegate.Combine(previous, value);
                    // CompareExchange returns the value the field held before the call; when that
                    // equals previous, the swap took place and the loop ends.
                    current = Interlocked.CompareExchange(ref newSerialDataToWrite, combined, previous);
                }
                while (current != previous);
            }
            // Same retry loop using Delegate.Remove, which takes out the last matching invocation
            // entry and yields null once no handlers remain. That is why every raiser below tests
            // for null first. Removing a handler that was never added leaves the list unchanged,
            // and the loop ends after one pass.
            remove
            {
                NewSerialDataToWriteEventArgs previous;  // Delegate
                NewSerialDataToWriteEventArgs current; // Delegate
                current = newSerialDataToWrite;
                do
                {
                    previous = current;
                    var removed = (NewSerialDataToWriteEventArgs)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref newSerialDataToWrite, removed, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Raised through OnBaudRateChangeRequest when a $&gt;JBAUD reply reports a rate for the
        /// active port; the int is the parsed rate, for example 115200. Subscription uses the same
        /// compare-and-swap loop as the other events.
        /// </summary>
        public event BaudRateChangeRequestEventArgs BaudRateChangeRequest
        {
            add
            {
                BaudRateChangeRequestEventArgs previous; // Delegate
                BaudRateChangeRequestEventArgs current; // Delegate
                current = baudRateChangeRequest;
                do
                {
                    previous = current;
                    var combined = (BaudRateChangeRequestEventArgs)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref baudRateChangeRequest, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                BaudRateChangeRequestEventArgs previous; // Delegate
                BaudRateChangeRequestEventArgs current; // Delegate
                current = baudRateChangeRequest;
                do
                {
                    previous = current;
                    var removed = (BaudRateChangeRequestEventArgs)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref baudRateChangeRequest, removed, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Raised with the decoded text of a '$' or ':' sentence, or of a "$&gt;" reply, line
        /// ending included. It fires only while db.LoggingData is true and only when the handler
        /// got to its end without throwing.
        /// </summary>
        public event NMEADataEventArgs NewASCIIData
        {
            add
            {
                NMEADataEventArgs previous; // Delegate
                NMEADataEventArgs current; // Delegate
                current = newASCIIData;
                do
                {
                    previous = current;
                    var combined = (NMEADataEventArgs)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref newASCIIData, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                NMEADataEventArgs previous; // Delegate
                NMEADataEventArgs current; // Delegate
                current = newASCIIData;
                do
                {
                    previous = current;
                    var removed = (NMEADataEventArgs)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref newASCIIData, removed, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Raised with the whole $BIN frame as cut by GetEndPosition (header, payload and trailing
        /// bytes) while db.LoggingData is true.
        /// </summary>
        public event BinaryDataEventArgs NewBinaryData
        {
            add
            {
                BinaryDataEventArgs previous; // Delegate
                BinaryDataEventArgs current; // Delegate
                current = newBinaryData;
                do
                {
                    previous = current;
                    var combined = (BinaryDataEventArgs)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref newBinaryData, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                BinaryDataEventArgs previous; // Delegate
                BinaryDataEventArgs current; // Delegate
                current = newBinaryData;
                do
                {
                    previous = current;
                    var removed = (BinaryDataEventArgs)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref newBinaryData, removed, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Raised with a whole correction frame and its MessageType. CMR, ROX and RTCM3 frames go
        /// out while logging or while db.bNTRIPServerActive is set; DFX frames go out only while
        /// logging.
        /// </summary>
        public event CorrectionDataEventArgs NewCorrectionsData
        {
            add
            {
                CorrectionDataEventArgs previous; // Delegate
                CorrectionDataEventArgs current; // Delegate
                current = newCorrectionsData;
                do
                {
                    previous = current;
                    var combined = (CorrectionDataEventArgs)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref newCorrectionsData, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                CorrectionDataEventArgs previous; // Delegate
                CorrectionDataEventArgs current; // Delegate
                current = newCorrectionsData;
                do
                {
                    previous = current;
                    var removed = (CorrectionDataEventArgs)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref newCorrectionsData, removed, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Takes the database instance and gives the shared static buffer a fresh, empty
        /// ByteBuffer, which discards anything a previous instance had buffered.
        /// </summary>
        public ProcessSerialData()
        {
            // Read once and kept, so all handlers write into the same database object.
            db = GPSDatabase.Instance;
            serialByteBuffer = new ByteBuffer();
        }
        #endregion
        #region Event Relay To Plugin Layer
        /// <summary>
        /// Hands a command text to the subscribers. With none attached the command goes nowhere, so
        /// follow-up queries issued by ProcessRXResponse have no effect until a writer subscribes.
        /// </summary>
        private void OnWriteLine(string str)
        {
            if (newSerialDataToWrite != null)
            {
                newSerialDataToWrite(this, str);
            }
        }

        /// <summary>
        /// Relays a baud rate parsed from a $&gt;JBAUD reply; nothing happens without subscribers.
        /// </summary>
        private void OnBaudRateChangeRequest(int baudrate)
        {
            if (baudRateChangeRequest != null)
            {
                baudRateChangeRequest(this, baudrate);
            }
        }
        #endregion
        #region Publically accessible methods
        /// <summary>
        /// Feeds the terminal view. The regex class rejects anything outside space through 0x7F
        /// (the parentheses inside it already fall in that range). After trailing whitespace is
        /// trimmed, any control character or non-ASCII character turns the whole entry into an
        /// empty string, and that empty string is still passed on.
        /// </summary>
        private void OnAddTerminalData(string str)
        {
            // Encoding.ASCII decodes bytes above 0x7F as '?', so text decoded from frames can fail
            // this test only through control characters, such as a tab or a CR in the middle of
            // the line. A CRLF at the end is removed by TrimEnd before the test.
            if (Regex.IsMatch(str.TrimEnd(), "[^( -\x7f)]"))
            {
                str = "";
            }
            // The original string, trailing CRLF included, is what gets stored when the test
            // passes.
            db.AddToTerminalData(str);
        }

        /// <summary>
        /// Appends the newly read bytes behind any partial frame left over from earlier calls; size
        /// is handed through together with the array.
        /// </summary>
        private void AddBytes(byte[] inBytes, int size)
        {
            serialByteBuffer.Add(inBytes, size);
        }

        /// <summary>
        /// Empties the shared buffer, so nothing received before this point is framed together with
        /// what arrives afterward.
        /// </summary>
        private void serialPort_SearchStarted(object sender, System.EventArgs e)
        {
            serialByteBuffer.Clear();
        }

        //This is the event handler on serial port receive event
        public void processor_NewSerialDataReceived(object sender, byte[] inBytes, int size)
        {
            // Entry point for received bytes. Buffering and then parsing in the same call means
            // frames are handled on the caller's thread, including any Thread.Sleep caused by a
            // <DateTime> frame, before this call returns.
            AddBytes(inBytes, size);
            ProcessData();
        }

        /// <summary>
        /// Overload shaped like an EventHandler, so it can be attached to an event directly.
        /// </summary>
        public void ClearSerialBuffer(object sender, System.EventArgs e)
        {
            ClearSerialBuffer();
        }

        /// <summary>
        /// Drops all buffered bytes, including a half-received frame; parsing resumes at the next
        /// start marker that arrives.
        /// </summary>
        public void ClearSerialBuffer()
        {
            serialByteBuffer.Clear();
        }

        /// <summary>
        /// Checked before each frame in ProcessData's loop. Once it is set, no further frames are
        /// dispatched, but frames already handled in that call are still removed. Until it is
        /// cleared, later calls dispatch nothing, and bytes leave the buffer only through the
        /// 2048-byte discard rule.
        /// </summary>
        public bool bStopFlag { get; set; }
        #endregion
        #region Data Processing
        /// <summary>
        /// Returns true as soon as any byte other than CR or LF lies outside 32–127, so a frame
        /// containing a tab, a NUL or any byte above 127 is rejected whole. For example,
        /// "$GPGGA,1\r\n" passes, while the same text with a 0x00 inside fails.
        /// </summary>
        private bool CheckForInvalidCharacters(byte[] inBytes)
        {
            string testString = System.Text.Encoding.ASCII.GetString(inBytes, 0, inBytes.Length);
            // working only with acsii
            for (int i = 0; i < inBytes.Length; i++)
            {
                // CR and LF are allowed anywhere because text frames end with CRLF and keep it.
                if (inBytes[i] == (int)'\r' || inBytes[i] == (int)'\n')
                { continue; }
                // The bound is inclusive of 127, so a DEL byte is accepted, matching
                // OnAddTerminalData's range.
                if (inBytes[i] < 32 || inBytes[i] > 127)
                {
                    return true;
                    // invalid character.
                }
            }
            return false;
        }

        /// <summary>
        /// Drains every complete frame from the buffer in order and leaves the incomplete tail for
        /// the next call. It also enforces the limit on how long an unfinished frame may hold up
        /// the buffer.
        /// </summary>
        private void ProcessData()
        {
            // Index just past the last frame handed to a handler. It is -1 when no frame was
            // handled, or after the oversize discard has shifted the buffer. This is how much gets
            // removed from the front after the loop or in the catch.
            int frameEnd = -1;
            try
            {
                // The first candidate is searched from index 0; whatever lies before the first
                // marker is removed together with the frames after it.
                int frameStart = GetStartPosition(0, serialByteBuffer);
                MessageType messageType = GetMessageType(frameStart, serialByteBuffer);
                // A -1 from GetStartPosition, a NOTFOUND type or a -1 end keeps the loop below
                // from running.
                int frameTail = GetEndPosition(frameStart, messageType, serialByteBuffer);
                // First message is incomplete, clear everything.
                if (frameStart > -1 && frameTail == -1 && serialByteBuffer.BufferBytesCount > (frameStart + searchSize))
                {
                    // A start was found but no end lies within frameStart + 2048 bytes. The start
                    // and the 2048 bytes after it are dropped, so a lost terminator or a bad
                    // length field cannot hold the buffer forever. Example: a start at 10 with
                    // 3000 bytes buffered removes the first 2058 bytes. A marker whose type is
                    // NOTFOUND also has no end and is cleared only by this rule.
                    serialByteBuffer.Remove(0, frameStart + searchSize);
                }
                // Runs while a complete frame is present. Each search restarts at the previous
                // frame's end, so bytes inside a frame that happen to equal a marker are never
                // taken as a new start.
                while ((frameStart > -1) && (frameTail > -1) && !bStopFlag)
                {
                    // frameTail is exclusive, so the frame length is tail minus start. Example:
                    // start 0 and tail 70 copy bytes 0 through 69.
                    byte[] frame = serialByteBuffer.SubBytes(frameStart, (frameTail - frameStart));
                    // Set before dispatch, so it is the removal point both for the cleanup after
                    // the loop and for the catch. Frames handled before a throwing one lie in
                    // front of it and are removed together with it.
                    frameEnd = frameTail;
                    switch (messageType)
                    {
                        case MessageType.BIN:
                            ProcessBinMessage(frame);
                            break;
                        // Text frames must pass the character check. A frame that fails is skipped
                        // but still consumed, because frameEnd already covers it.
                        case MessageType.ASCII:
                            if (!CheckForInvalidCharacters(frame))
                            {
                                ProcessASCIIMessage(frame);
                            }
                            break;
                        // Frames starting with ':' share the '$' sentence handler and its terminal
                        // echo and logging.
                        case MessageType.PTSS1:
                            if (!CheckForInvalidCharacters(frame))
                            {
                                ProcessASCIIMessage(frame);
                            }
                            break;
                        // "$>" replies go to the command-reply decoder, which updates db and may
                        // send follow-up commands.
                        case MessageType.RXRESPONSE:
                            if (!CheckForInvalidCharacters(frame))
                            {
                                ProcessRXResponse(frame);
                            }
                            break;
                        // Timestamp frames pace replay; the character check keeps bytes that are
                        // not text out of the date parser.
                        case MessageType.DATETIME:
                            if (!CheckForInvalidCharacters(frame))
                            {
                                ProcessDateTimeMessage(frame);
                            }
                            break;
                        // The correction formats and BIN skip the character check because their
                        // payloads are binary.
                        case MessageType.CMR:
                            ProcessCMRMessage(frame);
                            break;
                        case MessageType.ROX:
                            ProcessROXMessage(frame);
                            break;
                        case MessageType.DFX:
                            ProcessDFXMessage(frame);
                            break;
                        case MessageType.RTCM3:
                            ProcessRTCMMessage(frame);
                            break;
                        // NOTFOUND cannot reach this point, since GetEndPosition gives it no end
                        // and the loop does not run for it.
                        default:
                            break;
                    }
                    // Get the next frame.
                    frameStart = GetStartPosition(frameTail, serialByteBuffer);
                    // The search resumes at frameTail, which may equal the buffer length.
                    // GetStartPosition then returns -1 and the loop ends.
                    messageType = GetMessageType(frameStart, serialByteBuffer);
                    frameTail = GetEndPosition(frameStart, messageType, serialByteBuffer);
                    // First message is incomplete, clear everything.
                    if (frameStart > -1 && frameTail == -1 && serialByteBuffer.BufferBytesCount > (frameStart + searchSize))
                    {
                        // Same discard as before the loop. The frames already handled lie before
                        // frameStart and go with it, so frameEnd is reset, because the removal has
                        // shifted every index.
                        serialByteBuffer.Remove(0, frameStart + searchSize);
                        frameEnd = -1;
                    }
                }
                // remove the data that has already been processed.
                if ((frameEnd > 0) && (serialByteBuffer.BufferBytesCount > 0))
                {
                    // Removes everything up to the end of the last handled frame, including any
                    // junk between frames. Example: a 70-byte sentence followed by 12 bytes of the
                    // next one removes 70 bytes and keeps the 12 for the next call.
                    serialByteBuffer.Remove(0, frameEnd);
                }
            }
            catch (Exception)
            {
                // The frame whose handler threw goes too, or it would throw again on every call.
                if (frameEnd > 0)
                    serialByteBuffer.Remove(0, frameEnd);
            }
        }

        /// <summary>
        /// Finds the earliest byte at or after startIndex that could begin a frame:
        /// "&lt;DateTime&gt;", "$", the pair 0x02 0x00, 0xD3 or ':'. All five are searched in the
        /// same window and the smallest index wins. Taking the minimum matters because several
        /// markers can appear in one window, and a later one must not skip an earlier frame. -1
        /// means no marker is available from startIndex.
        /// </summary>
        private int GetStartPosition(int startIndex, ByteBuffer inByteBuffer)
        {
            if (startIndex == -1)
                return -1;

            // Clamps the first window to the bytes left. Example: startIndex 100 in a 600-byte
            // buffer gives a 500-byte window; startIndex equal to the count gives 0, which skips
            // the loop and returns -1.
            int searchLength = searchSize;
            if (startIndex + searchSize > inByteBuffer.BufferBytesCount)
            {
                searchLength = inByteBuffer.BufferBytesCount - startIndex;
            }

            while (searchLength > 0)
            {
                // Each IndexOf is limited to the current window. Each ASCII pattern is encoded
                // again on every pass.
                int iDateTimeStart = inByteBuffer.IndexOf(Encoding.ASCII.GetBytes("<DateTime>"), startIndex, searchLength);
                int iAsciiStart = inByteBuffer.IndexOf(Encoding.ASCII.GetBytes("$"), startIndex, searchLength);
                int iBinStart = inByteBuffer.IndexOf(new byte[] { 0x02, 0x00 }, startIndex, searchLength);
                int iRtcm3Start = inByteBuffer.IndexOf(new byte[] { 0xD3 }, startIndex, searchLength);
                int iRXResponseStart = inByteBuffer.IndexOf(Encoding.ASCII.GetBytes(":"), startIndex, searchLength);

                // Only the hits that were found are collected, so the minimum below cannot be a
                // -1.
                List<int> i = new List<int>();
                if (iAsciiStart > -1) i.Add(iAsciiStart);
                if (iDateTimeStart > -1) i.Add(iDateTimeStart);
                if (iBinStart > -1) i.Add(iBinStart);
                if (iRtcm3Start > -1) i.Add(iRtcm3Start);
                if (iRXResponseStart > -1) i.Add(iRXResponseStart);

                if (i.Count > 0) //Atleast one search item was found.
                {
                    // Example: "$" at 40 and ':' at 12 return 12, so the ':' frame is handled
                    // first and the '$' one is found when the search restarts after it.
                    return i.Min();
                }

                //No search items found. Prepare for the next search.
                if (searchLength < searchSize) //The last search was not a full search. ie: It was last few bytes.
                {
                    return -1;
                }
                else
                {
                    if (startIndex + searchSize > inByteBuffer.BufferBytesCount)
                    {
                        searchLength = inByteBuffer.BufferBytesCount - startIndex;
                    }
                    startIndex = startIndex + searchSize;
                }
            }
            return -1; //Nothing was found
        }

        /// <summary>
        /// Classifies the frame at startPosition from at most its first 10 bytes. The tests run
        /// from the most to the least specific, and the order matters: "$JROX", "$JDFX" and "$BIN"
        /// also satisfy the generic "$ plus two capitals" test, so they must come first. A prefix
        /// that has only partly arrived can fall through to a looser test or to NOTFOUND. The type
        /// is recomputed on each ProcessData call, so it is judged again once more bytes arrive, as
        /// long as no end was found in the meantime.
        /// </summary>
        private MessageType GetMessageType(int startPosition, ByteBuffer inByteBuffer)
        {
            // This is the number of bytes buffered from the start onward. It is computed before
            // the -1 check but not used in that case, which returns immediately.
            int messageLength = inByteBuffer.BufferBytesCount - startPosition;
            if (startPosition == -1)
                return MessageType.NOTFOUND; // No Message in buffer.

            if (messageLength < 1)
                return MessageType.NOTFOUND; // Incomplete message in buffer

            byte[] messageBytes;
            if (messageLength > 10)
            {
                //Just decode the first 10 bytes for checking
                messageBytes = inByteBuffer.SubBytes(startPosition, 10);
            }
            else
            {
                messageBytes = inByteBuffer.SubBytes(startPosition, messageLength);
            }

            // Requires 11 or more bytes although the tag is 10 long, so a buffer ending exactly at
            // "<DateTime>" is not yet classed.
            if (messageLength > 10 && Encoding.ASCII.GetString(messageBytes, 0, messageBytes.Length).StartsWith("<DateTime>"))
            {
                return MessageType.DATETIME;
            }

            // ROX and DFX need more than 5 bytes, enough to hold their 5-character tags.
            if (messageLength > 5 && Encoding.ASCII.GetString(messageBytes, 0, messageBytes.Length).StartsWith("$JROX"))
            {
                return MessageType.ROX;
            }

            if (messageLength > 5 && Encoding.ASCII.GetString(messageBytes, 0, messageBytes.Length).StartsWith("$JDFX"))
            {
                return MessageType.DFX;
            }

            // "$BIN" is tested after the two J-tags, but before the generic sentence test would
            // also accept it.
            if (messageLength > 4 && Encoding.ASCII.GetString(messageBytes, 0, messageBytes.Length).StartsWith("$BIN"))
            {
                return MessageType.BIN;
            }

            // Generic sentence: '$' followed by two upper-case letters, as in "$GPGSA", "$PSAT" or
            // "$RD1". "$>" replies fail here because '>' is not a letter, and fall to the next
            // test.
            if (messageLength > 3 && messageBytes[0] == (byte)'$' && char.IsUpper((char)messageBytes[1]) && char.IsUpper((char)messageBytes[2]))
            {
                return MessageType.ASCII;
            }

            // Command replies start "$>" and end at CRLF like sentences.
            if (messageLength > 2 && Encoding.ASCII.GetString(messageBytes, 0, messageBytes.Length).StartsWith("$>"))
            {
                return MessageType.RXRESPONSE;
            }

            // The 0x02 0x00 pair found by GetStartPosition is classed as CMR here; $BIN frames are
            // found through their leading '$' instead.
            if (messageLength > 2 && messageBytes[0] == (byte)0x02 && messageBytes[1] == (byte)0)
            {
                return MessageType.CMR;
            }

            // Any 0xD3 byte at a marker position starts an RTCM3 candidate, and GetEndPosition
            // then reads its length.
            if (messageLength > 1 && messageBytes[0] == (byte)0xD3)
            {
                return MessageType.RTCM3;
            }

            // Text led by ':' is typed PTSS1 and parsed later by ProcessASCIIMessage.
            if (messageLength > 1 && messageBytes[0] == (byte)':')
            {
                return MessageType.PTSS1;
            }

            // Anything else at a marker, such as '$' followed by a digit or a lower-case letter,
            // gives NOTFOUND. GetEndPosition then returns -1, and the bytes stay buffered until
            // ProcessData's 2048-byte discard clears them.
            return MessageType.NOTFOUND;
        }

        /// <summary>
        /// Returns the index just past the frame starting at startIndex, or -1 while the frame is
        /// incomplete. BIN, CMR and RTCM3 are measured from header bytes read out of a copy of at
        /// most 2048 bytes. The text formats end after the first terminator found after the start,
        /// searched across the rest of the buffer.
        /// </summary>
        private int GetEndPosition(int startIndex, MessageType msgType, ByteBuffer inByteBuffer)
        {
            if (startIndex == -1)
                return -1;

            if (msgType == MessageType.NOTFOUND)
                return -1;

            if (msgType == MessageType.BIN)
            {
                // Copies at most searchSize bytes. A frame whose declared size is over 2048 bytes
                // never completes here and is eventually removed by ProcessData's discard rule.
                int messageLength = inByteBuffer.BufferBytesCount - startIndex;
                byte[] messageBytes;
                if (messageLength < searchSize)
                {
                    messageBytes = inByteBuffer.SubBytes(startIndex, messageLength); //Gets all the bytes
                }
                else
                {
                    messageBytes = inByteBuffer.SubBytes(startIndex, searchSize); //Gets only 2K byes.
                }
                // Fewer than 8 bytes means the length field has not arrived yet.
                if (messageBytes.Length < 8)
                {
                    return -1;
                }
                // Bytes 6 and 7 hold a little-endian payload length, and the whole frame is that
                // length plus 12 bytes. Example: 0x34 and 0x00 give 52, so the frame is 64 bytes
                // and the end is startIndex + 64.
                int msglen = messageBytes[6] + (messageBytes[7] * 256);
                // The end is returned only when the whole frame is inside the copied bytes;
                // otherwise the frame waits for more data.
                if (messageBytes.Length >= (msglen + 12))
                {
                    return startIndex + msglen + 12;
                }
                else
                {
                    return -1;
                }
            }

            // Sentences and "$>" replies end after the first CRLF, which is included in the frame.
            // Example: "$>JK,1\r\n" starting at 0 ends at 8.
            if (msgType == MessageType.ASCII || msgType == MessageType.RXRESPONSE)
            {
                int iLastIndex = inByteBuffer.IndexOf(Encoding.ASCII.GetBytes("\r\n"), startIndex);
                if (iLastIndex > -1)
                {
                    return iLastIndex + "\r\n".Length;
                }
            }

            if (msgType == MessageType.DATETIME)
            {
                // The closing tag must be followed by a comma, which becomes part of the frame.
                // ProcessDateTimeMessage relies on this when it checks for and strips
                // "</DateTime>,".
                int iLastIndex = inByteBuffer.IndexOf(Encoding.ASCII.GetBytes("</DateTime>,"), startIndex);
                if (iLastIndex > -1)
                {
                    return iLastIndex + "</DateTime>,".Length;
                }
            }

            if (msgType == MessageType.PTSS1)
            {
                int iLastIndex = inByteBuffer.IndexOf(Encoding.ASCII.GetBytes("\r\n"), startIndex);
                if (iLastIndex > -1)
                {
                    return iLastIndex + "\r\n".Length;
                }
            }

            // ROX and DFX frames are reported as non-ASCII on the terminal, but they too are
            // delimited by the first CRLF after their start.
            if (msgType == MessageType.ROX)
            {
                int iLastIndex = inByteBuffer.IndexOf(Encoding.ASCII.GetBytes("\r\n"), startIndex);
                if (iLastIndex > -1)
                {
                    return iLastIndex + "\r\n".Length;
                }
            }
            if (msgType == MessageType.DFX)
            {
                int iLastIndex = inByteBuffer.IndexOf(Encoding.ASCII.GetBytes("\r\n"), startIndex);
                if (iLastIndex > -1)
                {
                    return iLastIndex + "\r\n".Length;
                }
            }

            if (msgType == MessageType.CMR)
            {
                // Same bounded copy as for BIN; at least 4 bytes are needed to read the length
                // byte.
                int messageLength = inByteBuffer.BufferBytesCount - startIndex;
                byte[] messageBytes;
                if (messageLength < searchSize)
                {
                    messageBytes = inByteBuffer.SubBytes(startIndex, messageLength);
                }
                else
                {
                    messageBytes = inByteBuffer.SubBytes(startIndex, searchSize);
                }
                if (messageBytes.Length < 4)
                {
                    return -1;
                }
                // Byte 3 is the length, and the frame spans that plus 6 bytes. Example: byte 3 =
                // 20 gives a 26-byte frame. If the copy is still shorter, control falls through to
                // the final return of -1.
                int iLastByteIndex = messageBytes[3] + 6;
                if (iLastByteIndex <= messageBytes.Length)
                {
                    return startIndex + iLastByteIndex;
                }
            }

            if (msgType == MessageType.RTCM3)
            {
                int messageLength = inByteBuffer.BufferBytesCount - startIndex;
                byte[] messageBytes;
                if (messageLength < searchSize)
                {
                    messageBytes = inByteBuffer.SubBytes(startIndex, messageLength);
                }
                else
                {
                    messageBytes = inByteBuffer.SubBytes(startIndex, searchSize);
                }
                if (messageBytes.Length < 3)
                {
                    return -1;
                }
                // The RTCM3 length has 10 bits: the low two bits of byte 1, then byte 2. dl is
                // built low byte first, which BitConverter reads as that value on a little-endian
                // machine. Example: byte 1 = 0x01 and byte 2 = 0x02 give 258.
                byte[] dl = new byte[2];
                dl[0] = messageBytes[2];
                dl[1] = (byte)(messageBytes[1] & 0x03);//Just want the first 2 bits.
                UInt16 iLastByteIndex = BitConverter.ToUInt16(dl, 0);
                // Adds the 3-byte header and the 3-byte CRC, so 258 becomes 264, and 264 bytes
                // must be buffered before an end is returned. The shortest possible frame is
                // therefore 6 bytes.
                iLastByteIndex += 3 + 3;
                if (messageBytes.Length >= (iLastByteIndex))
                {
                    return startIndex + iLastByteIndex;
                }
            }
            // Reached when the frame is not complete yet, or when the type has no rule above.
            return -1;
        }
        #endregion

        #region DataProcLogic
        /// <summary>
        /// Paces processing by the recorded time. It parses the stamp between the tags and sleeps
        /// for the gap since the previous stamp, so the frames that follow are handled no faster
        /// than their stamps advance. The sleep blocks the thread that delivered the bytes, and
        /// with it all further parsing.
        /// </summary>
        private void ProcessDateTimeMessage(byte[] packet)
        {
            string strMessage = Encoding.ASCII.GetString(packet, 0, packet.Length);
            // Stripping the tags leaves only the stamp text; a frame missing either tag is ignored
            // entirely.
            if (strMessage.StartsWith("<DateTime>") && strMessage.EndsWith("</DateTime>,"))
            {
                strMessage = strMessage.Replace("<DateTime>", "");
                strMessage = strMessage.Replace("</DateTime>,", "");
                try
                {
                    // The first format expects two fractional digits, such as "9:05:07.25" after
                    // the date. With a null provider, ParseExact uses the current culture.
                    currentTimestamp = DateTime.ParseExact(strMessage, "yyyy-MM-dd H:mm:ss.ff", null);
                }
                catch (FormatException)
                {
                    try
                    {
                        // Fallback format without a fractional part. If it also fails,
                        // currentTimestamp keeps its value, which equals previousTimestamp, so the
                        // gap is 0 and there is no sleep.
                        currentTimestamp = DateTime.ParseExact(strMessage, "yyyy-MM-dd H:mm:ssZ", null);
                    }
                    catch (FormatException )
                    {
                    }
                }
                // The gap is truncated to whole milliseconds. Only gaps of 1 to 10000 ms are
                // slept, so a repeated stamp, a stamp going backwards or a jump of more than ten
                // seconds passes without waiting. Example: stamps 0.25 s and 1.00 s apart-wise
                // give a 750 ms sleep.
                int timeSpan = (int)currentTimestamp.Subtract(previousTimestamp).TotalMilliseconds;
                if (timeSpan > 0 && timeSpan <= 10000)
                {
                    Thread.Sleep(timeSpan);
                }
                // Advances even when there was no sleep, so the next wait is measured from this
                // stamp.
                previousTimestamp = currentTimestamp;
            }
        }
        
        /// <summary>
        /// The summary line is echoed only when the frame starts 0x02 0x00 and ends 0x03. The frame
        /// is forwarded either way.
        /// </summary>
        private void ProcessCMRMessage(byte[] packet)
        {
            if (packet.Length > 3)
            {
                if (packet[0] == 0x02 && packet[1] == 0x00 && packet[packet.Length-1] == 0x03 )
                {
                    OnAddTerminalData("CMR [" + packet.Length.ToString() + " Bytes Non-ASCII]\r\n");
                }
            }
            // Forwarding depends on the database flags, not on the trailer check above.
            if (db.LoggingData || db.bNTRIPServerActive)
            {
                if (newCorrectionsData != null)
                {
                    newCorrectionsData(this, packet, MessageType.CMR);
                }
            }
        }

        /// <summary>
        /// The summary line needs "$JDFX" at the front and CRLF at the end. Forwarding depends on
        /// logging alone, unlike CMR, ROX and RTCM3.
        /// </summary>
        private void ProcessDFXMessage(byte[] packet)
        {
            if (packet.Length > 5)
            {
                if (Encoding.ASCII.GetString(packet, 0, 5).Equals("$JDFX") && Encoding.ASCII.GetString(packet, packet.Length-2, 2).Equals("\r\n"))
                {
                    OnAddTerminalData("$JDFX [" + packet.Length.ToString() + " Bytes Non-ASCII]\r\n");
                }
            }
            // A DFX frame is not passed to the NTRIP server path; it is forwarded only while
            // logging.
            if (db.LoggingData)
            {
                if (newCorrectionsData != null)
                {
                    newCorrectionsData(this, packet, MessageType.DFX);
                }
            }
        }
        /// <summary>
        /// Requires more than 6 bytes, where DFX requires more than 5. ROX frames are forwarded for
        /// logging or for the NTRIP server.
        /// </summary>
        private void ProcessROXMessage(byte[] packet)
        {
            if (packet.Length > 6)
            {
                if (Encoding.ASCII.GetString(packet, 0, 5).Equals("$JROX") && Encoding.ASCII.GetString(packet, packet.Length - 2, 2).Equals("\r\n"))
                {
                    OnAddTerminalData("$JROX [" + packet.Length.ToString() + " Bytes Non-ASCII]\r\n");
                }
            }
            if (db.LoggingData || db.bNTRIPServerActive)
            {
                if (newCorrectionsData != null)
                {
                    newCorrectionsData(this, packet, MessageType.ROX);
                }
            }
        }
        /// <summary>
        /// The summary line appears only when the last three bytes match the CRC computed over the
        /// rest. Forwarding does not depend on the CRC, so a frame that fails it is still logged or
        /// served.
        /// </summary>
        private void ProcessRTCMMessage(byte[] packet)
        {
            // packet[0] is read before the length test. Framing guarantees at least 6 bytes
            // (header plus CRC), so the index is in range.
            if (packet[0] == 0xD3 && packet.Length > 4)
            {
                // The whole frame length is passed, and crc24q_check itself sets the last three
                // bytes aside as the CRC.
                if (crc24q_check(packet, packet.Length))
                {
                    OnAddTerminalData("RTCM3 [" + packet.Length.ToString() + " Bytes Non-ASCII]\r\n");
                }
            }
            if (db.LoggingData || db.bNTRIPServerActive)
            {
                if (newCorrectionsData != null)
                {
                    newCorrectionsData(this, packet, MessageType.RTCM3);
                }
            }
        }

        /// <summary>
        /// Decodes a "$&gt;" command reply by its leading text, stores the values in db and usually
        /// sets the matching bValid flag. A FormatException or IndexOutOfRangeException from a
        /// short reply or a bad number jumps to the final catch. Values already assigned stay, but
        /// the later assignments, the terminal echo and NewASCIIData for that reply are skipped.
        /// Other exception types go up to ProcessData, which drops the frame.
        /// </summary>
        private void ProcessRXResponse(byte[] packet)
        {//$>JSHOW,NAVMODE
            try
            {
                // tpacket keeps its CRLF. Branches that store substrings of tpacket rather than
                // split fields keep the line ending unless they trim.
                string tpacket = Encoding.ASCII.GetString(packet, 0, packet.Length);
                // Fields come from the trimmed text split on ',' and '*', so a trailing checksum
                // becomes the last field. Example: "$>JSHOW,MASK,5" gives "$>JSHOW", "MASK" and
                // "5", and the MASK branch then stores 5.
                string[] str = tpacket.Trim().Split(",*".ToCharArray());
                // The JSHOW branch is tested first and keeps all its sub-keys inside, so later
                // prefixes such as "$>JAGE" never see JSHOW lines.
                if (tpacket.StartsWith("$>JSHOW,"))
                {
                    // The first THISPORT reply only records the port name and returns, without
                    // echo or logging. After that, THISPORT replies reach the THISPORT branch
                    // further down.
                    if (str[1].StartsWith("THISPORT") && db.bValidThisport == false)
                    {
                        db.DataRxConfig.Thisport = str[2].Trim();
                        db.bValidThisport = true;
                        return;
                    }
                    else
                    {
                        // Every other JSHOW line is dropped, without echo, until a THISPORT reply
                        // has been seen. Several branches below interpret fields relative to
                        // db.DataRxConfig.Thisport.
                        if (db.bValidThisport == false)
                        {
                            return;
                        }
                    }
                    // Field updates happen only while JSHOW updates are enabled or in demo mode.
                    // Otherwise the line is just echoed and logged.
                    if (db.JshowMessagesUpdateEnabled || db.runningInDemoMode)
                    {
                        //$>JSHOW,BAUD,57600*5B
                        if (str[1].StartsWith("BAUD"))
                        {
                            // With exactly three fields, the rate goes to the port named by
                            // Thisport. A Thisport other than PORTA, PORTB or PORTC changes
                            // nothing.
                            if (str.Length == 3)
                            {
                                if (db.DataRxConfig.Thisport.StartsWith("PORTA"))
                                {
                                    db.DataConfigPortA.iBaudRate = int.Parse(str[2]);
                                }
                                else if (db.DataRxConfig.Thisport.StartsWith("PORTB"))
                                {
                                    db.DataConfigPortB.iBaudRate = int.Parse(str[2]);
                                }
                                else if (db.DataRxConfig.Thisport.StartsWith("PORTC"))
                                {
                                    db.DataConfigPortC.iBaudRate = int.Parse(str[2]);
                                }
                            }
                            else if (str.Length == 4)
                            {
                                // With four fields, the port comes from the fourth. OTHER means
                                // the opposite one of PORTA and PORTB, so from PORTA it updates
                                // PORTB and from PORTB it updates PORTA. Any other combination
                                // changes nothing.
                                if (str[3].StartsWith("PORTA"))
                                {
                                    db.DataConfigPortA.iBaudRate = int.Parse(str[2]);
                                }
                                else if (str[3].StartsWith("PORTB"))
                                {
                                    db.DataConfigPortB.iBaudRate = int.Parse(str[2]);
                                }
                                else if (str[3].StartsWith("PORTC"))
                                {
                                    db.DataConfigPortC.iBaudRate = int.Parse(str[2]);
                                }
                                else if (str[3].StartsWith("OTHER") && db.DataRxConfig.Thisport.StartsWith("PORTA"))
                                {
                                    db.DataConfigPortB.iBaudRate = int.Parse(str[2]);
                                }
                                else if (str[3].StartsWith("OTHER") && db.DataRxConfig.Thisport.StartsWith("PORTB"))
                                {
                                    db.DataConfigPortA.iBaudRate = int.Parse(str[2]);
                                }
                            }
                        }

                        //$>JSHOW,BIN,3.0,1,PORTA*65 
                        else if (str[1].StartsWith("BIN") || str[1].StartsWith("ASC"))
                        {
                            if (db.JshowMessagesUpdateEnabled || db.runningInDemoMode)
                            {
                                // First BIN or ASC line after a THISPORT reply: all eight port
                                // configurations are reset before rates are filled in, so logs
                                // missing from the new listing do not keep their old rates.
                                if (InitPortConfig)
                                {
                                    db.DataConfigPortA.Initialize(false);
                                    db.DataConfigPortB.Initialize(false);
                                    db.DataConfigPortC.Initialize(false);
                                    db.DataConfigBT1.Initialize(false);
                                    db.DataConfigBT2.Initialize(false);
                                    db.DataConfigPortM.Initialize(false);
                                    db.DataConfigPortT.Initialize(false);
                                    db.DataConfigPortU.Initialize(false);
                                    InitPortConfig = false;
                                }

                                // str[2] names the log and str[3] is its rate, parsed with the
                                // shared number format.
                                float rate = float.Parse(str[3], cr.defaultNFI);
                                //Is there a fifth parameter 
                                if (str.Length > 4)
                                {
                                    //Is it other or file
                                    string porttype = "";
                                    // Maps the port field. OTHER resolves to PORTB when this port
                                    // is exactly "PORTA", and to PORTA otherwise. FILE maps to
                                    // PORTT. Anything else is used as given and has an effect only
                                    // if it matches a prefix in SetPortRateToDatabase.
                                    switch (str[4].ToUpper())
                                    {
                                        case "OTHER":
                                            //Fixed socket failure due to invalid port E33
                                            if (db.DataRxConfig.Thisport == "PORTA")
                                            {
                                                porttype = "PORTB";
                                            }
                                            else
                                            {
                                                porttype = "PORTA";
                                            }
                                            break;
                                        case "FILE":
                                            porttype = "PORTT";// For File.
                                            break;
                                        default:
                                            porttype = str[4];
                                            break;
                                    }

                                    // Rates are stored only once a port name is known; an empty
                                    // Thisport leaves the tables as they are.
                                    if (db.DataRxConfig.Thisport != "")
                                    {
                                        SetPortRateToDatabase(porttype, str[2], rate);
                                    }
                                }
                                else
                                {

                                    if (db.DataRxConfig.Thisport != "")
                                    {
                                        // Without a port field, the rate belongs to the port this
                                        // reply came through.
                                        SetPortRateToDatabase(db.DataRxConfig.Thisport, str[2], rate);
                                    }
                                }
                            }
                        }

                        // $>JSHOW,DIFF,XX
                        else if (str[1].StartsWith("DIFF"))
                        {
                            // Acts only when the source differs from the stored one, so repeated
                            // identical DIFF lines do not resend the follow-up queries below.
                            if (db.DataRxConfig.DiffSource != str[2].TrimEnd())
                            {
                                db.DataRxConfig.DiffSource = str[2].TrimEnd();
                                if (str.Length > 3)
                                {
                                    db.DataRxConfig.DiffType = str[3].TrimEnd();
                                }
                                else
                                {
                                    // No type field in the line, so the type is requested from the
                                    // receiver.
                                    OnWriteLine("$JDIFF,TYPE");
                                }
                                // The follow-up queries depend on the correction services the
                                // database flags as in use. Replies of the $>JGEO, $>JWAASPRN,
                                // $>JOMS and $>JLBEAM forms are decoded by branches further down.
                                if (db.SBAS == true)
                                {
                                    OnWriteLine("$JGEO,ALL");
                                    OnWriteLine("$JWAASPRN");
                                }

                                if (db.Omnistar == true)
                                {
                                    OnWriteLine("$JGEO");
                                    OnWriteLine("$JOMS");
                                    OnWriteLine("$JLBEAM");
                                }
                                if (db.Beacon == true)
                                {
                                    OnWriteLine("$PCSI,1,1");
                                }
                            }
                        }

                        // $>JSHOW,AGE,XX
                        else if (str[1].StartsWith("AGE"))
                        {
                            // The age limit is stored as text, unit included if present.
                            db.DataRxConfig.MaxDiffAge = str[2];
                        }

                        // $>JSHOW,MASK,XX
                        else if (str[1].StartsWith("MASK"))
                        {
                            // Parsed as an int; a non-numeric mask goes to the outer catch and the
                            // line is not echoed.
                            db.DataRxConfig.iMaskAngle = int.Parse(str[2], cr.defaultNFI);
                        }

                        // $>JSHOW,SMOOTH,XXcm
                        else if (str[1].StartsWith("SMOOTH"))
                        {
                            db.DataRxConfig.SmoothingTime = str[2];
                        }

                        // $>JSHOW,ALT,XX
                        else if (str[1].StartsWith("ALT"))
                        {
                            // Aiding mode from str[2]; a numeric value is stored only when a
                            // fourth field exists.
                            db.DataRxConfig.AltitudeAiding = str[2];
                            if (str.Length > 3)
                            {
                                db.DataRxConfig.AidingNumericalValue = str[3];
                            }
                        }

                        // $>JSHOW,AIR,XX
                        else if (str[1].StartsWith("AIR"))
                        {
                            // The value comes from the fourth field here, while the $>JAIR branch
                            // below reads str[2].
                            db.DataRxConfig.AirMode = str[3];
                        }

                        // $>JSHOW,LIMIT,XX
                        else if (str[1].StartsWith("LIMIT"))
                        {
                            db.DataRxConfig.Limit = str[2];
                        }

                        // $>JSHOW,POS,XX
                        else if (str[1].StartsWith("POS"))
                        {
                            // Both coordinates are required; a shorter line leaves the approximate
                            // position unchanged.
                            if (str.Length > 3)
                            {
                                db.DataRxConfig.ApproximateLatitude = str[2];
                                db.DataRxConfig.ApproximateLongitude = str[3];
                                // Seeds db.Latitude and db.Longitude from the approximate position
                                // only while both are exactly zero, so a position already set is
                                // not replaced.
                                if ((db.Latitude == 0) && (db.Longitude == 0))
                                {
                                    db.Latitude = db.DataRxConfig.fApproximateLatitude;
                                    db.Longitude = db.DataRxConfig.fApproximateLongitude;
                                }
                            }
                        }
                        // $>JSHOW,FREQ,XX
                        else if (str[1].StartsWith("FREQ"))
                        {
                            // Frequency setup and bit rate are stored only as a pair.
                            if (str.Length > 3)
                            {
                                db.DataRxConfig.FrequencySetup = str[2];
                                db.DataRxConfig.FrequencyBitRate = str[3];
                            }
                        }
                        // $>JSHOW,THISPORT*2A
                        else if (str[1].StartsWith("THISPORT"))
                        {
                            // Later THISPORT replies refresh the port name, mark the JSHOW listing
                            // valid and re-arm InitPortConfig, so the BIN and ASC lines that
                            // follow rebuild the port tables.
                            db.DataRxConfig.Thisport = str[2].Trim();
                            db.bValidJSHOW = true;
                            InitPortConfig = true;
                        }
                        // JSHOW,MODES
                        else if (str[1].StartsWith("MODES"))
                        {
                            // All 13 mode flags are reset to "NO" first, so a mode absent from the
                            // reply reads as off.
                            db.DataRxConfig.ForestMode = "NO";
                            db.DataRxConfig.NullNMEAMode = "NO";
                            db.DataRxConfig.TunnelMode = "NO";
                            db.DataRxConfig.MixedMode = "NO";
                            db.DataRxConfig.SBASRMode = "NO";
                            db.DataRxConfig.TimekeepMode = "NO";
                            db.DataRxConfig.BaseMode = "NO";
                            db.DataRxConfig.GPSOnlyMode = "NO";
                            db.DataRxConfig.GlofixMode = "NO";
                            db.DataRxConfig.FixedLocationMode = "NO";
                            db.DataRxConfig.L1OnlyMode = "NO";
                            db.DataRxConfig.SBASNoRTKMode = "NO";
                            db.DataRxConfig.SuretrackMode = "NO";

                            // Tokens start at index 2 because str[1] is "MODES". Each token is
                            // matched by prefix, and tokens that match nothing, such as a
                            // checksum, are ignored. Example: "FOREST,BASE" leaves only ForestMode
                            // and BaseMode at "YES".
                            for (int iStr = 2; iStr < str.Length; iStr++)
                            {
                                if (str[iStr].StartsWith("FOREST"))
                                {
                                    db.DataRxConfig.ForestMode = "YES";
                                }
                                else if (str[iStr].StartsWith("NULLNMEA"))
                                {
                                    db.DataRxConfig.NullNMEAMode = "YES";
                                }
                                else if (str[iStr].StartsWith("TUNNEL"))
                                {
                                    db.DataRxConfig.TunnelMode = "YES";
                                }
                                else if (str[iStr].StartsWith("MIXED"))
                                {
                                    db.DataRxConfig.MixedMode = "YES";
                                }
                                else if (str[iStr].StartsWith("SBASR"))
                                {
                                    db.DataRxConfig.SBASRMode = "YES";
                                }
                                else if (str[iStr].StartsWith("TIMEKEEP"))
                                {
                                    db.DataRxConfig.TimekeepMode = "YES";
                                }
                                else if (str[iStr].StartsWith("BASE"))
                                {
                                    db.DataRxConfig.BaseMode = "YES";
                                }
                                else if (str[iStr].StartsWith("GPSONLY"))
                                {
                                    db.DataRxConfig.GPSOnlyMode = "YES";
                                }
                                else if (str[iStr].StartsWith("GLOFIX"))
                                {
                                    db.DataRxConfig.GlofixMode = "YES";
                                }
                                else if (str[iStr].StartsWith("FIXLOC"))
                                {
                                    db.DataRxConfig.FixedLocationMode = "YES";
                                }
                                else if (str[iStr].StartsWith("L1ONLY"))
                                {
                                    db.DataRxConfig.L1OnlyMode = "YES";
                                }
                                else if (str[iStr].StartsWith("SBASNORTK"))
                                {
                                    db.DataRxConfig.SBASNoRTKMode = "YES";
                                }
                                else if (str[iStr].StartsWith("SURETRACK"))
                                {
                                    db.DataRxConfig.SuretrackMode = "YES";
                                }
                            }
                        }
                    }
                }
                else if (tpacket.StartsWith("$>JK,"))
                {
                    // The third field is parsed as hexadecimal, so "1F" gives 31. The flag is set
                    // only after a successful parse.
                    db.RxSubscriptionValue = int.Parse(str[2], System.Globalization.NumberStyles.HexNumber);
                    db.bValidJK = true;
                }
                else if (tpacket.StartsWith("$>JSYSVER,"))
                {
                    // The version is stored as split, so text after a comma or '*' is not
                    // included.
                    db.Sysver = str[1];
                }
                else if (tpacket.StartsWith("$>JI,"))
                {
                    // The serial number comes from str[1], the hardware version and date code from
                    // str[3] and str[4]. The application firmware and DSP fields are read only
                    // when the reply has more than 7 or more than 8 fields.
                    db.SerialNumber = int.Parse(str[1], cr.defaultNFI);
                    db.HardwareVersion = str[3];
                    db.ProductionDateCode = str[4];
                    if (str.Length > 8)
                    {
                        db.DSPVersion = str[8].TrimEnd();
                    }
                    if (str.Length > 7)
                    {
                        db.InUseAppFWVersion = str[7];
                    }
                    // Set last, so a reply that fails to parse leaves bValidJI as it was.
                    db.bValidJI = true;
                }
                else if (tpacket.StartsWith("$>JAPP,"))
                {
                    if (str.Length > 2)
                    {
                        // The application number comes from the fourth field, and the in-use and
                        // other application names from the second and third.
                        db.iInUseApplicationNumber = int.Parse(str[3]);
                        db.InUseApplicationName = str[1];
                        db.OtherApplicationName = str[2];
                        db.bValidJAPP = true;
                    }
                }
                else if (tpacket.StartsWith("$>JMODES,"))  // Do JMODES here so we can do everything with Control!
                {
                    // Same reset-then-set scheme as the JSHOW MODES branch.
                    db.DataRxConfig.ForestMode = "NO";
                    db.DataRxConfig.NullNMEAMode = "NO";
                    db.DataRxConfig.TunnelMode = "NO";
                    db.DataRxConfig.MixedMode = "NO";
                    db.DataRxConfig.SBASRMode = "NO";
                    db.DataRxConfig.TimekeepMode = "NO";
                    db.DataRxConfig.BaseMode = "NO";
                    db.DataRxConfig.GPSOnlyMode = "NO";
                    db.DataRxConfig.GlofixMode = "NO";
                    db.DataRxConfig.FixedLocationMode = "NO";
                    db.DataRxConfig.L1OnlyMode = "NO";
                    db.DataRxConfig.SBASNoRTKMode = "NO";
                    db.DataRxConfig.SuretrackMode = "NO";

                    // Starts at index 1 because the mode names follow the command directly in this
                    // reply.
                    for (int iStr = 1; iStr < str.Length; iStr++)
                    {
                        if (str[iStr].StartsWith("FOREST"))
                        {
                            db.DataRxConfig.ForestMode = "YES";
                        }
                        else if (str[iStr].StartsWith("NULLNMEA"))
                        {
                            db.DataRxConfig.NullNMEAMode = "YES";
                        }
                        else if (str[iStr].StartsWith("TUNNEL"))
                        {
                            db.DataRxConfig.TunnelMode = "YES";
                        }
                        else if (str[iStr].StartsWith("MIXED"))
                        {
                            db.DataRxConfig.MixedMode = "YES";
                        }
                        else if (str[iStr].StartsWith("SBASR"))
                        {
                            db.DataRxConfig.SBASRMode = "YES";
                        }
                        else if (str[iStr].StartsWith("TIMEKEEP"))
                        {
                            db.DataRxConfig.TimekeepMode = "YES";
                        }
                        else if (str[iStr].StartsWith("BASE"))
                        {
                            db.DataRxConfig.BaseMode = "YES";
                        }
                        else if (str[iStr].StartsWith("GPSONLY"))
                        {
                            db.DataRxConfig.GPSOnlyMode = "YES";
                        }
                        else if (str[iStr].StartsWith("GLOFIX"))
                        {
                            db.DataRxConfig.GlofixMode = "YES";
                        }
                        else if (str[iStr].StartsWith("FIXLOC"))
                        {
                            db.DataRxConfig.FixedLocationMode = "YES";
                        }
                        else if (str[iStr].StartsWith("L1ONLY"))
                        {
                            db.DataRxConfig.L1OnlyMode = "YES";
                        }
                        else if (str[iStr].StartsWith("SBASNORTK"))
                        {
                            db.DataRxConfig.SBASNoRTKMode = "YES";
                        }
                        else if (str[iStr].StartsWith("SURETRACK"))
                        {
                            db.DataRxConfig.SuretrackMode = "YES";
                        }
                    }
                }
                else if (tpacket.StartsWith("$>MENUREPLY,"))
                {
                    // Only the arrival of a menu reply is recorded; its content is not decoded.
                    db.bValidMenuReply = true;
                }
                else if (tpacket.StartsWith("$>JVERSION,"))
                {
                    // Substring(11) skips the 11 characters of "$>JVERSION,". The rest is taken
                    // from untrimmed tpacket, so any CRLF stays in ControlVersion.
                    db.ControlVersion = tpacket.Substring(11);
                    db.RxKnowsJVERSION = true;
                    db.bValidJVersion = true;
                }
                else if (tpacket.StartsWith("$>JNMEA,GGAALLGNSS,"))
                {
                    if (str.Length > 2)
                    {
                        db.DataRxConfig.GGAALLGNSSNMEA = str[2];
                        db.bValidGGAALLGNSSNMEA = true;
                    }
                }
                else if (tpacket.StartsWith("$>JLIM,PDOP,"))
                {
                    // Both the normal limit reply and the "Invalid RMS Limit" text below set
                    // bValidJLimit, so either answer counts as a response to the limit query.
                    db.bValidJLimit = true;
                }
                else if (tpacket.StartsWith("$> Invalid RMS Limit,"))
                {
                    db.bValidJLimit = true;
                }
                else if (tpacket.StartsWith("$>JNP,"))
                {
                    // The decimals setting is kept as text from the second field.
                    db.DataRxConfig.Decimals = str[1];
                    db.bValidJNP = true;
                }
                else if (tpacket.StartsWith("$>JGEO,"))
                {
                    // SBAS form: the fourth and fifth fields are "name=value" pairs giving a PRN
                    // and a longitude. The longitude is stored in the slot whose configured PRN
                    // matches. With db.Eclipse or db.Eclipse2 set, PRN[12] to PRN[14] are
                    // compared; otherwise PRN[10] and PRN[11]. An unmatched PRN changes nothing.
                    if (db.SBAS)
                    {
                        // Each pair is split on '=' and the right-hand side is taken. A field
                        // without '=' throws IndexOutOfRangeException and ends processing of the
                        // reply.
                        string[] strval = str[3].Split("=".ToCharArray());
                        int PRN = int.Parse(strval[1], cr.defaultNFI);
                        string[] lon = str[4].Split("=".ToCharArray());
                        int Longitude = int.Parse(lon[1], cr.defaultNFI);
                        if (db.Eclipse || db.Eclipse2)
                        {
                            if (db.PRN[12] == PRN)
                            {
                                db.iSBAS_PRN1_Lon = Longitude;
                            }
                            else if (db.PRN[13] == PRN)
                            {
                                db.iSBAS_PRN2_Lon = Longitude;
                            }
                            else if (db.PRN[14] == PRN)
                            {
                                db.iSBAS_PRN3_Lon = Longitude;
                            }
                        }
                        else
                        {
                            if (db.PRN[10] == PRN)
                            {
                                db.iSBAS_PRN1_Lon = Longitude;
                            }
                            else if (db.PRN[11] == PRN)
                            {
                                db.iSBAS_PRN2_Lon = Longitude;
                            }
                        }
                    }

                    // Omnistar form: str[1] to str[6] are "name=value" pairs read in a fixed
                    // order. If both db.SBAS and db.Omnistar are set, both parses run on the same
                    // fields.
                    if (db.Omnistar)
                    {
                        string[] freqsent = str[1].Split("=".ToCharArray());
                        db.Omnistar_FreqSent = double.Parse(freqsent[1], cr.defaultNFI);
                        string[] frequsd = str[2].Split("=".ToCharArray());
                        db.Omnistar_FreqUsed = double.Parse(frequsd[1], cr.defaultNFI);
                        string[] Baud = str[3].Split("=".ToCharArray());
                        db.Omnistar_baud = int.Parse(Baud[1], cr.defaultNFI);
                        string[] Longitude = str[4].Split("=".ToCharArray());
                        db.Omnistar_Longitude = int.Parse(Longitude[1], cr.defaultNFI);
                        string[] Elevation = str[5].Split("=".ToCharArray());
                        db.Omnistar_Elevation = float.Parse(Elevation[1], cr.defaultNFI);
                        string[] Azimuth = str[6].Split("=".ToCharArray());
                        db.Omnistar_Azimuth = float.Parse(Azimuth[1], cr.defaultNFI);
                    }
                }
                else if (tpacket.StartsWith("$>JLBEAM,1"))
                {
                    // Frequency from str[1] and baud rate from str[4]; the fields in between are
                    // not used.
                    db.RxKnownLBandFreq = float.Parse(str[1], cr.defaultNFI);
                    db.RxKnownLBandBaud = int.Parse(str[4], cr.defaultNFI);
                }
                else if (tpacket.StartsWith("$>JOMS,"))
                {
                    // Subscription dates, library version and type are stored as text from fixed
                    // positions, with the library version trimmed of its line ending.
                    db.OmnistarSubscriptionStart = str[5];
                    db.OmnistarSubscriptionEnd = str[6];
                    db.OmnistarLibraryVersion = str[10].TrimEnd();
                    db.OmnistarType = str[3];
                }
                else if (tpacket.StartsWith("$>JWAASPRN,"))
                {
                    // Keeps the whole PRN list after the prefix as text, so the comma-separated
                    // values stay intact.
                    db.DataRxConfig.SBASPRNS = tpacket.Replace("$>JWAASPRN,", "").Trim();
                    // Auto mode is judged from the last split field only.
                    if (str[str.Length - 1].StartsWith("AUTO"))
                    {
                        db.bSBAS_AutoMode = true;
                    }
                    else
                    {
                        db.bSBAS_AutoMode = false;
                    }
                }
                else if (tpacket.StartsWith("$>JBAUD,"))
                {
                    //ie: $>JBAUD,115200,PORTA*1D  -> Receiving jbaud on active port
                    //ie: $>JBAUD,115200,PORTB,PORTA*4B -> Sending   jbaud on another port

                    if ((str.Length == 3 && str[2].ToUpper() == db.DataRxConfig.Thisport) ||
                         str.Length == 2)
                    {
                        // Only replies about the active port count: two fields (rate only), or
                        // three fields with the third equal to Thisport after upper-casing. A
                        // longer reply is ignored here but still echoed. A bad number is swallowed
                        // locally, so the echo still happens.
                        try
                        {
                            int baud = int.Parse(str[1]);
                            // The baud change is relayed only when the active port is not exactly
                            // "PORTA".
                            if (db.DataRxConfig.Thisport != "PORTA")
                            {
                                OnBaudRateChangeRequest(baud);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                    // Process the $>JATT replies here to avoid having to do a whole bunch of export/import stuff!
                else if (tpacket.StartsWith("$>JATT,"))
                {
                    // A reply whose second value is "OK" is an acknowledgement with no setting to
                    // store.
                    if (str[2] != "OK")
                    {
                        // Each key is matched by prefix, and most set their own bValid flag
                        // together with the value.
                        if (str[1].StartsWith("GYROAID"))
                        {
                            db.DataVectorConfig.GyroAid = str[2];
                            db.bValidGyroaid = true;
                        }
                        else if (str[1].StartsWith("TILTAID"))
                        {
                            db.DataVectorConfig.TiltAid = str[2];
                            db.bValidTiltaid = true;
                        }
                        else if (str[1].StartsWith("NEGTILT"))
                        {
                            db.DataVectorConfig.NegativeTilt = str[2];
                            db.bValidNegativeTilt = true;
                        }
                        else if (str[1].StartsWith("FLIPBRD"))
                        {
                            db.DataVectorConfig.FlipBoard = str[2];
                            db.bValidFlipBoard = true;
                        }
                        else if (str[1].StartsWith("LEVEL"))
                        {
                            db.DataVectorConfig.Level = str[2];
                            db.bValidLevel = true;
                        }
                        else if (str[1].StartsWith("HIGHMP"))
                        {
                            db.DataVectorConfig.HIGHMP = str[2];
                            db.bValidHighMP = true;
                        }
                        else if (str[1].StartsWith("MSEP"))
                        {
                            db.DataVectorConfig.MSEP = str[2];
                            db.bValidMSEP = true;
                        }
                        else if (str[1].StartsWith("CSEP"))
                        {
                            db.DataVectorConfig.CSEP = str[2];
                            db.bValidCSEP = true;
                        }
                        else if (str[1].StartsWith("HTAU"))
                        {
                            // HTAU through PBIAS store values without a bValid flag; only the
                            // SUMMARY form below marks them valid, through bValidAttSummary.
                            db.DataVectorConfig.HTAU = str[2];
                        }
                        else if (str[1].StartsWith("HRTAU"))
                        {
                            db.DataVectorConfig.HRTAU = str[2];
                        }
                        else if (str[1].StartsWith("PTAU"))
                        {
                            db.DataVectorConfig.PTAU = str[2];
                        }
                        else if (str[1].StartsWith("COGTAU"))
                        {
                            db.DataVectorConfig.COGTAU = str[2];
                        }
                        else if (str[1].StartsWith("SPDTAU"))
                        {
                            db.DataVectorConfig.SPDTAU = str[2];
                        }
                        else if (str[1].StartsWith("HBIAS"))
                        {
                            db.DataVectorConfig.HBias = str[2];
                        }
                        else if (str[1].StartsWith("PBIAS"))
                        {
                            db.DataVectorConfig.PBias = str[2];
                        }
                        else if (str[1].StartsWith("EXACT"))
                        {
                            db.DataVectorConfig.Exact = str[2];
                            db.bValidExact = true;
                        }
                        else if (str[1].StartsWith("NMEAHE"))
                        {
                            db.DataVectorConfig.NMEAHE = str[2];
                            db.bValidNMEAHE = true;
                        }
                        else if (str[1].StartsWith("ROLL"))
                        {
                            db.DataVectorConfig.RollConfig = str[2];
                            db.bValidRollConfig = true;
                        }
                        else if (str[1].StartsWith("SUMMARY"))
                        {
                            // SUMMARY carries seven "name=value" pairs in str[2] to str[8]. Each
                            // right-hand side is stored by position, whatever name precedes it.
                            string[] htau = str[2].Split("=".ToCharArray());
                            db.DataVectorConfig.HTAU = htau[1];
                            string[] hrtau = str[3].Split("=".ToCharArray());
                            db.DataVectorConfig.HRTAU = hrtau[1];
                            string[] ptau = str[4].Split("=".ToCharArray());
                            db.DataVectorConfig.PTAU = ptau[1];
                            string[] cogtau = str[5].Split("=".ToCharArray());
                            db.DataVectorConfig.COGTAU = cogtau[1];
                            string[] spdtau = str[6].Split("=".ToCharArray());
                            db.DataVectorConfig.SPDTAU = spdtau[1];
                            string[] hbias = str[7].Split("=".ToCharArray());
                            db.DataVectorConfig.HBias = hbias[1];
                            string[] pbias = str[8].Split("=".ToCharArray());
                            db.DataVectorConfig.PBias = pbias[1];
                            db.bValidAttSummary = true;
                        }
                    }
                }
                else if (tpacket.StartsWith("$>JRAIM"))
                {
                    // The three RAIM values are stored as text by position, and the flag is set
                    // after them.
                    db.DataVectorConfig.RAIMHPR = str[1];
                    db.DataVectorConfig.RAIMProbHPR = str[2];
                    db.DataVectorConfig.RAIMProbFalse = str[3];
                    db.bValidRAIM = true;
                }
                else
                    // New $>JN2KSETUP after every power cycle - not some calls to JN2KSETUP != don't clear fields!
                    if (tpacket.StartsWith("$>JN2KSETUP"))
                    {
                        // Exact match on the sub-key. Any other sub-key stores nothing, but the
                        // reply is still echoed.
                        switch (str[1])
                        {
                            case "VERSION":
                                db.DataVectorConfig.N2KVersion = str[2];
                                db.bValidN2KVersion = true;
                                break;
                            case "MCODE":
                                db.DataVectorConfig.N2KMCODE = str[2];
                                db.bValidN2KMCODE = true;
                                break;
                            case "PCODE":
                                db.DataVectorConfig.N2KPCODE = str[2];
                                db.bValidN2KPCODE = true;
                                break;
                            case "MODEL":
                                db.DataVectorConfig.N2KModel = str[2];
                                db.bValidN2KModel = true;
                                break;
                        }
                    }
                    else if (tpacket.StartsWith("$>JQUERYMODE"))
                    {
                        // The query mode is stored from str[1] and marked valid.
                        db.DataVectorConfig.QueryMode = str[1];
                        db.bValidJQueryMode = true;
                    }
                    else if (tpacket.StartsWith("$>JRTK,"))
                    {
                        // The prefixes are tested in the order 6, 18, 17, 30, 1. "18" and "17"
                        // must come before "1" because they also start with it.
                        if (str[1].StartsWith("6")) // Convergence status
                        {
                            // A FAILED answer keeps the previous time; any other value must parse
                            // as an int or the reply ends in the outer catch.
                            if (str[2].ToUpper().StartsWith("FAILED"))
                            {
                                // No change to the value.
                            }
                            else
                            {
                                db.BaseReferenceTimeToConverge = int.Parse(str[2], cr.defaultNFI);
                            }

                            // A positive time becomes the status text. Zero or less sends a
                            // $JRTK,17 request and sets bSupressNextRTK17 for that request's
                            // reply.
                            if (db.BaseReferenceTimeToConverge > 0)
                            {
                                db.sBaseReferenceStatus = "Time to converge: " + db.BaseReferenceTimeToConverge.ToString();
                            }
                            else
                            {
                                db.bSupressNextRTK17 = true;
                                OnWriteLine("$JRTK,17");
                            }
                        }
                        else if (str[1].StartsWith("18")) // Distance to base station
                        {
                            // A FAILED distance leaves the old value, and a value that cannot be
                            // parsed resets it to 0.
                            try
                            {
                                if (str[2] != "FAILED")
                                {
                                    db.DistanceToBase = float.Parse(str[2], cr.defaultNFI);
                                }
                            }
                            catch (Exception)
                            {
                                db.DistanceToBase = 0;
                            }
                        }
                        else if (str[1].StartsWith("17")) // Exact Position
                        {
                            // On FAILED, the fourth field becomes the status and the time to
                            // converge is set to 300. Otherwise the three position fields are
                            // added to the base list tagged "$JRTK,17" and the status becomes
                            // "Converged".
                            if (str[2].StartsWith("FAILED"))
                            {
                                db.sBaseReferenceStatus = str[3];
                                db.BaseReferenceTimeToConverge = 300;
                            }
                            else
                            {
                                db.AddPointToBaseList(str[2], str[3], str[4], "$JRTK,17");
                                if (db.sBaseReferenceStatus != "Converged")
                                {
                                    db.sBaseReferenceStatus = "Converged";
                                }
                            }
                        }
                        else if (str[1].StartsWith("30")) // KEY_BASE_REF
                        {
                            // Matters only while db.BaseStation is set and the query count is 33
                            // or less. A failure sets the count to 32, and a success adds the
                            // position tagged "$JRTK,30".
                            if (str[2].StartsWith("FAILED"))
                            {
                                if (db.BaseStation == true)
                                {
                                    if (db.m_iBaseReferenceQueryCount <= 33)
                                    {
                                        db.m_iBaseReferenceQueryCount = 32;
                                    }
                                }
                            }
                            else //Position values are ready.
                            {
                                if (db.BaseStation == true)
                                {
                                    if (db.m_iBaseReferenceQueryCount <= 33)
                                    {
                                        db.AddPointToBaseList(str[2], str[3], str[4], "$JRTK,30");
                                    }
                                }
                            }
                        }
                        else if (str[1].StartsWith("1")) // KEY_REF_SET
                        {
                            // A failure stores the reason and, for a base station with a count of
                            // 33 or less, sets the count to 34. A success needs at least five
                            // fields.
                            if (str[2].StartsWith("FAILED"))
                            {
                                db.sBaseReferenceStatus = str[3];
                                if (db.BaseStation == true)
                                {
                                    if (db.m_iBaseReferenceQueryCount <= 33)
                                    {
                                        db.m_iBaseReferenceQueryCount = 34;
                                    }
                                }
                            }
                            else //Position values are ready.
                            {
                                // The tag is "$JRTK,1,OTHER" when there are exactly six fields and
                                // the sixth starts with OTHER, otherwise "$JRTK,1".
                                if (str.Length >= 5)
                                {
                                    if (str.Length == 6 && str[5].ToUpper().StartsWith("OTHER"))
                                    {
                                        db.AddPointToBaseList(str[2], str[3], str[4], "$JRTK,1,OTHER");
                                    }
                                    else
                                    {
                                        db.AddPointToBaseList(str[2], str[3], str[4], "$JRTK,1");
                                    }
                                }
                            }
                        }
                    }
                    else if (tpacket.StartsWith("$>JRAD,"))
                    {
                        // Only the "1" sub-reply is decoded. The exact text "0.00000000" means the
                        // reference is missing, "OK" means ready, and any other value is taken as
                        // a reference position.
                        if (str[1] == "1")
                        {
                            if (str[2] == "0.00000000")
                            {
                                db.edifOK = false;
                                db.edifStatus = "Reference Position Missing";
                            }
                            else if (str[2] == "OK")
                            {
                                db.edifOK = true;
                                db.edifStatus = "Ready";
                            }
                            else // 1,Lat,Long,Elipsiod
                            {
                                db.edifOK = true;
                                db.edifStatus = "Reference set.";
                            }
                        }
                    }
                    else if (tpacket.StartsWith("$>JDIFF,"))
                    {
                        // Unlike the JSHOW DIFF branch, this one stores the source and sends the
                        // follow-up queries on every reply, whether or not anything changed.
                        db.DataRxConfig.DiffSource = str[1].TrimEnd();
                        if (str.Length > 2)
                        {
                            db.DataRxConfig.DiffType = str[2].TrimEnd();
                        }
                        else
                        {
                            OnWriteLine("$JDIFF,TYPE");
                        }

                        // Same follow-up queries as in the JSHOW DIFF branch, chosen by the db
                        // service flags.
                        if (db.SBAS == true)
                        {
                            OnWriteLine("$JGEO,ALL");
                            OnWriteLine("$JWAASPRN");
                        }

                        if (db.Omnistar == true)
                        {
                            OnWriteLine("$JGEO");
                            OnWriteLine("$JOMS");
                            OnWriteLine("$JLBEAM");
                        }

                        if (db.Beacon == true)
                        {
                            OnWriteLine("$PCSI,1,1");
                        }
                    }
                    else if (tpacket.StartsWith("$>JDIFFX,"))
                    {
                        // The sub-keys are checked with separate ifs, so a reply is compared
                        // against all five; only an exact match on str[1] acts.
                        if (str[1] == "TYPE")
                        {
                            db.DataRxConfig.DiffType = str[2];
                        }
                        if (str[1] == "SOURCE")
                        {
                            db.DataRxConfig.DiffSource = str[2];
                        }

                        if (str[1] == "GNSSOUT")
                        {
                            // Only GPS and GLONASS are tracked. Both start false and are set by
                            // exact name.
                            db.DataRxConfig.IncludeGNSSOut_GPS = false;
                            db.DataRxConfig.IncludeGNSSOut_GLONASS = false;

                            for (int i = 2; i < str.Length; i++)
                            {
                                if (str[i] == "GPS")
                                {
                                    db.DataRxConfig.IncludeGNSSOut_GPS = true;
                                }
                                else if (str[i] == "GLONASS")
                                {
                                    db.DataRxConfig.IncludeGNSSOut_GLONASS = true;
                                }
                            }
                        }

                        // INCLUDE lists what is on: all nine flags start false and each named
                        // source sets its flag. Example: "$>JDIFFX,INCLUDE,ROX,SBAS" leaves only
                        // IncludeROX and IncludeSBAS true. Names must match exactly.
                        if (str[1] == "INCLUDE")
                        {
                            db.RxKnowsJDIFFInclude = true;
                            db.DataRxConfig.IncludeROX = false;
                            db.DataRxConfig.IncludeCMR = false;
                            db.DataRxConfig.IncludeSBAS = false;
                            db.DataRxConfig.IncludeDFX = false;
                            db.DataRxConfig.IncludeRTCM2 = false;
                            db.DataRxConfig.IncludeRTCM3 = false;
                            db.DataRxConfig.IncludeOmniVBS = false;
                            db.DataRxConfig.IncludeOmniHP = false;
                            db.DataRxConfig.IncludeEDIF = false;

                            for (int i = 2; i < str.Length; i++)
                            {
                                if (str[i] == "CMR")
                                {
                                    db.DataRxConfig.IncludeCMR = true;
                                }
                                else if (str[i] == "DFX")
                                {
                                    db.DataRxConfig.IncludeDFX = true;
                                }
                                else if (str[i] == "EDIF")
                                {
                                    db.DataRxConfig.IncludeEDIF = true;
                                }
                                else if (str[i] == "OMNIHP")
                                {
                                    db.DataRxConfig.IncludeOmniHP = true;
                                }
                                else if (str[i] == "OMNIVBS")
                                {
                                    db.DataRxConfig.IncludeOmniVBS = true;
                                }
                                else if (str[i] == "ROX")
                                {
                                    db.DataRxConfig.IncludeROX = true;
                                }
                                else if (str[i] == "RTCM2")
                                {
                                    db.DataRxConfig.IncludeRTCM2 = true;
                                }
                                else if (str[i] == "RTCM3")
                                {
                                    db.DataRxConfig.IncludeRTCM3 = true;
                                }
                                else if (str[i] == "SBAS")
                                {
                                    db.DataRxConfig.IncludeSBAS = true;
                                }
                            }
                            // Set only for the INCLUDE form.
                            db.bValidInclude = true;
                        }

                        // EXCLUDE is the mirror case: all flags start true and each named source
                        // clears one. It marks the receiver as knowing the include and exclude
                        // commands, but it does not set bValidInclude.
                        if (str[1] == "EXCLUDE")
                        {
                            db.RxKnowsJDIFFInclude = true;
                            db.DataRxConfig.IncludeROX = true;
                            db.DataRxConfig.IncludeCMR = true;
                            db.DataRxConfig.IncludeSBAS = true;
                            db.DataRxConfig.IncludeDFX = true;
                            db.DataRxConfig.IncludeRTCM2 = true;
                            db.DataRxConfig.IncludeRTCM3 = true;
                            db.DataRxConfig.IncludeOmniVBS = true;
                            db.DataRxConfig.IncludeOmniHP = true;
                            db.DataRxConfig.IncludeEDIF = true;

                            for (int i = 2; i < str.Length; i++)
                            {
                                if (str[i] == "CMR")
                                {
                                    db.DataRxConfig.IncludeCMR = false;
                                }
                                else if (str[i] == "DFX")
                                {
                                    db.DataRxConfig.IncludeDFX = false;
                                }
                                else if (str[i] == "EDIF")
                                {
                                    db.DataRxConfig.IncludeEDIF = false;
                                }
                                else if (str[i] == "OMNIHP")
                                {
                                    db.DataRxConfig.IncludeOmniHP = false;
                                }
                                else if (str[i] == "OMNIVBS")
                                {
                                    db.DataRxConfig.IncludeOmniVBS = false;
                                }
                                else if (str[i] == "ROX")
                                {
                                    db.DataRxConfig.IncludeROX = false;
                                }
                                else if (str[i] == "RTCM2")
                                {
                                    db.DataRxConfig.IncludeRTCM2 = false;
                                }
                                else if (str[i] == "RTCM3")
                                {
                                    db.DataRxConfig.IncludeRTCM3 = false;
                                }
                                else if (str[i] == "SBAS")
                                {
                                    db.DataRxConfig.IncludeSBAS = false;
                                }
                            }
                        }

                        // These queries go out after every $>JDIFFX reply, whatever its sub-key.
                        if (db.SBAS == true)
                        {
                            OnWriteLine("$JGEO,ALL");
                            OnWriteLine("$JWAASPRN");
                        }

                        if (db.Omnistar == true)
                        {
                            OnWriteLine("$JGEO");
                            OnWriteLine("$JOMS");
                            OnWriteLine("$JLBEAM");
                        }

                        if (db.Beacon == true)
                        {
                            OnWriteLine("$PCSI,1,1");
                        }
                    }
                    else if (tpacket.StartsWith("$>JRTCM3,"))
                    {
                        // Same include/exclude scheme for seven RTCM3 message numbers. Example:
                        // "$>JRTCM3,EXCLUDE,1033" leaves every number except 1033 enabled. Any
                        // other sub-key leaves the flags untouched.
                        if (str[1] == "INCLUDE")
                        {
                            db.DataRxConfig.IncludeRTCM3_1004 = false;
                            db.DataRxConfig.IncludeRTCM3_1005 = false;
                            db.DataRxConfig.IncludeRTCM3_1006 = false;
                            db.DataRxConfig.IncludeRTCM3_1007 = false;
                            db.DataRxConfig.IncludeRTCM3_1008 = false;
                            db.DataRxConfig.IncludeRTCM3_1012 = false;
                            db.DataRxConfig.IncludeRTCM3_1033 = false;

                            for (int i = 2; i < str.Length; i++)
                            {
                                if (str[i] == "1004")
                                {
                                    db.DataRxConfig.IncludeRTCM3_1004 = true;
                                }
                                else if (str[i] == "1005")
                                {
                                    db.DataRxConfig.IncludeRTCM3_1005 = true;
                                }
                                else if (str[i] == "1006")
                                {
                                    db.DataRxConfig.IncludeRTCM3_1006 = true;
                                }
                                else if (str[i] == "1007")
                                {
                                    db.DataRxConfig.IncludeRTCM3_1007 = true;
                                }
                                else if (str[i] == "1008")
                                {
                                    db.DataRxConfig.IncludeRTCM3_1008 = true;
                                }
                                else if (str[i] == "1012")
                                {
                                    db.DataRxConfig.IncludeRTCM3_1012 = true;
                                }
                                else if (str[i] == "1033")
                                {
                                    db.DataRxConfig.IncludeRTCM3_1033 = true;
                                }
                            }
                        }
                        else if (str[1] == "EXCLUDE")
                        {
                            // Exclusion starts from all seven enabled, so only the listed numbers
                            // end up off.
                            db.DataRxConfig.IncludeRTCM3_1004 = true;
                            db.DataRxConfig.IncludeRTCM3_1005 = true;
                            db.DataRxConfig.IncludeRTCM3_1006 = true;
                            db.DataRxConfig.IncludeRTCM3_1007 = true;
                            db.DataRxConfig.IncludeRTCM3_1008 = true;
                            db.DataRxConfig.IncludeRTCM3_1012 = true;
                            db.DataRxConfig.IncludeRTCM3_1033 = true;

                            for (int i = 2; i < str.Length; i++)
                            {
                                if (str[i] == "1004")
                                {
                                    db.DataRxConfig.IncludeRTCM3_1004 = false;
                                }
                                else if (str[i] == "1005")
                                {
                                    db.DataRxConfig.IncludeRTCM3_1005 = false;
                                }
                                else if (str[i] == "1006")
                                {
                                    db.DataRxConfig.IncludeRTCM3_1006 = false;
                                }
                                else if (str[i] == "1007")
                                {
                                    db.DataRxConfig.IncludeRTCM3_1007 = false;
                                }
                                else if (str[i] == "1008")
                                {
                                    db.DataRxConfig.IncludeRTCM3_1008 = false;
                                }
                                else if (str[i] == "1012")
                                {
                                    db.DataRxConfig.IncludeRTCM3_1012 = false;
                                }
                                else if (str[i] == "1033")
                                {
                                    db.DataRxConfig.IncludeRTCM3_1033 = false;
                                }
                            }
                        }
                    }
                    else if (tpacket.StartsWith("$>JSMOOTH"))
                    {
                        // The short reply forms below take their value from str[1], except $>JAIR,
                        // which reads str[2].
                        db.DataRxConfig.SmoothingTime = str[1];
                    }
                    else if (tpacket.StartsWith("$>JAGE"))
                    {
                        db.DataRxConfig.MaxDiffAge = str[1];
                    }
                    else if (tpacket.StartsWith("$>JMASK"))
                    {
                        // A non-numeric mask goes to the outer catch, so the line is not echoed.
                        db.DataRxConfig.iMaskAngle = int.Parse(str[1], cr.defaultNFI);
                    }
                    else if (tpacket.StartsWith("$>JAIR"))
                    {
                        db.DataRxConfig.AirMode = str[2];
                    }
                    else if (tpacket.StartsWith("$>JLIMIT"))
                    {
                        db.DataRxConfig.Limit = str[1];
                    }
                    else if (tpacket.StartsWith("$>JPOS"))
                    {
                        //$>JPOS,0.00000000,0.00000000*32
                        if (str.Length > 2)
                        {
                            // Latitude and longitude are stored only when both are present, and as
                            // text; unlike the JSHOW POS branch, this one never seeds db.Latitude.
                            db.DataRxConfig.ApproximateLatitude = str[1];
                            db.DataRxConfig.ApproximateLongitude = str[2];
                        }
                    }
                    else if (tpacket.StartsWith("$>JFREQ"))
                    {
                        if (str.Length > 2)
                        {
                            db.DataRxConfig.FrequencySetup = str[1];
                            db.DataRxConfig.FrequencyBitRate = str[2];
                        }
                    }
                    else if (tpacket.StartsWith("$>JT,"))
                    {
                        // Substring(5) drops "$>JT,", and TrimEnd removes the line ending.
                        db.ReceiverEngine = tpacket.Substring(5).TrimEnd();
                        db.bValidJT = true;
                    }
                    else if (tpacket.StartsWith("$>JBUZZER,"))
                    {
                        db.DataS320Config.S320Buzzer = str[1];
                        db.bValidS320JBuzzer = true;
                    }
                    else if (tpacket.StartsWith("$>JAUTH,"))
                    {
                        // Every option is cleared first, so an option missing from the reply reads
                        // as not authorised. Names are compared after upper-casing.
                        db.DataS320Config.S320AuthBT = "";
                        db.DataS320Config.S320AuthGSM = "";
                        db.DataS320Config.S320AuthUHFRadio = "";
                        db.DataS320Config.S320AuthSD = "";
                        db.DataS320Config.S320AuthBridge = "";

                        for (int i = 1; i < str.Length; i++)
                        {
                            if (str[i].ToUpper() == "BLUETOOTH")
                            {
                                db.DataS320Config.S320AuthBT = "Yes";
                            }
                            else if (str[i].ToUpper() == "SD")
                            {
                                db.DataS320Config.S320AuthSD = "Yes";
                            }
                            else if (str[i].ToUpper() == "UHFRADIO")
                            {
                                db.DataS320Config.S320AuthUHFRadio = "Yes";
                            }
                            else if (str[i].ToUpper() == "GSM")
                            {
                                db.DataS320Config.S320AuthGSM = "Yes";
                            }
                            else if (str[i].ToUpper() == "BRIDGE")
                            {
                                db.DataS320Config.S320AuthBridge = "Yes";
                            }
                            else if (str[i].Trim().Length == 8 && i == (str.Length - 1))
                            {
                                // Only an 8-character field in last position is taken as the
                                // expiry; a parse failure is ignored, so the flags set so far
                                // still count.
                                try
                                {
                                    db.DataS320Config.iS320AuthExpiry = int.Parse(str[i].Trim());
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        // Set even when the expiry was missing or could not be parsed.
                        db.bValidS320JAUTH = true;
                    }
                    else if (tpacket.StartsWith("$>JUTCOFFSET,"))
                    {
                        db.DataS320Config.S320UTCOffset = str[1].Trim();
                        db.bValidS320UTCOffset = true;
                    }
                    else if (tpacket.StartsWith("$>POWERSTATE,"))
                    {
                        // Each field is "NAME=VALUE" and counts as ON only if it ends with "=ON";
                        // any other value reads as OFF. Example: "BLUETOOTH=ON" sets
                        // S320PowerstateBluetooth to "ON". Fields naming none of the three devices
                        // change nothing.
                        for (int i = 1; i < str.Length; i++)
                        {
                            string sValue = "";
                            if (str[i].TrimEnd().EndsWith("=ON"))
                            {
                                sValue = "ON";
                            }
                            else
                            {
                                sValue = "OFF";
                            }
                            if (str[i].ToUpper().StartsWith("BLUETOOTH"))
                            {
                                db.DataS320Config.S320PowerstateBluetooth = sValue;
                            }
                            else if (str[i].ToUpper().StartsWith("UHFRADIO"))
                            {
                                db.DataS320Config.S320PowerstateUHFRadio = sValue;
                            }
                            else if (str[i].ToUpper().StartsWith("GSM"))
                            {
                                db.DataS320Config.S320PowerstateGSM = sValue;
                            }
                        }

                        db.bValidS320Powerstate = true;
                    }
                    else if (tpacket.StartsWith("$>JTILT,CONFIG,"))
                    {
                        // Both tilt values are parsed as floats before the flag is set; a bad
                        // number leaves the flag unset.
                        db.DataS320Config.fS320TiltX = float.Parse(str[2], cr.defaultNFI);
                        db.DataS320Config.fS320TiltY = float.Parse(str[3], cr.defaultNFI);
                        db.bValidS320JTiltConfig = true;
                    }
                    else if (tpacket.StartsWith("$>JTILT,CALIBRATE,"))
                    {
                        // Calibration values are kept as text.
                        db.DataS320Config.S320CalibrateX = str[2];
                        db.DataS320Config.S320CalibrateY = str[3];
                        db.bValidS320JTiltCalibrate = true;
                    }
                    else if (tpacket.StartsWith("$>JBLUETOOTH,"))
                    {
                        // NAME, PIN and MAC are separate ifs, and each sets only its own bValid
                        // flag.
                        if (str[1] == "NAME")
                        {
                            db.DataS320Config.BluetoothName = str[2].Trim();
                            db.bValidS320JBluetoothName = true;
                        }
                        if (str[1] == "PIN")
                        {
                            db.DataS320Config.BluetoothPIN = str[2].Trim();
                            db.bValidS320JBluetoothPIN = true;
                        }
                        if (str[1] == "MAC")
                        {
                            db.DataS320Config.BluetoothMAC = str[2].Trim();
                            db.bValidS320JBluetoothMAC = true;
                        }
                    }
                    else if (tpacket.StartsWith("$>JRADIO,VERSION,"))
                    {
                        // Stores everything after the prefix so that a version containing commas
                        // stays whole.
                        db.DataS320Config.RadioVersion = tpacket.Trim().Replace("$>JRADIO,VERSION,", "");
                        db.bValidS320RadioVersion = true;
                    }
                    else if (tpacket.StartsWith("$>JRADIO,POWER,"))
                    {
                        db.DataS320Config.RadioPower = str[2];
                        db.bValidS320RadioPower = true;
                    }
                    else if ((tpacket.StartsWith("$>JRADIO,BASEOUTPUT,")) || (tpacket.StartsWith("$>GSM,BASEOUTPUT,")))
                    {
                        // Radio and GSM base-output replies share one stored field.
                        db.DataS320Config.RadioBaseOutput = str[2];
                        db.bValidS320RadioBaseOutput = true;
                    }
                    else if (tpacket.StartsWith("$>JRADIO,MODES,"))
                    {
                        // As with the version, the whole remainder is kept so that the
                        // comma-separated list of modes survives.
                        db.DataS320Config.RadioValidModes = tpacket.Trim().Replace("$>JRADIO,MODES,", "");
                        db.bValidS320RadioValidModes = true;
                    }
                    else if (tpacket.StartsWith("$>JRADIO,MODE,"))
                    {
                        db.DataS320Config.RadioMode = str[2];
                        db.bValidS320RadioMode = true;
                    }
                    else if (tpacket.StartsWith("$>JRADIO,FREQUENCY,"))
                    {
                        // The frequency reply also carries the channel spacing, which overwrites
                        // the value from a separate spacing reply.
                        db.DataS320Config.RadioFrequency = str[2];
                        db.DataS320Config.RadioChannelSpacing = str[3];
                        db.bValidS320RadioFrequency = true;
                    }
                    else if (tpacket.StartsWith("$>JRADIO,CHANNELSPACING,"))
                    {
                        db.DataS320Config.RadioChannelSpacing = str[2];
                        db.bValidS320RadioChannelSpacing = true;
                    }
                    else if (tpacket.StartsWith("$>JRADIO,CHANNEL,"))
                    {
                        db.DataS320Config.RadioChannel = str[2];
                        db.bValidS320RadioChannel = true;
                    }
                    else if (tpacket.StartsWith("$>GSM,IP,"))
                    {
                        db.DataS320Config.GSMIP = str[2];
                    }
                    else if (tpacket.StartsWith("$>GSM,STATUS,"))
                    {
                        // The status text keeps its line ending, because tpacket is not trimmed
                        // here.
                        db.DataS320Config.GSMStatus = tpacket.Replace("$>GSM,STATUS,", "");
                    }
                    else if (tpacket.StartsWith("$>APNCFG,"))
                    {
                        // Username and password are optional and reset to empty when absent, so
                        // values from an earlier, longer reply do not remain.
                        db.DataS320Config.AccessPointName = str[1];
                        if (str.Length > 2)
                        {
                            db.DataS320Config.AccessPointUsername = str[2];
                        }
                        else
                        {
                            db.DataS320Config.AccessPointUsername = "";
                        }
                        if (str.Length > 3)
                        {
                            db.DataS320Config.AccessPointPassword = str[3];
                        }
                        else
                        {
                            db.DataS320Config.AccessPointPassword = "";
                        }
                        db.bValidS320APNCFG = true;
                    }
                    else if (tpacket.StartsWith("$>GSMCFG,"))
                    {
                        // The mode is stored only for IDLE, DIRECT, LINK, NTRIP and SERVER.
                        if (str[1] == "IDLE")
                        {
                            db.DataS320Config.sGSMMode = str[1];
                        }
                        else if (str[1] == "DIRECT")
                        {
                            db.DataS320Config.sGSMMode = str[1];
                            db.DataS320Config.DirectIP = str[2];
                            if (str.Length > 3)
                            {
                                db.DataS320Config.DirectPort = str[3];
                            }
                        }
                        else if (str[1] == "LINK")
                        {
                            db.DataS320Config.sGSMMode = str[1];
                            db.DataS320Config.LINKPhoneNumber = str[2];
                        }
                        else if (str[1] == "NTRIP")
                        {
                            // NTRIP and SERVER fill as many of their five settings as the reply
                            // carries and leave the rest unchanged.
                            db.DataS320Config.sGSMMode = str[1];
                            if (str.Length > 2)
                            {
                                db.DataS320Config.NTRIPAddress = str[2];
                            }
                            if (str.Length > 3)
                            {
                                db.DataS320Config.NTRIPPort = str[3];
                            }
                            if (str.Length > 4)
                            {
                                db.DataS320Config.NTRIPMountPoint = str[4];
                            }
                            if (str.Length > 5)
                            {
                                db.DataS320Config.NTRIPUsername = str[5];
                            }
                            if (str.Length > 6)
                            {
                                db.DataS320Config.NTRIPPassword = str[6];
                            }
                        }
                        else if (str[1] == "SERVER")
                        {
                            db.DataS320Config.sGSMMode = str[1];
                            if (str.Length > 2)
                            {
                                db.DataS320Config.ServerAddress = str[2];
                            }
                            if (str.Length > 3)
                            {
                                db.DataS320Config.ServerPort = str[3];
                            }
                            if (str.Length > 4)
                            {
                                db.DataS320Config.ServerMountPoint = str[4];
                            }
                            if (str.Length > 5)
                            {
                                db.DataS320Config.ServerUsername = str[5];
                            }
                            if (str.Length > 6)
                            {
                                db.DataS320Config.ServerPassword = str[6];
                            }
                        }
                        // Set for any GSMCFG reply, including one with an unrecognised mode.
                        db.bValidS320GSMCFG = true;
                    }
                    else if (tpacket.StartsWith("$>JSMS,CONFIG,"))
                    {
                        // str[3] picks slot 1, 2 or 3, and str[4] to str[6] fill it. Other slot
                        // numbers only set the valid flag.
                        if (str.Length > 3)
                        {
                            if (str[3] == "1")
                            {
                                db.DataS320Config.LINKNumber1 = str[4];
                                db.DataS320Config.LINKName1 = str[5];
                                db.DataS320Config.LinkStatusMessages1 = str[6];
                            }
                            else if (str[3] == "2")
                            {
                                db.DataS320Config.LINKNumber2 = str[4];
                                db.DataS320Config.LINKName2 = str[5];
                                db.DataS320Config.LinkStatusMessages2 = str[6];
                            }
                            else if (str[3] == "3")
                            {
                                db.DataS320Config.LINKNumber3 = str[4];
                                db.DataS320Config.LINKName3 = str[5];
                                db.DataS320Config.LinkStatusMessages3 = str[6];
                            }
                        }
                        db.bValidS320JSMSCONFIG = true;
                    }
                    else if (tpacket.StartsWith("$>JMSG99,"))
                    {
                        // Any value starting with MASTER sets MasterSNR; every other value clears
                        // it.
                        if (str[1].StartsWith("MASTER"))
                        {
                            db.DataVectorConfig.MasterSNR = true;
                        }
                        else
                        {
                            db.DataVectorConfig.MasterSNR = false;
                        }
                    }
                    else if (tpacket.StartsWith("$> Rebooting to"))
                    {
                    }
                    else if (tpacket.StartsWith("$> Subscription Accepted"))
                    {
                        // Queries the subscription again once it is accepted; the $>JK answer is
                        // decoded by the branch above.
                        OnWriteLine("$JK");
                    }
                    else if (tpacket.StartsWith("$> Invalid") || tpacket.StartsWith("$>Invalid")
                             || tpacket.StartsWith("$>Unknown") || tpacket.StartsWith("$> Unrecognized")
                             || tpacket.StartsWith("$> Insufficient"))
                    {
                    }

                // Every reply that gets this far is echoed, including ones no branch decoded and
                // the "Rebooting" and error texts matched above.
                OnAddTerminalData(tpacket);
                // Published as text only while logging, after the echo.
                if (db.LoggingData)
                {
                    if (newASCIIData != null)
                    {
                        newASCIIData(this, tpacket);
                    }
                }
            }
            catch (FormatException)
            {
            }
            catch (IndexOutOfRangeException)
            {
            }
        }

        /// <summary>
        /// Sends a $BIN frame, by its message number, to the database parser for numbers 1, 69, 89,
        /// 99 and 100. Any other number is only echoed and logged. A FormatException or
        /// IndexOutOfRangeException from a parser skips the echo and logging; other exceptions
        /// reach ProcessData's catch, which drops the frame.
        /// </summary>
        private void ProcessBinMessage(byte[] packet)
        {
            try
            {
                // Bytes 0 to 3 are "$BIN", so byte 4 is the first byte after the tag.
                int msgID = packet[4];
                switch (msgID)
                {
                    case 1:
                        db.ParseBinary1(packet);
                        break;
                    case 69:
                        db.ParseBinary69(packet);
                        break;
                    case 89:
                        db.ParseBinary89(packet);
                        break;
                    case 99:
                        db.ParseBinary99(packet);
                        break;
                    case 100:
                        db.ParseBinary100(packet);
                        break;
                    default:
                        break;
                }

                // Example line: a 64-byte message 99 is shown as "$BIN 99 [64 Bytes Non-ASCII]".
                OnAddTerminalData("$BIN " + Convert.ToInt32(packet[4]) + " [" + packet.Length.ToString() + " Bytes Non-ASCII]\r\n");
                // The raw frame is published only while logging.
                if (db.LoggingData)
                {
                    if (newBinaryData != null)
                    {
                        newBinaryData(this, packet);
                    }
                }
            }
            catch (FormatException)
            {
            }
            catch (IndexOutOfRangeException)
            {
            }
        }

        /// <summary>
        /// Handles '$' sentences and text led by ':'. Only some sentences update db: GPGNS, GPGSA,
        /// GPGST, GPZDA, GPROT or HEROT and GPHEV, plus the $RD1, $PSAT,RTKSTAT, $PSAT,HPR and
        /// $PCSI,CS0 forms. Any other sentence is only echoed and, while logging, published. In the
        /// GP branches an empty field leaves the stored value alone.
        /// </summary>
        private void ProcessASCIIMessage(byte[] packet)
        {
            try
            {
                // The decoded text keeps its CRLF for the echo and the event.
                string message = System.Text.Encoding.ASCII.GetString(packet, 0, packet.Length);
                // Fields are split on ',' and '*', so indexes follow the comma positions and the
                // checksum lands last.
                string[] str = message.Trim().Split(",*".ToCharArray());
                // Only these four talker prefixes enter the standard-sentence chain; the
                // proprietary forms are tested after it.
                if (message.StartsWith("$GP") || message.StartsWith("$HE") || message.StartsWith("$GL") || message.StartsWith("$GN"))
                {
                    // Empty branches still end the else-if chain; their sentences are only echoed
                    // and logged.
                    if (message.StartsWith("$GPGGA") || message.StartsWith("$GPGLL"))
                    {
                    }
                    else
                    if (message.StartsWith("$GPGNS"))
                    {
                        try
                        {
                            // GNS layout: str[8] is HDOP and str[12] the reference station ID. A
                            // bad HDOP skips the station ID through the inner catch, but the
                            // sentence is still echoed.
                            if (str[8].Length > 0)
                            {
                                db.HDOP = float.Parse(str[8], cr.defaultNFI);
                            }
                            if (str[12].Length > 0)
                            {
                                db.ReferenceStationID = int.Parse(str[12], cr.defaultNFI);
                            }
                        }
                        catch (FormatException)
                        {
                        }
                    }
                    else
                    if (message.StartsWith("$GPGRS"))
                    {
                    }
                    else
                    if (message.StartsWith("$GPGSA"))
                    {
                        try
                        {
                            // GSA has 12 satellite slots in str[3] to str[14], so PDOP, HDOP and
                            // VDOP sit at 15 to 17. The length test requires at least 18 fields
                            // before any of them is read.
                            if (str.Length > 17)
                            {
                                if (str[15].Length > 0)
                                {
                                    db.PDOP = float.Parse(str[15], cr.defaultNFI);
                                }

                                if (str[16].Length > 0)
                                {
                                    db.HDOP = float.Parse(str[16], cr.defaultNFI);
                                }

                                if (str[17].Length > 0)
                                {
                                    db.VDOP = float.Parse(str[17], cr.defaultNFI);
                                }
                            }
                        }
                        catch (FormatException)
                        {
                        }
                    }
                    else
                    if (message.StartsWith("$GPGST"))
                    {
                        try
                        {
                            // GST layout: str[1] is the time, str[3] to str[5] the error ellipse
                            // (major, minor, orientation) and str[6] to str[8] the latitude,
                            // longitude and altitude sigmas. Nine fields are required.
                            if (str.Length > 8)
                            {
                                if (str[1].Length > 0)
                                {
                                    db.sTimeString = str[1];
                                }

                                if (str[3].Length > 0)
                                {
                                    db.fErrorEllipseSigmaA = float.Parse(str[3], cr.defaultNFI);
                                }

                                if (str[4].Length > 0)
                                {
                                    db.fErrorEllipseSigmaB = float.Parse(str[4], cr.defaultNFI);
                                }

                                if (str[5].Length > 0)
                                {
                                    db.fErrorEllipseAzimuth = float.Parse(str[5], cr.defaultNFI);
                                }

                                if (str[6].Length > 0)
                                {
                                    db.sigmaLatitude = float.Parse(str[6], cr.defaultNFI);
                                }

                                if (str[7].Length > 0)
                                {
                                    db.sigmaLongitude = float.Parse(str[7], cr.defaultNFI);
                                }

                                if (str[8].Length > 0)
                                {
                                    db.sigmaAltitude = float.Parse(str[8], cr.defaultNFI);
                                }
                            }
                        }
                        catch (FormatException)
                        {
                        }
                    }
                    else
                    if (message.StartsWith("$GPGSV"))
                    {
                    }
                    else
                    if (message.StartsWith("$GPRMC"))
                    {
                    }
                    else
                    if (message.StartsWith("$GPRRE"))
                    {
                    }
                    else
                    if (message.StartsWith("$GPVTG"))
                    {
                    }
                    else
                    if (message.StartsWith("$GPZDA"))
                    {
                        try
                        {
                            // ZDA layout: day, month and year in str[2] to str[4]; at least five
                            // fields are required.
                            if (str.Length > 4)
                            {
                                if (str[2].Length > 0)
                                {
                                    db.iUTCDay = int.Parse(str[2], cr.defaultNFI);
                                }
                                if (str[3].Length > 0)
                                {
                                    db.iUTCMonth = int.Parse(str[3], cr.defaultNFI);
                                }
                                if (str[4].Length > 0)
                                {
                                    db.iUTCYear = int.Parse(str[4], cr.defaultNFI);
                                }
                            }
                        }
                        catch (FormatException)
                        {
                        }
                    }
                    else
                    if (message.StartsWith("$GPHDT") || message.StartsWith("$HEHDT") || message.StartsWith(":"))
                    {
                    }
                    else
                    if (message.StartsWith("$GPROT") || message.StartsWith("$HEROT"))
                    {
                        // Rate of turn from str[1]. There is no local catch here, so a bad number
                        // ends in the outer catch and the sentence is not echoed.
                        if (str[1].Length > 0)
                            db.DataVectorConfig.fROT = float.Parse(str[1], cr.defaultNFI);
                    }
                    else if (message.StartsWith("$GNGNS"))
                    {
                    }
                    else
                    if (message.StartsWith("$GNGSA"))
                    {
                    }
                    else
                    if (message.StartsWith("$GLGSV"))
                    {
                    }
                    else
                    if (message.StartsWith("$GPHEV"))
                    {
                        // Heave from str[1], with the same consequence for a bad number as rate of
                        // turn above.
                        if (str[1].Length > 0)
                            db.DataVectorConfig.dHeave = Convert.ToDouble(str[1], cr.defaultNFI);
                    }
                }
                else if (message.StartsWith("$RD1"))
                {
                    // $BD1,WNc,TOW,AntA,Clk,NumSats,Sat-BER,Corr-Age,Refr-ID,PDOP,DSPStatus,ARMStatus,DIFFStatus,NAVCONDITION*<CR><LF>
                    if (str.Length > 12)
                    {
                        // The three status fields are hexadecimal, so "1F" is 31. str[12] has any
                        // CR or LF stripped.
                        db.iDSPStatus = int.Parse(str[9], System.Globalization.NumberStyles.AllowHexSpecifier, cr.defaultNFI);
                        db.iARMStatus = int.Parse(str[10], System.Globalization.NumberStyles.AllowHexSpecifier, cr.defaultNFI);
                        db.iDIFFStatus = int.Parse(str[11], System.Globalization.NumberStyles.AllowHexSpecifier, cr.defaultNFI);
                        db.NavCondition = str[12].TrimEnd("\r\n".ToCharArray());

                        // str[5] may hold two values joined by '-'; the first goes to the first
                        // SBAS PRN and the second to the second. Example: "20-35" gives 20 and 35.
                        // An empty side leaves its value unchanged.
                        string[] SBER = str[5].Split("-".ToCharArray());
                        if (db.SBAS)
                        {
                            if (SBER.Length > 1 && SBER[1] != "")
                            {
                                db.iSBAS_PRN2_BER = int.Parse(SBER[1], cr.defaultNFI);
                            }
                            if (SBER.Length > 0 && SBER[0] != "")
                            {
                                db.iSBAS_PRN1_BER = int.Parse(SBER[0], cr.defaultNFI);
                            }
                        }
                        if (db.Omnistar)
                        {
                            // Unlike the SBAS branch, there is no empty check here, so an empty
                            // first value throws FormatException and the sentence is not echoed.
                            db.Omnistar_BER = int.Parse(SBER[0], cr.defaultNFI);
                        }
                    }
                }
                else if (message.StartsWith("$PSAT,RTKSTAT,"))
                {
                    // Mode and type come from fixed fields before the parenthesised lists.
                    db.DataRxConfig.DiffMode = str[2];
                    db.DataRxConfig.DiffType = str[3];
                    string Pattern = message;
                    // The sentence carries two parenthesised lists: the first names signal types,
                    // the second gives the matching counts, paired by position. Example:
                    // "(L1,L2,G1,G2)" then "(8,7,5,4)" sets UsedL1Sats to "8" and UsedG2Sats to
                    // "4". If the count list is shorter, the outer catch ends processing.
                    int sIdx = Pattern.IndexOf('(');
                    int lIdx = Pattern.IndexOf(')');
                    string L1 = "";
                    if ((sIdx > -1) && (sIdx < lIdx))
                    {
                        L1 = Pattern.Substring((sIdx + 1), (lIdx - sIdx - 1));
                    }
                    // Cuts everything up to the first ')', so the next search finds the second
                    // pair of parentheses.
                    Pattern = Pattern.Substring(lIdx + 1);//Remove the L1 part
                    sIdx = Pattern.IndexOf('(');
                    lIdx = Pattern.IndexOf(')');
                    string L2 = "";
                    if ((sIdx > -1) && (sIdx < lIdx))
                    {
                        L2 = Pattern.Substring((sIdx + 1), (lIdx - sIdx - 1));
                    }
                    Pattern = Pattern.Substring(lIdx + 1);//Remove the L2 section
                    string[] sp = L1.Split(',');
                    string[] sa = L2.Split(',');
                    for (int j = 0; j < sp.Length; j++)
                    {
                        if (sp[j] == "L1")
                        {
                            db.DataRxConfig.UsedL1Sats = sa[j];
                        }
                        if (sp[j] == "L2")
                        {
                            db.DataRxConfig.UsedL2Sats = sa[j];
                        }
                        if (sp[j] == "G1")
                        {
                            db.DataRxConfig.UsedG1Sats = sa[j];
                        }
                        if (sp[j] == "G2")
                        {
                            db.DataRxConfig.UsedG2Sats = sa[j];
                        }
                    }
                }
                else if (message.StartsWith("$PSAT,HPR"))
                {
                    // Heading (str[3], kept as text), pitch (str[4]) and roll (str[5]) each sit in
                    // their own try, so one bad value does not block the others.
                    try
                    {
                        if (str[3].Length > 0)
                        {
                            db.DataVectorConfig.Heading = str[3];
                            db.DataVectorConfig.ValidHeading = true;
                        }
                        else
                        {
                            db.DataVectorConfig.ValidHeading = false;
                        }
                    }
                    catch (Exception) { }
                    try
                    {
                        if (str[4].Length > 0)
                            db.DataVectorConfig.dPitch = Convert.ToDouble(str[4], cr.defaultNFI);
                    }
                    catch (Exception) { }
                    try
                    {
                        if (str[5].Length > 0)
                            db.DataVectorConfig.dRoll = Convert.ToDouble(str[5], cr.defaultNFI);
                    }
                    catch { }
                    // str[3] and str[6] are read outside any local try, so a sentence with fewer
                    // than seven fields ends in the outer catch, without echo, after heading,
                    // pitch and roll have been attempted.
                    if (str[3].Length > 0)
                    {
                        db.DataVectorConfig.ValidHeading = true;
                    }
                    // A type field starting with "N" sets HeadingFromGPS; anything else clears it.
                    if (str[6].StartsWith("N"))
                    {
                        db.DataVectorConfig.HeadingFromGPS = true;
                    }
                    else
                    {
                        db.DataVectorConfig.HeadingFromGPS = false;
                    }
                }
                else if (message.StartsWith("$PCSI,CS0,"))
                {
                    // Beacon status fields 2 to 13 are read in fixed order. A bad or missing field
                    // stops processing at that point, and the fields before it stay updated.
                    db.BeaconVersion = str[2];

                    db.BeaconSerialNumber = int.Parse(str[3], cr.defaultNFI);

                    db.BeaconFrequency = float.Parse(str[4], cr.defaultNFI);
                    // The mode fields keep only their first character; an empty field throws
                    // IndexOutOfRangeException.
                    db.BeaconFrequencyMode = str[5][0];


                    db.BeaconBaudrate = int.Parse(str[6], cr.defaultNFI);
                    db.BeaconBaudMode = str[7][0];
                    db.BeaconSS = int.Parse(str[8], cr.defaultNFI);
                    db.BeaconSNR = int.Parse(str[9], cr.defaultNFI);
                    db.BeaconMTP = int.Parse(str[10], cr.defaultNFI);
                    db.BeaconWER = int.Parse(str[11], cr.defaultNFI);
                    db.BeaconID = int.Parse(str[12], cr.defaultNFI);
                    db.BeaconHealth = int.Parse(str[13], cr.defaultNFI);
                    // The gain in str[15] is optional; str[14] is not read.
                    if (str.Length > 15)
                    {
                        db.BeaconGain = int.Parse(str[15], cr.defaultNFI);
                    }
                }
                // Reached by every sentence that did not throw, including the many that only fall
                // through the chain.
                OnAddTerminalData(message);
                if (db.LoggingData)
                {
                    if (newASCIIData != null)
                    {
                        newASCIIData(this, message);
                    }
                }
            }
            catch (FormatException)
            {
            }
            catch (IndexOutOfRangeException)
            {
            }
        }

        /// <summary>
        /// Table-driven 24-bit CRC over the first len bytes, starting from 0. Each step indexes the
        /// table with the data byte XORed with bits 16 to 23 of the running value, then XORs the
        /// table entry into the value shifted left by one byte.
        /// </summary>
        private uint crc24q_hash(byte[] data, int len)
        {
            uint crc = 0;

            for (int i = 0; i < len; i++)
            {
                // The byte cast keeps bits above 23 out of the index, so they have no effect until
                // the final mask removes them.
                crc = (((crc << 8)) ^ (crc24q[data[i] ^ (byte)(crc >> 16)]));
            }
            // Keeps the 24-bit result only.
            crc = (crc & 0xffffff);
            return crc;
        }

        /// <summary>
        /// These take bits 0–7, 8–15 and 16–23 of a value; for example, 0x123456 gives 0x56, 0x34
        /// and 0x12.
        /// </summary>
        private byte LO(uint x) { return (byte)((x) & 0xff); }
        private byte MID(uint x) { return (byte)(((x) >> 8) & 0xff); }
        private byte HI(uint x) { return (byte)(((x) >> 16) & 0xff); }

        /// <summary>
        /// The CRC covers all but the last three bytes, which must hold it most significant byte
        /// first. Example: a CRC of 0x123456 requires the frame to end with 0x12 0x34 0x56. len
        /// must be at least 3.
        /// </summary>
        private bool crc24q_check(byte[] data, int len)
        {
            // Hashes len - 3 bytes; the three bytes after them are the transmitted CRC.
            uint crc = crc24q_hash(data, len - 3);
            return ((data[len - 3] == HI(crc)) && (data[len - 2] == MID(crc)) && (data[len - 1] == LO(crc)));
        }

        /// <summary>
        /// 256 entries, one for each value of the index byte formed in crc24q_hash; the values are
        /// used exactly as listed.
        /// </summary>
        readonly uint[] crc24q =
        {
   0u, 25578747u, 42652941u, 51157494u, 76801761u, 85305882u, 102314988u, 127893271u,
   144802105u, 153603522u, 170611764u, 195893455u, 204629976u, 229911331u, 246985429u, 255786542u,
   281366153u, 289604210u, 307207044u, 331995007u, 341223528u, 366011539u, 383548773u, 391786910u,
   409259952u, 434275147u, 451812029u, 459822662u, 485960017u, 493970858u, 511573084u, 536588455u,
   537711081u, 562732306u, 579208420u, 587221023u, 614414088u, 622427123u, 638968325u, 663990014u,
   682447056u, 690691115u, 707233245u, 732023078u, 742307377u, 767097546u, 783573820u, 791818183u,
   818519904u, 827315099u, 843270765u, 868550294u, 878344577u, 903624058u, 919645324u, 928440439u,
   946347609u, 971920034u, 987941716u, 996444079u, 1023146168u, 1031648323u, 1047604661u, 1073176910u,
   1075422162u, 1101000489u, 1116960479u, 1125464612u, 1149912371u, 1158416840u, 1174442046u, 1200020677u,
   1220027115u, 1228828176u, 1244854246u, 1270135581u, 1277936650u, 1303218417u, 1319178503u, 1327980028u,
   1356655963u, 1364894112u, 1381382230u, 1406170285u, 1414466490u, 1439254337u, 1455808183u, 1464046156u,
   1484614754u, 1509630105u, 1526184303u, 1534195092u, 1559136899u, 1567147640u, 1583636366u, 1608651637u,
   1612018235u, 1637039808u, 1654630198u, 1662643149u, 1686541530u, 1694554145u, 1712079319u, 1737100588u,
   1756689154u, 1764933625u, 1782457871u, 1807248116u, 1814500835u, 1839290648u, 1856880878u, 1865124885u,
   1892695218u, 1901490249u, 1918560703u, 1943840068u, 1950603859u, 1975883432u, 1992888158u, 2001683365u,
   2020720011u, 2046292336u, 2063296646u, 2071798909u, 2095209322u, 2103711633u, 2120781415u, 2146353820u,
   2150844324u, 2176125791u, 2193199785u, 2202000978u, 2225119557u, 2233920958u, 2250929224u, 2276210867u,
   2291320477u, 2299824742u, 2316833680u, 2342412139u, 2348884092u, 2374462599u, 2391537009u, 2400041354u,
   2432043309u, 2440054230u, 2457656352u, 2482671835u, 2489708492u, 2514723639u, 2532260545u, 2540271162u,
   2555873300u, 2580661487u, 2598198553u, 2606436834u, 2630119157u, 2638357006u, 2655960056u, 2680747779u,
   2688521805u, 2713311926u, 2729788224u, 2738032571u, 2762764460u, 2771008599u, 2787550625u, 2812340570u,
   2828932980u, 2836945807u, 2853487225u, 2878508674u, 2886594965u, 2911616366u, 2928092312u, 2936105059u,
   2969229508u, 2977731647u, 2993688009u, 3019260210u, 3026796069u, 3052368606u, 3068390184u, 3076892627u,
   3092994557u, 3118273798u, 3134295280u, 3143090187u, 3167272732u, 3176068071u, 3192023569u, 3217303274u,
   3224036470u, 3249318029u, 3265278331u, 3274079616u, 3300459159u, 3309260396u, 3325286298u, 3350567777u,
   3364578639u, 3373083060u, 3389108290u, 3414686905u, 3424158638u, 3449737045u, 3465696931u, 3474201176u,
   3505367807u, 3513378308u, 3529867250u, 3554882313u, 3564915742u, 3589931237u, 3606485267u, 3614496232u,
   3629001670u, 3653789501u, 3670343371u, 3678581296u, 3705523495u, 3713761756u, 3730249770u, 3755037905u,
   3760600479u, 3785390436u, 3802980498u, 3811224681u, 3837121406u, 3845365637u, 3862890099u, 3887680136u,
   3901207718u, 3909220445u, 3926745515u, 3951766864u, 3960754759u, 3985776316u, 4003366730u, 4011379633u,
   4041440022u, 4049942509u, 4067012123u, 4092584672u, 4101021175u, 4126593292u, 4143597818u, 4152099841u,
   4165138991u, 4190418644u, 4207423266u, 4216218585u, 4241562830u, 4250357813u, 4267428291u, 4292707640u
        };

        /// <summary>
        /// Stores one log's output rate in the configuration of the named port. The port is chosen
        /// by name prefix, and an unknown port returns without effect. The log name is then matched
        /// by prefix in the order listed, the first match wins, and a name matching none changes
        /// nothing.
        /// </summary>
        private void SetPortRateToDatabase(string sPortName, string sLogName, float fRate)
        {
            // Pick the configuration of the port the log is set on.
            var portConfig = sPortName.StartsWith("PORTA") ? db.DataConfigPortA
                           : sPortName.StartsWith("PORTB") ? db.DataConfigPortB
                           : sPortName.StartsWith("PORTC") ? db.DataConfigPortC
                           : sPortName.StartsWith("PORTU") ? db.DataConfigPortU
                           : sPortName.StartsWith("BT1") ? db.DataConfigBT1
                           : sPortName.StartsWith("BT2") ? db.DataConfigBT2
                           : sPortName.StartsWith("PORTT") ? db.DataConfigPortT
                           : sPortName.StartsWith("PORTM") ? db.DataConfigPortM
                           : null;
            // No port matched, so there is no configuration to write.
            if (portConfig == null)
            {
                return;
            }

            // Text sentence names are tested first, then numeric names, which map to the fBin…Rate
            // fields. Example: "100" sets fBin100Rate, while "1" sets fBin1Rate, as would any
            // other name starting with 1 that no earlier test caught.
            if (sLogName.StartsWith("GPGGA")) portConfig.fGGARate = fRate;
            else if (sLogName.StartsWith("GPGLL")) portConfig.fGLLRate = fRate;
            else if (sLogName.StartsWith("GPGNS")) portConfig.fGNSRate = fRate;
            else if (sLogName.StartsWith("GPGRS")) portConfig.fGRSRate = fRate;
            else if (sLogName.StartsWith("GPGSA")) portConfig.fGSARate = fRate;
            else if (sLogName.StartsWith("GPGST")) portConfig.fGSTRate = fRate;
            else if (sLogName.StartsWith("GPGSV")) portConfig.fGSVRate = fRate;
            else if (sLogName.StartsWith("GPRMC")) portConfig.fRMCRate = fRate;
            else if (sLogName.StartsWith("GPRRE")) portConfig.fRRERate = fRate;
            else if (sLogName.StartsWith("GPVTG")) portConfig.fVTGRate = fRate;
            else if (sLogName.StartsWith("GPZDA")) portConfig.fZDARate = fRate;
            else if (sLogName.StartsWith("GPHDT") || sLogName.StartsWith("HEHDT")) portConfig.fHDTRate = fRate;
            else if (sLogName.StartsWith("GPROT") || sLogName.StartsWith("HEROT")) portConfig.fROTRate = fRate;
            else if (sLogName.StartsWith("GPHDG") || sLogName.StartsWith("HEHDG")) portConfig.fHDGRate = fRate;
            else if (sLogName.StartsWith("PSAT,HPR") || sLogName.StartsWith("GPHPR") || sLogName.StartsWith("PHPR")) portConfig.fHPRRate = fRate;
            else if (sLogName.StartsWith("RTCM")) portConfig.fRTCM3Rate = fRate;
            else if (sLogName.StartsWith("DFX")) portConfig.fDFXRate = fRate;
            else if (sLogName.StartsWith("ROX")) portConfig.fROXRate = fRate;
            else if (sLogName.StartsWith("CMR")) portConfig.fCMRRate = fRate;
            else if (sLogName.StartsWith("GNGNS")) portConfig.fGNGNSRate = fRate;
            else if (sLogName.StartsWith("GNGSA")) portConfig.fGNGSARate = fRate;
            else if (sLogName.StartsWith("GLGSV")) portConfig.fGLGSVRate = fRate;
            // "100" has to be tested before "1".
            else if (sLogName.StartsWith("100")) portConfig.fBin100Rate = fRate;
            else if (sLogName.StartsWith("1")) portConfig.fBin1Rate = fRate;
            else if (sLogName.StartsWith("2")) portConfig.fBin2Rate = fRate;
            else if (sLogName.StartsWith("65")) portConfig.fBin65Rate = fRate;
            else if (sLogName.StartsWith("66")) portConfig.fBin66Rate = fRate;
            else if (sLogName.StartsWith("69")) portConfig.fBin69Rate = fRate;
            else if (sLogName.StartsWith("76")) portConfig.fBin76Rate = fRate;
            else if (sLogName.StartsWith("80")) portConfig.fBin80Rate = fRate;
            else if (sLogName.StartsWith("93")) portConfig.fBin93Rate = fRate;
            else if (sLogName.StartsWith("94")) portConfig.fBin94Rate = fRate;
            else if (sLogName.StartsWith("95")) portConfig.fBin95Rate = fRate;
            else if (sLogName.StartsWith("96")) portConfig.fBin96Rate = fRate;
            else if (sLogName.StartsWith("97")) portConfig.fBin97Rate = fRate;
            else if (sLogName.StartsWith("98")) portConfig.fBin98Rate = fRate;
            else if (sLogName.StartsWith("99")) portConfig.fBin99Rate = fRate;
            else if (sLogName.StartsWith("PASHR")) portConfig.fPASHRRate = fRate;
            else if (sLogName.StartsWith("PTSS1")) portConfig.fPTSS1Rate = fRate;
            else if (sLogName.StartsWith("PSAT,RTKSTAT")) portConfig.fRTKSTATRate = fRate;
            else if (sLogName.StartsWith("D1")) portConfig.fRD1Rate = fRate;
            else if (sLogName.StartsWith("GPHEV")) portConfig.fHEVRate = fRate;
            else if (sLogName.StartsWith("GPHDM") || sLogName.StartsWith("HEHDM")) portConfig.fHDMRate = fRate;
            else if (sLogName.StartsWith("GPALM")) portConfig.fALMRate = fRate;
            else if (sLogName.StartsWith("GPDTM")) portConfig.fDTMRate = fRate;
            else if (sLogName.StartsWith("PSAT,GBS") || sLogName.StartsWith("GPGBS")) portConfig.fGBSRate = fRate;
        }
        #endregion
    }
}
