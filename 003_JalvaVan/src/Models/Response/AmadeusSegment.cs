/*
 * Wrapper that holds one AmadeusFlightSegment under the JSON key "flightSegment".
 */
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class AmadeusSegment
    {
        [JsonProperty("flightSegment")]
        public AmadeusFlightSegment FlightSegment { get; set; }
    }
}
