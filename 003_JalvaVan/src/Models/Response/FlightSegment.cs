/*
 * One Sabre flight segment: airports and operating airline as SabreCode, local times as text, and
 * elapsed time in whole minutes, so an ElapsedTime of 150 is 2 h 30 min.
 */
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class FlightSegment
    {
        [JsonProperty("DepartureAirport")]
        public SabreCode DepartureAirport { get; set; }

        [JsonProperty("ArrivalAirport")]
        public SabreCode ArrivalAirport { get; set; }

        /// <summary>
        /// Local time like "2016-11-10T07:00:00".
        /// </summary>
        [JsonProperty("DepartureDateTime")]
        public string DepartureDateTime { get; set; }

        [JsonProperty("ArrivalDateTime")]
        public string ArrivalDateTime { get; set; }

        /// <summary>
        /// Held as an int, so a flight number that arrives as the text "0123" is stored as 123.
        /// </summary>
        [JsonProperty("FlightNumber")]
        public int FlightNumber { get; set; }

        /// <summary>
        /// Minutes.
        /// </summary>
        [JsonProperty("ElapsedTime")]
        public int ElapsedTime { get; set; }

        /// <summary>
        /// A count of stops that is 0 when the JSON leaves it out, the same value as a nonstop
        /// flight.
        /// </summary>
        [JsonProperty("StopQuantity")]
        public int StopQuantity { get; set; }

        [JsonProperty("OperatingAirline")]
        public SabreCode OperatingAirline { get; set; }
    }
}
