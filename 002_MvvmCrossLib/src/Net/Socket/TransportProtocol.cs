/*
 * Rebuilds one length-prefixed message from socket chunks. The first 10 bytes are the payload
 * length written as decimal UTF-8 text, and the payload follows. The caller feeds chunks to
 * AddData and checks IsComplete. It then takes the payload with GetData and calls Clear before the
 * next message, because the buffers hold one message at a time.
 */
using System;
using System.IO;
using System.Text;
using MvvmCrossLib.Helper.Logs;

namespace MvvmCrossLib.Net.Socket
{
    public class TransportProtocol : IDisposable
    {
        private const int BUFFER_SIZE = 153600;
        /// <summary>
        /// The length header is always exactly 10 bytes.
        /// </summary>
        private const int HEADER_SIZE = 10;

        private MemoryStream _header;
        private MemoryStream _dataBuffer;

        public TransportProtocol()
        {
            _header = new MemoryStream();
            _dataBuffer = new MemoryStream();
        }

        /// <summary>
        /// Returns the number of bytes used from this chunk, or -1 if the header is not a number.
        /// For example, "0000000005helloXY" (17 bytes) uses 10 header bytes and 5 payload bytes and
        /// returns 15, leaving "XY" for the caller to feed after Clear.
        /// </summary>
        public long AddData(byte[] data)
        {
            var headerLength = ParseHeader(data);
            var parseSize = ParseData(data, headerLength);

            if (parseSize == -1)
            {
                return -1;
            }

            return parseSize + headerLength;
        }

        /// <summary>
        /// Takes only the bytes still missing from the 10-byte header. A header split as 4 and then
        /// 6 bytes is finished over two calls, and once it is full this returns 0.
        /// </summary>
        private int ParseHeader(byte[] data)
        {
            var offset = 0;

            if (IsNeedParseHeader())
            {
                var currentHeadsize = _header.Length;
                var sizeTake = 0;

                if (currentHeadsize < HEADER_SIZE)
                {
                    if (data.Length >= HEADER_SIZE - currentHeadsize)
                    {
                        sizeTake = HEADER_SIZE - (int)currentHeadsize;
                    }
                    else
                    {
                        sizeTake = data.Length;
                    }

                    _header.Write(data, 0, sizeTake);
                }

                offset = sizeTake;
            }

            return offset;
        }

        private bool IsNeedParseHeader()
        {
            return _header.Length < HEADER_SIZE;
        }

        /// <summary>
        /// Reads the payload only once the header is full. It copies the smaller of what the chunk
        /// has after the offset and what is still missing. An exception is logged and the count
        /// taken so far is returned.
        /// </summary>
        private long ParseData(byte[] data, int offset)
        {
            var sizeTake = 0;

            try
            {
                if (_header.Length == HEADER_SIZE)
                {
                    var countBytesData = GetCountBytesData();

                    if (countBytesData == -1)
                    {
                        return -1;
                    }

                    if (_dataBuffer.Length < countBytesData)
                    {
                        if (_dataBuffer.Length + data.Length - offset <= countBytesData)
                        {
                            sizeTake = data.Length - offset;
                            _dataBuffer.Write(data, offset, sizeTake);
                        }
                        else
                        if (_dataBuffer.Length + data.Length - offset > countBytesData)
                        {
                            sizeTake = (int) (countBytesData - _dataBuffer.Length);
                            _dataBuffer.Write(data, offset, sizeTake);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MvvmCrossLib.Helper.Logs.Logs.LogEx(e, "TransportProtocol ParseData is failed", false);
            }

            return sizeTake;
        }

        /// <summary>
        /// Parses the whole header text on every call and returns -1, after logging, if it is not
        /// an integer.
        /// </summary>
        private int GetCountBytesData()
        {
            var countBytesData = 0;
            
            try
            {
                var arr = _header.ToArray();
                countBytesData = int.Parse(Encoding.UTF8.GetString(arr, 0, arr.Length));
            }
            catch (Exception e)
            {
                countBytesData = -1;
                MvvmCrossLib.Helper.Logs.Logs.LogEx(e, "TransportProtocol GetCountBytesData is failed", false);
            }

            return countBytesData;
        }

        public void Dispose()
        {
            _header.Dispose();
            _dataBuffer.Dispose();
        }

        /// <summary>
        /// A header announcing zero bytes never reports complete, because the buffer must also be
        /// non-empty.
        /// </summary>
        public bool IsComplete()
        {
            var countBytesData = GetCountBytesData();
            return _dataBuffer.Length == countBytesData && _dataBuffer.Length > 0;
        }

        /// <summary>
        /// Returns a copy of the payload bytes buffered so far.
        /// </summary>
        public byte[] GetData()
        {
            return _dataBuffer.ToArray();
        }

        /// <summary>
        /// Replaces both streams, so the next AddData starts a new header.
        /// </summary>
        public void Clear()
        {
            _header.Dispose();
            _header = new MemoryStream();
            _dataBuffer.Dispose();
            _dataBuffer = new MemoryStream();
        }
    }
}
