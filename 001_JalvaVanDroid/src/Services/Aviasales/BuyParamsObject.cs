/*
 * Buy data serialised into a result's NativeData and read back before purchase; each JSON key
 * equals its property name.
 */
using Newtonsoft.Json;

namespace JalvaVan.Droid.Services.Aviasales
{
    public class BuyParamsObject
    {
        [JsonProperty(nameof(OrderUrl))]
        public string OrderUrl { get; set; }

        [JsonProperty(nameof(SearchId))]
        public string SearchId { get; set; }

        [JsonProperty(nameof(GateKey))]
        public string GateKey { get; set; }
    }
}
