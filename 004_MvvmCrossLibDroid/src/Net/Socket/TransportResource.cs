/*
 * Keeps one TCP connection to Host and Port, receiving length-framed messages and sending data
 * with the same framing. ConnectAsync opens the client and starts a receive chain: each completed
 * receive feeds its bytes to a TransportProtocol parser, raises DataReceived for every finished
 * message and arms the next receive. Receive and send failures call DropConnection, which
 * disconnects and reconnects unless Logout set _isLogout, in which case one reconnect is skipped.
 * Connection is raised whenever IsConnected changes value.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Linq;
using MvvmCross;
using MvvmCrossLib.Helper.Logs;
using System.Threading.Tasks;
using MvvmCrossLib.Net.Socket;

namespace MvvmCrossLib.Droid.Net.Socket
{
    public class TransportResource: ITransportResource
    {
        /// <summary>
        /// Parser state persists across receives, so a message split over several reads is
        /// completed by later calls; it is cleared after each complete message or when data is
        /// rejected.
        /// </summary>
        private TransportProtocol _transportProtocol = new TransportProtocol();

        private TcpClient _tcpClient;
        private bool _isConnected;
        /// <summary>
        /// 150 KB, allocated anew for every receive.
        /// </summary>
        private const int BUFFER_SIZE = 153600;
        /// <summary>
        /// Keeps DisconnectAsync and Logout from doing anything before the first connect attempt.
        /// </summary>
        private bool _triedConnect;
        /// <summary>
        /// Set by Logout just before closing and consumed by the next DropConnection, so that this
        /// close is not followed by a reconnect.
        /// </summary>
        private bool _isLogout;

        /// <summary>
        /// Each event starts with a no-op handler, so it can be invoked without a null check.
        /// </summary>
        public event Action ConnectionError = () => { };
        public event Action<byte[]> DataReceived = (c) => { };
        public event Action<string> DataReceivedText = (c) => { };
        public event Action<bool> Connection = (bool c) => { };

        public string Host { get; set; }
        public int Port { get; set; }

        public async Task ConnectAsync()
        {
            try
            {
                // Resetting IsConnected raises Connection(false) when an earlier connection was
                // still marked open.
                IsConnected = false;
                _triedConnect = true;
                _tcpClient = new TcpClient();
                await _tcpClient.ConnectAsync(Host, Port).ConfigureAwait(false);
                if (!_tcpClient.Connected)
                {
                    Logs.LogInfo($"===========TcpClient error Connected ======================");
                }
                // IsConnected is set true before listening starts, so a receive that completes at
                // once, on data the server sent first, is read and re-armed.
                IsConnected = true;
                StartListening();
            }
            catch (Exception e)
            {
                IsConnected = false;
                Logs.LogEx(e, $"ConnectAsync drop");
                // Rethrown so that DropConnection sees the failure and raises ConnectionError.
                throw;
            }
        }


        /// <summary>
        /// Переподключает сокет после обрыва соединения.
        /// </summary>
        public async void DropConnection()
        {
            // A logout suppresses exactly one reconnect and clears the flag for the next drop.
            if (_isLogout)
            {
                _isLogout = false;
                return;
            }
            // As an async void method it cannot be awaited by callers, so its errors are handled
            // here.
            try
            {
                await DisconnectAsync();
                await ConnectAsync();
            }
            catch (Exception e)
            {
                Logs.LogEx(e, $"TransportResource Droid DropConnection is failed");
                // Raised only when the reconnect failed: the listeners then retry in their own way.
                ConnectionError?.Invoke();
            }
        }

        private void StartListening()
        {
            // The buffer is also passed as the state object, which is how OnDataReceived gets at
            // the received bytes.
            byte[] buffer = new byte[BUFFER_SIZE];
            try
            {
                _tcpClient.Client.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, OnDataReceived, buffer);
            }
            catch (Exception)
            {
                DropConnection();
            }
        }

        private void OnDataReceived(IAsyncResult ar)
        {
            try
            {
                // DisconnectAsync clears IsConnected before closing, so a receive that ends after
                // a deliberate disconnect returns here without reconnecting or re-arming.
                if (!IsConnected || _tcpClient?.Client == null)
                {
                    if (IsConnected && !_isLogout)
                    {
                        DropConnection();
                    }
                    return;
                }

                // After Logout the socket is closed while IsConnected stays true; if EndReceive
                // then throws, the catch calls DropConnection, which sees _isLogout and stops.
                int bytesRead = _tcpClient.Client.EndReceive(ar);
                // No bytes means the server closed the link: it is dropped, not listened to again.
                if (bytesRead == 0)
                {
                    DropConnection();
                    return;
                }
                if (bytesRead > 0)
                {
                    var data = ar.AsyncState as byte[];
                    if (data != null)
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            ms.Write(data, 0, bytesRead);
                            int dataStart = 0;
                            // Each pass hands the unparsed tail to the parser, which returns how
                            // many bytes it consumed or -1 to reject them. With 100 bytes read and
                            // a message ending at byte 60, the first pass consumes 60 and raises
                            // DataReceived, and the second parses the remaining 40.
                            while (bytesRead > dataStart)
                            {
                                byte[] buffer = new byte[ms.Length - dataStart];
                                Array.Copy(ms.ToArray(), dataStart, buffer, 0, ms.Length - dataStart);
                                int currentParseDataLength = (int)_transportProtocol.AddData(buffer);

                                if (currentParseDataLength == -1)
                                {
                                    _transportProtocol.Clear();
                                    break;
                                }
                                dataStart += currentParseDataLength;
                                if (_transportProtocol.IsComplete())
                                {
                                    DataReceived(_transportProtocol.GetData());
                                    _transportProtocol.Clear();
                                }
                            }
                        }

                    }
                }

            }
            catch (Exception)
            {
                DropConnection();
                return;
            }
            // Re-armed only after a receive was handled without error; failures go through
            // DropConnection instead.
            StartListening();
        }

        /// <summary>
        /// Отключает TcpClient
        /// </summary>
        public Task DisconnectAsync()
        {
            if (!_triedConnect)
            {
                return Task.FromResult(false);
            }
            // IsConnected goes false before Close, so the pending receive callback does not treat
            // the close as a drop.
            IsConnected = false;
            try
            {
                if (_tcpClient != null && _tcpClient.Connected)
                {
                    _tcpClient.Close();
                }
            }
            catch (Exception e)
            {
                Logs.LogEx(e, $"TransportResource Droid DisconnectAsync failed");
            }
            return Task.FromResult(false);
        }

        public Task Logout()
        {
            if (!_triedConnect)
            {
                return Task.FromResult(false);
            }
            try
            {
                if (_tcpClient != null && _tcpClient.Connected)
                {
                    // The flag is set only when a live connection is closed, so a logout while
                    // disconnected does not swallow a later reconnect.
                    _isLogout = true;
                    _tcpClient.Close();
                }
            }
            catch (Exception e)
            {
                Logs.LogEx(e, $"TransportResource Droid Logout failed");
            }
            return Task.FromResult(false);
        }


        public async Task SendData(byte[] data)
        {
            try
            {
                // With no client yet, the data is not sent and no error is raised.
                if (_tcpClient?.Client == null)
                {
                    return;
                }
                await Task.Run(() =>
                {
                    try
                    {
                        // Header and payload go out as two separate Send calls on a thread-pool
                        // task.
                        byte[] headerToSend = GetHeader(data.Length);
                        int res = _tcpClient.Client.Send(headerToSend);
                        Logs.LogInfo($"===========TCP SendData: {res} ==== data: {headerToSend}");
                        res = _tcpClient.Client.Send(data);
                        Logs.LogInfo($"===========TCP SendData: {res} ==== data: {data}");
                    }
                    catch (Exception e)
                    {
                        Logs.LogEx(e, $"TransportResource Droid SendData.Task is faild");
                        this.DropConnection();
                    }
                }).ConfigureAwait(false);

            }
            catch (Exception)
            {
                DropConnection();
            }
        }


        /// <summary>
        /// Frames a length as '#', at least eight decimal digits and '#', in ASCII bytes: 1234
        /// gives "#00001234#", and 123456789 gives "#123456789#" because D8 only pads.
        /// </summary>
        private byte[] GetHeader(int length)
        {
            string header = "#";
            var utf8String = String.Format("{0}{1:D8}{2}", header, length, header);
            return utf8String.Select(c => (byte)c).ToArray();
        }


        public void Dispose()
        {
            _tcpClient.Dispose();
        }

        public bool IsConnected
        {
            get { return _isConnected; }
            // Connection is raised only on a change and before the field is stored, so handlers
            // that read IsConnected still see the old value.
            private set
            {
                if (_isConnected != value)
                {
                    Connection?.Invoke(value);
                }
                _isConnected = value;
            }
        }

    }
}
