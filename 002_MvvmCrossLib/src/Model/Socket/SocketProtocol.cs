/*
 * Socket message envelope serialized to JSON with the keys "action", "token", "data" and "error".
 * The constructor sets the action, data and token and leaves Error null for the other side to
 * fill.
 */
using Newtonsoft.Json;

namespace MvvmCrossLib.Model.Socket
{
    public class SocketProtocol<TData>
    {
        [JsonProperty("action")]
        public string Action { get; set; }

        [JsonProperty("token")]
        public string Token { get; set; }

        [JsonProperty("data")]
        public TData Data { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }

        public SocketProtocol(string action, TData data, string token)
        {
            Action = action;
            Data = data;
            Token = token;
        }
    }
}
