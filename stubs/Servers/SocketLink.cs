// Part of the remote APIs' stand-in: a socket link's server (link.example), reached over TCP as the
// library's СommunicationSocketService reaches it. GET https://link.example/socket hands out a token and the
// endpoint's address; the endpoint reads frames of "#" + 8-digit length + "#" + JSON and answers each in a
// frame of a 10-digit length + JSON, both a SocketProtocol envelope {action, token, data, error}: a message
// with a token it handed out (signed, so tokens outlive a restart) gets its action and data back; any other
// gets the error "unknown token".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Servers
{
    public sealed class SocketLink : IDisposable
    {
        const string Secret = "link.example stand-in";

        static SocketLink current;
        readonly TcpListener _listener;
        readonly List<TcpClient> _links = new List<TcpClient>();

        SocketLink(TcpListener listener) => _listener = listener;

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        /// <summary>Listens on 127.0.0.1:<paramref name="port"/> (0 picks a free port); link.example hands out this one.</summary>
        public static SocketLink Start(int port)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            var link = current = new SocketLink(listener);
            _ = link.Accept();
            return link;
        }

        [Host("link.example")]
        public static Task Serve(HttpContext context)
        {
            if (current == null || !HttpMethods.IsGet(context.Request.Method) || context.Request.Path != "/socket")
                return Reply.Status(context, 404);
            var id = Guid.NewGuid().ToString("N");
            return Reply.Json(context, new { host = IPAddress.Loopback.ToString(), port = current.Port, token = id + "." + Sign(id) });
        }

        static string Sign(string id) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(Secret + id)), 0, 8);

        async Task Accept()
        {
            while (true)
            {
                TcpClient link;
                try
                {
                    link = await _listener.AcceptTcpClientAsync();
                }
                catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
                {
                    return;
                }
                lock (_links)
                    _links.Add(link);
                _ = Talk(link);
            }
        }

        /// <summary>Answers each message of one link until it closes.</summary>
        async Task Talk(TcpClient link)
        {
            try
            {
                var stream = link.GetStream();
                var header = new byte[10];
                while (await Fill(stream, header))
                {
                    var body = new byte[int.Parse(Encoding.ASCII.GetString(header).Trim('#'))];
                    if (!await Fill(stream, body))
                        break;
                    var message = JObject.Parse(Encoding.UTF8.GetString(body));
                    var answer = Answer(message);
                    Console.WriteLine($"socket {message["action"]} -> {(string)answer["error"] ?? "ok"}");
                    var bytes = Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
                    await stream.WriteAsync(Encoding.ASCII.GetBytes(bytes.Length.ToString("D10")).Concat(bytes).ToArray());
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is JsonException || ex is FormatException)
            {
            }
            finally
            {
                lock (_links)
                    _links.Remove(link);
                link.Dispose();
            }
        }

        static async Task<bool> Fill(Stream stream, byte[] buffer)
        {
            for (int at = 0, read; at < buffer.Length; at += read)
                if ((read = await stream.ReadAsync(buffer, at, buffer.Length - at)) == 0)
                    return false;
            return true;
        }

        static JObject Answer(JObject message)
        {
            var token = ((string)message["token"] ?? "").Split('.');
            return token.Length == 2 && Sign(token[0]) == token[1]
                ? new JObject { ["action"] = message["action"], ["token"] = message["token"], ["data"] = message["data"], ["error"] = null }
                : new JObject { ["action"] = message["action"], ["error"] = "unknown token" };
        }

        /// <summary>Closes every open link, as the server going away does, and keeps listening.</summary>
        public void Drop()
        {
            lock (_links)
                foreach (var link in _links.ToList())
                    link.Dispose();
        }

        public void Dispose()
        {
            _listener.Stop();
            Drop();
            if (current == this)
                current = null;
        }
    }
}
