/*
 * Covers the socket layer: the frame parser, the first message of the communication service and
 * the real TCP transport. The frame test feeds the parser a length prefix split across two chunks.
 * It checks how many bytes each chunk uses and that the parser stops at the payload's end. The
 * service test puts a fake transport in the IoC container and raises its connection event to
 * capture what is sent. The transport test uses a loopback listener that writes a frame as soon as
 * it accepts, then sends a second one, and checks that both arrive in order.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCrossLib.Droid.Net.Socket;
using MvvmCrossLib.Net.Socket;
using MvvmCrossLib.Service;
using Newtonsoft.Json.Linq;
using Xunit;

namespace JalvaVan.Tests.Core
{
    public class SocketTransportTests
    {
        [Fact]
        public void FrameIsTenDigitLengthThenPayloadAcrossChunks()
        {
            var protocol = new TransportProtocol();

            // All four bytes of "0000" go into the ten-digit length, so AddData returns 4 and the
            // frame is not yet complete.
            Assert.Equal(4, protocol.AddData(Encoding.UTF8.GetBytes("0000")));
            Assert.False(protocol.IsComplete());
            // Six more digits complete "0000000005", then five payload bytes "hello" follow: 6 + 5
            // = 11 bytes are used, and the trailing "XYZ" is left over.
            Assert.Equal(11, protocol.AddData(Encoding.UTF8.GetBytes("000005helloXYZ")));
            Assert.True(protocol.IsComplete());
            Assert.Equal("hello", Encoding.UTF8.GetString(protocol.GetData()));

            protocol.Clear();
            // After Clear, a length field that is not made of digits makes AddData return -1.
            Assert.Equal(-1, protocol.AddData(Encoding.UTF8.GetBytes("length????{}")));
        }

        [Fact]
        public void ServiceSaysConnectWithItsTokenWhenTheLinkComesUp()
        {
            var transport = new FakeTransport();
            Mvx.IoCProvider.RegisterSingleton<ITransportResource>(transport);

            var service = new СommunicationSocketService<object>("chat.example", 7000, "token-1");
            transport.RaiseConnection(true);

            // SpinUntil waits up to 5000 ms for the fake to record a send.
            Assert.True(SpinWait.SpinUntil(() => transport.Sent.Count > 0, 5000));
            var message = JObject.Parse(Encoding.UTF8.GetString(transport.Sent[0]));
            Assert.Equal("connect", (string)message["action"]);
            Assert.Equal("token-1", (string)message["token"]);
            // The host and port given to the service end up set on the transport.
            Assert.Equal(("chat.example", 7000), (transport.Host, transport.Port));
        }

        [Fact]
        public async Task TransportReadsWhatTheServerSendsFirstAndWhatFollows()
        {
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint on
            // the next line.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var received = new List<string>();
            var transport = new TransportResource { Host = "127.0.0.1", Port = ((IPEndPoint)listener.LocalEndpoint).Port };
            // The handler adds under the same lock that the test's checks take, so the list is
            // never read while it is being changed.
            transport.DataReceived += data => { lock (received) received.Add(Encoding.UTF8.GetString(data)); };
            var accepted = Task.Run(() =>
            {
                var link = listener.AcceptTcpClient();
                link.GetStream().Write(Encoding.UTF8.GetBytes("0000000005hello"));
                return link;
            });
            // The first message is on its way while the link's listeners hear it come up.
            transport.Connection += connected => { accepted.Wait(); Thread.Sleep(200); };

            await transport.ConnectAsync();
            using var server = await accepted;
            // The first frame was written around the time the link came up, while the Connection
            // handler was still sleeping; it must still arrive.
            Assert.True(SpinWait.SpinUntil(() => { lock (received) return received.Count == 1; }, 5000));
            // The second frame is sent only after the first has arrived, so it shows that reading
            // goes on after the first frame.
            server.GetStream().Write(Encoding.UTF8.GetBytes("0000000005again"));

            Assert.True(SpinWait.SpinUntil(() => { lock (received) return received.Count == 2; }, 5000));
            Assert.Equal(new[] { "hello", "again" }, received);
            transport.Dispose();
            listener.Stop();
        }

        private class FakeTransport : ITransportResource
        {
            /// <summary>
            /// Sends are recorded under a lock; the service test reads Sent[0] after waiting for
            /// Count to be above 0.
            /// </summary>
            public readonly List<byte[]> Sent = new List<byte[]>();
            public event Action ConnectionError;
            public event Action<byte[]> DataReceived;
            public event Action<string> DataReceivedText;
            public event Action<bool> Connection;
            public string Host { get; set; }
            public int Port { get; set; }
            /// <summary>
            /// Lets a test raise Connection as though the link had come up.
            /// </summary>
            public void RaiseConnection(bool connected) => Connection?.Invoke(connected);
            public Task ConnectAsync() => Task.CompletedTask;
            public Task DisconnectAsync() => Task.CompletedTask;
            public Task Logout() => Task.CompletedTask;
            public Task SendData(byte[] data)
            {
                lock (Sent)
                    Sent.Add(data);
                return Task.CompletedTask;
            }
            public void Dispose() { }
        }
    }
}
