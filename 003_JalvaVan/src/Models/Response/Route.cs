using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    /// <summary>
    /// One flight of a Kiwi (Skypicker) itinerary; times are Unix seconds, Return is 0 out and 1
    /// back.
    /// </summary>
    public class Route
    {
        [JsonProperty("flyFrom")]
        public string FlyFromCode { get; set; }

        [JsonProperty("flyTo")]
        public string FlyToCode { get; set; }

        [JsonProperty("airline")]
        public string Airline { get; set; }

        [JsonProperty("flight_no")]
        public int FlightNumber { get; set; }

        [JsonProperty("return")]
        public int Return { get; set; }

        [JsonProperty("dTime")]
        public long DepartureTime { get; set; }

        [JsonProperty("aTime")]
        public long ArrivalTime { get; set; }

        [JsonProperty("dTimeUTC")]
        public long dTimeUTC { get; set; }

        [JsonProperty("aTimeUTC")]
        public long aTimeUTC { get; set; }
    }
}
