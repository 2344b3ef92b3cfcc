/*
 * One Sabre fare entry, whose extension block carries the fare's cabin.
 */
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class FareInfo
    {
        [JsonProperty("TPA_Extensions")]
        public SabreTpaExtensions TPA_Extensions { get; set; }
    }
}
