/*
 * Sabre itinerary wrapper around the list of its legs.
 */
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class SabreAirItinerary
    {
        [JsonProperty("OriginDestinationOptions")]
        public SabreOriginDestinationOptions OriginDestinationOptions { get; set; }
    }
}
