using System;
using Newtonsoft.Json;
using SQLite;
using JalvaVan.Helpers;
using JalvaVan.Resources.Language;

namespace JalvaVan.Models
{
    /// <summary>
    /// One leg of a flight query; the time windows and Name are set only for repeated queries.
    /// </summary>
    public class FlightQueryTrip
    {
        [JsonProperty("id")]
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [JsonProperty("queryId")]
        [Indexed]
        public int QueryId { get; set; }

        [JsonProperty("originAirportCode")]
        public string OriginAirportCode { get; set; }

        [JsonProperty("destinationAirportCode")]
        public string DestinationAirportCode { get; set; }

        [JsonProperty("date")]
        public DateTime Date { get; set; }

        [JsonProperty("isNonStop")]
        public bool IsNonStop { get; set; }

        /// <summary>
        /// Resource key of the leg's caption, e.g. "RepeatedViewDepartureFlight".
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("departureTimeFrom")]
        public string DepartureTimeFrom { get; set; }

        [JsonProperty("departureTimeTo")]
        public string DepartureTimeTo { get; set; }

        [JsonProperty("arrivalTimeFrom")]
        public string ArrivalTimeFrom { get; set; }

        [JsonProperty("arrivalTimeTo")]
        public string ArrivalTimeTo { get; set; }

        [Ignore, JsonIgnore]
        public string DisplayName => string.IsNullOrEmpty(Name) ? "" : AppResource.ResourceManager.GetString(Name, AppResource.Culture);

        [Ignore, JsonIgnore]
        public string DateFormat => Date.ToString(Settings.ShortDateFormate);

        [Ignore, JsonIgnore]
        public string DepartureTimePeriod => GetPeriod(DepartureTimeFrom, DepartureTimeTo);

        [Ignore, JsonIgnore]
        public string ArrivalTimePeriod => GetPeriod(ArrivalTimeFrom, ArrivalTimeTo);

        [Ignore, JsonIgnore]
        public string TextDepartureTime => AppResource.DepartureTime;

        [Ignore, JsonIgnore]
        public string TextArrivalTime => AppResource.ArrivalTime;

        [Ignore, JsonIgnore]
        public string TextNonStop => AppResource.NonStop;

        private static string GetPeriod(string from, string to)
        {
            return string.IsNullOrEmpty(from) || string.IsNullOrEmpty(to) ? "" : from + " - " + to;
        }
    }
}
