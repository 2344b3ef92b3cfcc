using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using SQLite;
using JalvaVan.Models.BaseSearchObject;

namespace JalvaVan.Models
{
    /// <summary>
    /// One priced flight offer; its legs are stored apart in tripInfo and its carrier in airline.
    /// </summary>
    public class FlightSearchResult : SearchResult
    {
        [JsonProperty("carrierId")]
        [Indexed("queryIdx", 2)]
        public int CarrierId { get; set; }

        [JsonProperty("cabinClass")]
        [Indexed("queryIdx", 3)]
        public FlightClassType CabinClass { get; set; }

        [JsonProperty("flightType")]
        public FlightQueryType FlightType { get; set; }

        [JsonProperty("departureDateTime")]
        public DateTime DepartureDateTime { get; set; }

        /// <summary>
        /// Minutes of the whole journey, when the provider gives it.
        /// </summary>
        [JsonProperty("totalDuration")]
        public string TotalDuration { get; set; }

        [JsonProperty("carrier"), Ignore]
        public Airline Carrier { get; set; }

        [JsonProperty("trips"), Ignore]
        public List<TripInfo> Trips { get; set; }
    }
}
