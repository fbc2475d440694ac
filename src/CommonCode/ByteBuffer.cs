/*
 * Holds up to 460800 bytes of incoming data in a fixed array and supports appending, searching for
 * a byte pattern, copying out a range and removing a range. The array holds the bytes from 0 to
 * bufferIndex, and -1 means the buffer is empty. When an append would overflow, the oldest bytes
 * are dropped so the newest ones fit. All instances lock one static object, so calls on different
 * buffers also wait for each other.
 */
using System;

namespace CommonCode
{
    /// <summary>
    /// Summary description for ByteBuffer
    /// </summary>
    public class ByteBuffer
    {


        private const int bufferSize = 460800;
        private byte[] buffer;
        /// <summary>
        /// Index of the last valid byte, so the count is bufferIndex + 1; -1 means empty.
        /// </summary>
        private int bufferIndex = -1;
        public ByteBuffer()
        {
            Clear();
        }
        public void Clear()
        {
            lock (_Locker)
            {
                // Replaces the whole array instead of only resetting the index.
                buffer = new byte[bufferSize];
                bufferIndex = -1;
            }
        }
        public int BufferSize
        {
            get
            {
                lock (_Locker)
                {
                    return bufferSize;
                }
            }
        }
        public int BufferBytesCount
        {
            get
            {
                lock (_Locker)
                {
                    return bufferIndex + 1;
                }
            }
        }
        public int IndexOf(byte[] searchBytes, int startIndex)
        {
            return IndexOf(buffer, searchBytes, startIndex, BufferBytesCount - startIndex);
        }
        public int IndexOf(byte[] searchBytes, int startIndex, int count)
        {
            return IndexOf(buffer, searchBytes, startIndex, count);
        }
        /// <summary>
        /// Plain search. On a mismatch after k matched bytes, position steps back by k and the loop
        /// increment resumes one byte after where the partial match began. For buffer "aab" and
        /// pattern "ab", the miss at 1 resets to 0, then 1 and 2 match and 2 - 2 + 1 = 1 is
        /// returned.
        /// </summary>
        private int IndexOf(byte[] buffer, byte[] searchBytes, int startIndex, int bufferCount)
        {
            lock (_Locker)
            {
                // A start of -1, such as the result of an earlier failed search, returns -1
                // without scanning.
                if (startIndex == -1)
                {
                    return -1;
                }
                Int32 matchIndex = 0;
                for (int position = startIndex; position < startIndex + bufferCount; position++)
                {
                    if (buffer[position] == searchBytes[matchIndex])
                    {
                        matchIndex++;
                    }
                    else
                    {
                        position -= matchIndex;
                        matchIndex = 0;
                    }
                    if (searchBytes.Length == matchIndex)
                    {
                        return position - searchBytes.Length + 1;
                    }
                }

                return -1;
            }
        }
        public byte[] SubBytes(int startIndex)
        {
            // Copies from startIndex through the last valid byte.
            return SubBytes(startIndex, BufferBytesCount - startIndex);
        }
        public byte[] SubBytes(int startIndex, int count)
        {
            lock (_Locker)
            {
                byte[] bytes = new byte[count];
                Buffer.BlockCopy(buffer, startIndex, bytes, 0, count);

                return bytes;
            }
        }
        public void Remove(int startIndex, int count)
        {
            lock (_Locker)
            {
                if (startIndex == 0 && count == BufferBytesCount)
                {
                    Clear();
                }
                else
                {
                    byte[] bufferNew = new byte[bufferSize];

                    if (startIndex > 0)
                    {
                        Buffer.BlockCopy(buffer, 0, bufferNew, 0, startIndex);
                    }

                    // Moves everything after the removed range, up to the end of the array, down
                    // to startIndex. For example, with 10 bytes held, Remove(2, 3) puts byte 5 at
                    // index 2 and leaves 7 bytes.
                    Buffer.BlockCopy(buffer, startIndex + count, bufferNew, startIndex, bufferSize - (startIndex + count));

                    Buffer.BlockCopy(bufferNew, 0, buffer, 0, bufferSize);


                    // The count drops by count but never goes below empty.
                    if (bufferIndex - count > -1)
                    {
                        bufferIndex -= count;
                    }
                    else
                    {
                        bufferIndex = -1;
                    }
                }
            }
        }
        public void Add(byte[] readBytes, int Count)
        {
            lock (_Locker)
            {
                // Input larger than the whole buffer keeps only the last bufferSize of its first
                // Count bytes and fills the buffer.
                if (Count > bufferSize)
                {
                    Buffer.BlockCopy(readBytes, Count - bufferSize, buffer, 0, bufferSize);
                    bufferIndex = bufferSize - 1;
                }
                else if (Count + bufferIndex < bufferSize)
                {
                    // The new bytes fit, so they go right after the last valid byte.
                    Buffer.BlockCopy(readBytes, 0, buffer, bufferIndex + 1, Count);
                    bufferIndex += Count;
                }
                else
                {
                    // Number of oldest bytes to drop. With size 10, 8 bytes held (index 7) and
                    // Count 5, index is 3. Bytes 3..9 move to 0..6, then the new bytes overwrite
                    // 5..9, which keeps old bytes 3..7.
                    int index = Count + bufferIndex + 1 - bufferSize;
                    Buffer.BlockCopy(buffer, index, buffer, 0, bufferSize - index);
                    Buffer.BlockCopy(readBytes, 0, buffer, bufferSize - Count, Count);
                    bufferIndex = bufferSize - 1;
                }
            }
        }
        /// <summary>
        /// Static, so every ByteBuffer instance shares this one lock.
        /// </summary>
        private static readonly Object _Locker = new Object();

    }

}
