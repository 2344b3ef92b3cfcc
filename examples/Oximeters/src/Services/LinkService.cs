using System;
using MvvmCrossLib.Model.Socket;
using MvvmCrossLib.Service;
using Newtonsoft.Json.Linq;

namespace Oximeters.Services
{
    /// <summary>The socket link to link.example: the library's service, with the caller's part that hears the
    /// answers, and who signed in over it.</summary>
    public class LinkService : СommunicationSocketService<JObject>
    {
        public LinkService(string host, int port, string token) : base(host, port, token)
        {
        }

        public event Action<SocketProtocol<JObject>> Answered;

        public string SignedInAs { get; set; }

        protected override void ReceivedData(string data)
        {
            var answer = DoReceivedData(data);
            if (answer != null)
                Answered?.Invoke(answer);
        }
    }
}
