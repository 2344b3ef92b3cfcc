using Newtonsoft.Json;

namespace JalvaVan.Models.Response.GoibiboResponse
{
    /// <summary>
    /// Answer of the Goibibo flight search.
    /// </summary>
    public class GoibiboResponse
    {
        [JsonProperty("data")]
        public Data Data { get; set; }

        [JsonProperty("Error")]
        public string Error { get; set; }
    }
}
