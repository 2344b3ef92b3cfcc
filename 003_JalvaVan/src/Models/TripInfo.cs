/*
 * A flight-segment row that serves both as JSON and as a table in the local SQLite store: the
 * sqlite-net attributes set the key, the index and the skipped columns, and the JsonProperty names
 * fix the JSON keys.
 */
using Newtonsoft.Json;
using SQLite;
using JalvaVan.Extensions;

namespace JalvaVan.Models
{
    /// <summary>
    /// One flight segment of a result; TripNumber tells the leg (1 out, 2 back) it belongs to.
    /// Times are text, Duration is in minutes.
    /// </summary>
    public class TripInfo
    {
        /// <summary>
        /// With AutoIncrement, sqlite-net assigns this key when the row is inserted.
        /// </summary>
        [JsonProperty("id")]
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// Indexed because segments are looked up by the result they belong to.
        /// </summary>
        [JsonProperty("resultId")]
        [Indexed]
        public int ResultId { get; set; }

        [JsonProperty("tripNumber")]
        public int TripNumber { get; set; }

        [JsonProperty("carrierId")]
        public int CarrierId { get; set; }

        [JsonProperty("departureAirport")]
        public string DepartureAirport { get; set; }

        [JsonProperty("arrivalAirport")]
        public string ArrivalAirport { get; set; }

        [JsonProperty("departureDateTime")]
        public string DepartureDateTime { get; set; }

        [JsonProperty("arrivalDateTime")]
        public string ArrivalDateTime { get; set; }

        [JsonProperty("flightNumber")]
        public string FlightNumber { get; set; }

        [JsonProperty("duration")]
        public string Duration { get; set; }

        [JsonProperty("stops")]
        public string Stops { get; set; }

        [JsonProperty("stopDuration")]
        public string StopDuration { get; set; }

        /// <summary>
        /// Marked Ignore, so it is not stored: a row read back from SQLite has Carrier null, and
        /// only CarrierId remains to find the airline.
        /// </summary>
        [JsonProperty("carrier"), Ignore]
        public Airline Carrier { get; set; }

        /// <summary>
        /// Computed from Duration on every read, and neither stored nor serialized.
        /// </summary>
        [Ignore, JsonIgnore]
        public string DurationFormat => Duration.GetFormatDuration();
    }
}
