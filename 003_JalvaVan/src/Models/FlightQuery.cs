using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using SQLite;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Flight.FlightResultFilter;
using JalvaVan.Resources.Language;

namespace JalvaVan.Models
{
    /// <summary>
    /// A flight search; its legs are stored apart in flightQueryTrip.
    /// </summary>
    public class FlightQuery : SearchQuery
    {
        [JsonProperty("flightType")]
        public FlightQueryType FlightType { get; set; }

        [JsonProperty("cabinClass")]
        public FlightClassType CabinClass { get; set; }

        [JsonProperty("isNonStop")]
        public bool IsNonStop { get; set; }

        [JsonProperty("flightFilterStyle")]
        public FilterStyle FlightFilterStyle { get; set; }

        [JsonProperty("flightTrips"), Ignore]
        public List<FlightQueryTrip> FlightTrips { get; set; }

        public string GetFlightClass()
        {
            switch (CabinClass)
            {
                case FlightClassType.PREMIUM_ECONOMY:
                    return AppResource.PremiumEconomy;
                case FlightClassType.BUSINESS:
                    return AppResource.Business;
                case FlightClassType.FIRST:
                    return AppResource.First;
                default:
                    return AppResource.Economy;
            }
        }

        public string GetPassengersInfo()
        {
            return (AdultsCount + SeniorsCount + ChildrenCount).ToString();
        }

        /// <summary>
        /// The legs' airport codes, e.g. "LAS - WAS, WAS - LAS".
        /// </summary>
        public string TripAirportInfo()
        {
            return string.Join(", ", FlightTrips.Select(t => t.OriginAirportCode + " - " + t.DestinationAirportCode));
        }

        public string ToShortString()
        {
            return string.Join(", ", FlightTrips.Select(t => t.OriginAirportCode + " - " + t.DestinationAirportCode + " " + t.Date.ToString("MM/dd/yy")));
        }
    }
}
