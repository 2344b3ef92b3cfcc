/*
 * Sabre wrapper whose JSON key "OriginDestinationOption" holds the list of an itinerary's legs.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class SabreOriginDestinationOptions
    {
        [JsonProperty("OriginDestinationOption")]
        public List<OriginDestinationOption> OriginDestinationOption { get; set; }
    }
}
