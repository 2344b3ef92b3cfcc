/*
 * Sabre wrapper holding the FareInfo list under the key "FareInfo".
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class SabreFareInfos
    {
        [JsonProperty("FareInfo")]
        public List<FareInfo> FareInfo { get; set; }
    }
}
