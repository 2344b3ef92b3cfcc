/*
 * Price shared by hotel and flight offers; Total stays text and is read together with Currency.
 */
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class AmadeusPrice
    {
        [JsonProperty("currency")]
        public string Currency { get; set; }

        [JsonProperty("total")]
        public string Total { get; set; }
    }
}
