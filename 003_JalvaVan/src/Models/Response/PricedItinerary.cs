/*
 * One priced Sabre itinerary: its legs under AirItinerary, its total and per-fare info under
 * AirItineraryPricingInfo, and its validating carrier in TPA_Extensions.
 */
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class PricedItinerary
    {
        [JsonProperty("AirItinerary")]
        public SabreAirItinerary AirItinerary { get; set; }

        [JsonProperty("AirItineraryPricingInfo")]
        public SabreAirItineraryPricingInfo AirItineraryPricingInfo { get; set; }

        [JsonProperty("TPA_Extensions")]
        public SabreTpaExtensions TPA_Extensions { get; set; }
    }
}
