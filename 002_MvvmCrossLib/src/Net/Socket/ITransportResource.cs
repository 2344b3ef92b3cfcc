using System;
using System.Threading.Tasks;

namespace MvvmCrossLib.Net.Socket
{
    /// <summary>
    /// Platform socket link to Host:Port that sends and receives data and reports its state.
    /// </summary>
    public interface ITransportResource : IDisposable
    {
        event Action ConnectionError;
        event Action<byte[]> DataReceived;
        event Action<string> DataReceivedText;
        event Action<bool> Connection;

        string Host { get; set; }
        int Port { get; set; }

        Task ConnectAsync();
        Task DisconnectAsync();
        Task Logout();
        Task SendData(byte[] data);
    }
}
