/*
 * One media entry of a hotel, keeping only its uri.
 */
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class AmadeusMedia
    {
        [JsonProperty("uri")]
        public string Uri { get; set; }
    }
}
