/*
 * Drives one ITransportResource socket. It gives the transport its host and port, relays incoming
 * bytes or text as strings through ReceivedData, and tracks the IsConnected and IsConnecting
 * flags. A semaphore with a count of one lets only one connect, disconnect or logout run at a
 * time. Transport events update the flags directly and are raised again as ChangeConnection or
 * ConnectionDropped.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using MvvmCrossLib.Helper.Logs;

namespace MvvmCrossLib.Net.Socket
{
    public class ConnectionManager : IDisposable
    {
        /// <summary>
        /// Starts with an empty handler, so invoking it with no subscribers does not throw.
        /// </summary>
        public event Action<bool> ChangeConnection = (d) => { };
        
        private readonly ITransportResource _transport;
        private readonly System.Threading.SemaphoreSlim _semaphoreSlim = new System.Threading.SemaphoreSlim(1);

        public bool IsConnecting { get; private set; }

        public bool IsConnected { get; private set; }

        /// <summary>
        /// Subscribes to the four transport events; Dispose removes the same handlers.
        /// </summary>
        public ConnectionManager(ITransportResource transport, string host, int port)
        {
            _transport = transport;
            _transport.Host = host;
            _transport.Port = port;
            _transport.DataReceived += DataReceived;
            _transport.DataReceivedText += DataReceivedText;
            _transport.ConnectionError += Transport_ConnectionError;
            _transport.Connection += OnChangeConnection;
        }

        private void DataReceived(byte[] data)
        {
            // Decodes the whole array as UTF-8, so byte and text input both reach subscribers as
            // strings.
            var receivedData = Encoding.UTF8.GetString(data, 0, data.Length);
            ReceivedData?.Invoke(receivedData);
        }

        private void DataReceivedText(string text)
        {
            ReceivedData?.Invoke(text);
        }

        /// <summary>
        /// A transport error clears both flags and raises ConnectionDropped, not ChangeConnection.
        /// </summary>
        private void Transport_ConnectionError()
        {
            IsConnected = false;
            IsConnecting = false;
            ConnectionDropped.Invoke();
        }

        private void OnChangeConnection(bool connected)
        {
            // Mirrors the connection state reported by the transport.
            IsConnected = connected;
            IsConnecting = false;
            ChangeConnection?.Invoke(connected);
        }

        public async Task ConnectAsync()
        {
            // The first check returns early without waiting on the semaphore.
            if (IsConnected)
            {
                return;
            }

            await _semaphoreSlim.WaitAsync();

            try
            {
                // Needed because another caller may have connected while this one was waiting.
                if (IsConnected)//check state after block
                {
                    return;
                }

                IsConnecting = true;
                await _transport.ConnectAsync();
                IsConnecting = false;
                IsConnected = true;
            }
            catch (Exception e)
            {
                IsConnecting = false;
                IsConnected = false;
                MvvmCrossLib.Helper.Logs.Logs.LogEx(e, "ConnectionManager ConnectAsync is failed", false);
                throw;
            }
            finally
            {
                _semaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Encodes the text as UTF-8 and adds no framing; any framing is up to the transport.
        /// </summary>
        internal async Task SendRequest(string text)
        {
            var data = Encoding.UTF8.GetBytes(text);
            await _transport.SendData(data);
        }

        public async Task DisconnectAsync()
        {
            // The semaphore is released in finally, so a throwing transport does not block
            // later connect, disconnect or logout calls.
            await _semaphoreSlim.WaitAsync();
            try
            {
                await _transport.DisconnectAsync();
                IsConnected = false;
                IsConnecting = false;
            }
            finally
            {
                _semaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Disposes the transport first, then detaches this manager's handlers from it.
        /// </summary>
        public void Dispose()
        {
            _transport.Dispose();
            _transport.DataReceived -= DataReceived;
            _transport.DataReceivedText -= DataReceivedText;
            _transport.ConnectionError -= Transport_ConnectionError;
            _transport.Connection -= OnChangeConnection;
        }

        /// <summary>
        /// Uses the same lock pattern as DisconnectAsync. The flags are cleared only if the
        /// transport logout completes.
        /// </summary>
        public async Task Logout()
        {
            await _semaphoreSlim.WaitAsync();
            try
            {
                await _transport.Logout();
                IsConnected = false;
                IsConnecting = false;
            }
            finally
            {
                _semaphoreSlim.Release();
            }
        }

        public event Action ConnectionDropped = () => { };
        public event Action<string> ReceivedData = (d) => { };
    }
}
