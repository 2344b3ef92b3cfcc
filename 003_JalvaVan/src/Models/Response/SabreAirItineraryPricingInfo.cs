/*
 * Sabre pricing for an itinerary: the total fare plus one FareInfo per fare, each with its cabin.
 */
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class SabreAirItineraryPricingInfo
    {
        [JsonProperty("ItinTotalFare")]
        public SabreItinTotalFare ItinTotalFare { get; set; }

        [JsonProperty("FareInfos")]
        public SabreFareInfos FareInfos { get; set; }
    }
}
