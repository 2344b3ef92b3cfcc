using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class SabreCabin
    {
        /// <summary>
        /// Cabin code: "Y"/"S" economy, "C"/"J" business, "F"/"P" first.
        /// </summary>
        [JsonProperty("Cabin")]
        public string Cabin { get; set; }
    }
}
