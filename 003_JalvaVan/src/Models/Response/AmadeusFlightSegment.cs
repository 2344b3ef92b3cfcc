/*
 * One Amadeus flight: an AmadeusFlightEndPoint for each end, the carrier code with the flight
 * number, and the duration as unparsed text, so "0DT2H30M" (zero days, two hours thirty minutes)
 * has to be parsed before any arithmetic.
 */
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class AmadeusFlightSegment
    {
        [JsonProperty("departure")]
        public AmadeusFlightEndPoint Departure { get; set; }

        [JsonProperty("arrival")]
        public AmadeusFlightEndPoint Arrival { get; set; }

        [JsonProperty("carrierCode")]
        public string CarrierCode { get; set; }

        [JsonProperty("number")]
        public string Number { get; set; }

        /// <summary>
        /// Like "0DT2H30M".
        /// </summary>
        [JsonProperty("duration")]
        public string Duration { get; set; }
    }
}
