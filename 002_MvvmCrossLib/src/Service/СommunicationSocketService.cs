/*
 * Keeps a socket connection to one host and port through a ConnectionManager and exchanges JSON
 * messages wrapped in SocketProtocol together with the session token. The constructor wires the
 * manager's drop, data and connection-change events, then starts connecting without waiting. A
 * successful connection sends a connect action, while a failed or dropped one starts a background
 * retry loop. Incoming text is deserialized into SocketProtocol of TObjectProtocol by
 * DoReceivedData, which derived classes can override.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.Model.Socket;
using MvvmCrossLib.Net.Socket;
using Newtonsoft.Json;

namespace MvvmCrossLib.Service
{
    /// <summary>
    /// Базовый класс-служба для работы с сокетами
    /// </summary>
    /// <typeparam name="TObjectProtocol"></typeparam>
    public class СommunicationSocketService<TObjectProtocol> : IDisposable
    {
        private readonly ConnectionManager _manager;

        private const int COUNT_TRY_CONNECT_LIMIT = 5;

        private int CountTryConnect;

        private CancellationTokenSource _cancellationToken = new CancellationTokenSource();

        /// <summary>
        /// Holds the running retry loop so that a second drop while it runs does not start another
        /// one.
        /// </summary>
        private Task? _dropTask;

        private string _token;

        public СommunicationSocketService(string host, int port, string token)
        {
            _token = token;
            _manager = new ConnectionManager(Mvx.IoCProvider?.Resolve<ITransportResource>()!, host, port);

            // The handlers are attached before ConnectServer (async void) starts, so a connect that
            // finishes at once still raises ChangeConnection to them.
            _manager.ConnectionDropped += ConnectionDropped;
            _manager.ReceivedData += ReceivedData;
            _manager.ChangeConnection += OnChangeConnection;
            ConnectServer();
        }

        /// <summary>
        /// соединение с сокетом
        /// </summary>
        public async void ConnectServer()
        {
            try
            {
                await _manager.ConnectAsync();
            }
            catch (Exception e)
            {
                // A failed first connect enters the same retry loop as a dropped connection.
                ConnectionDropped();
            }
        }


        /// <summary>
        /// Разъединение с сокетом
        /// </summary>
        public virtual async void DisconnectServer()
        {
            await _manager.DisconnectAsync();
        }

        /// <summary>
        /// Изменилось состояние соединения
        /// </summary>
        /// <param name="connected"></param>
        private async void OnChangeConnection(bool connected)
        {
            // Only a change to connected sends anything; a disconnection is ignored here.
            if (connected) await DoActionConnect();
        }

        private async Task DoActionConnect()
        {
            // Sends the connect action with an empty object, which SendRequest wraps together with
            // the token.
            await SendRequest("connect", new
            {
            });
        }


        /// <summary>
        /// завершение работы
        /// </summary>
        public virtual async void Dispose()
        {
            // Dispose is async void, so it returns to the caller at this await and the remaining
            // steps run after the disconnect completes.
            if (_manager.IsConnected) await _manager.DisconnectAsync();

            // Cancelling ends the retry loop at its next condition check and keeps a loop that has
            // not started yet from running at all.
            _cancellationToken.Cancel();
            _manager.ConnectionDropped -= ConnectionDropped;
            _manager.ReceivedData -= ReceivedData;
            _manager.ChangeConnection -= OnChangeConnection;

            _manager.Dispose();
        }

        public virtual async void Logout()
        {
            await _manager.Logout();
        }

        private void ConnectionDropped()
        {
            if (_dropTask != null && _dropTask.IsCanceled == false && _dropTask.IsCompleted == false)
                // если задача все еще выполняется - прерываем повторный вход
                return;

            // запускаем подключение заново
            _dropTask = Task.Run(async () =>
            {
                try
                {
                    while (_cancellationToken.IsCancellationRequested == false)
                    {
                        CountTryConnect++;
                        
                        
                        // Tracing from zero, attempts 1 to 5 run back to back. The sixth pass
                        // exceeds 5, resets the count to 0 and waits 60 seconds before trying.
                        // Five quick attempts then follow, so each later cycle is six tries per
                        // minute plus connect time.
                        if (CountTryConnect > COUNT_TRY_CONNECT_LIMIT)
                        {
                            CountTryConnect = 0;
                            await Task.Delay(60000);
                        }

                        try
                        {
                            await _manager.ConnectAsync();
                            // The loop exits only on a successful connect or on cancellation.
                            break;
                        }
                        catch (Exception)
                        {
                            // A failed attempt is tried again by the loop.
                        }
                    }
                }
                catch (Exception e)
                {
                    // An error outside the attempt cancels the shared token, which also stops any
                    // retry loop started later.
                    _cancellationToken.Cancel();
                }
            }, _cancellationToken.Token);
        }

        protected virtual void ReceivedData(string? data)
        {
            DoReceivedData(data);
        }

        protected virtual SocketProtocol<TObjectProtocol>? DoReceivedData(string? data)
        {
            SocketProtocol<TObjectProtocol>? ret = null;
            try
            {
                // A malformed message is logged and yields null; ReceivedData ignores the result
                // either way.
                ret = JsonConvert.DeserializeObject<SocketProtocol<TObjectProtocol>>(data!);
            }
            catch (Exception e)
            {
                Logs.LogEx(e, "СommunicationSocketService DoReceivedData is failed");
            }

            return ret;
        }

        public virtual async Task SendRequest<TSendObj>(string action, TSendObj sendObject)
        {
            // While disconnected, the request is dropped silently, with no queueing and no error.
            if (_manager.IsConnected)
                try
                {
                    var trySend = JsonConvert.SerializeObject(
                        new SocketProtocol<TSendObj>(action, sendObject, _token));

                    await _manager.SendRequest(trySend);
                }
                catch (Exception e)
                {
                    Logs.LogEx(e, "СommunicationSocketService SendRequest is failed");
                }
        }
    }
}
