using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    /// <summary>
    /// Envelope of every answer of the app's own server.
    /// </summary>
    public class BaseServerResponce<T>
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("data")]
        public T Data { get; set; }
    }
}
