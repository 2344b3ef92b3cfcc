/*
 * Maps one return flight entry from the flight search JSON. It has nearly the same keys as
 * Onwardflight, and its values are text too. A few bindings differ: Group reads totalcommission,
 * Fare uses Fare2, and the warnings and src keys are lower case. It has no seatingclass or
 * returnfl members, so Newtonsoft skips those keys. Its Onwardflights list makes the two types
 * nest inside each other.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace JalvaVan.Models.Response.GoibiboResponse
{
    public class Returnfl
    {
        [JsonProperty("origin")]
        public string Origin { get; set; }

        /// <summary>
        /// A null rating throws during deserialization, because the property is a non-nullable int.
        /// </summary>
        [JsonProperty("rating")]
        public int Rating { get; set; }

        [JsonProperty("DepartureTime")]
        public string DepartureTime { get; set; }

        [JsonProperty("flightcode")]
        public string Flightcode { get; set; }

        /// <summary>
        /// Despite its name, this property holds the value of the totalcommission key, not a key
        /// named Group.
        /// </summary>
        [JsonProperty("totalcommission")]
        public string Group { get; set; }

        [JsonProperty("farebasis")]
        public string Farebasis { get; set; }

        [JsonProperty("depterminal")]
        public string Depterminal { get; set; }

        [JsonProperty("holdflag")]
        public string Holdflag { get; set; }

        [JsonProperty("CINFO")]
        public string Cinfo { get; set; }

        [JsonProperty("deptime")]
        public string Deptime { get; set; }

        [JsonProperty("codeshare")]
        public string Codeshare { get; set; }

        [JsonProperty("ibibopartner")]
        public string Ibibopartner { get; set; }

        [JsonProperty("duration")]
        public string Duration { get; set; }

        [JsonProperty("platingcarrier")]
        public string Platingcarrier { get; set; }

        [JsonProperty("qtype")]
        public string Qtype { get; set; }

        [JsonProperty("arrterminal")]
        public string Arrterminal { get; set; }

        [JsonProperty("flightno")]
        public string Flightno { get; set; }

        [JsonProperty("destination")]
        public string Destination { get; set; }

        [JsonProperty("FlHash")]
        public string FlHash { get; set; }

        [JsonProperty("stops")]
        public string Stops { get; set; }

        [JsonProperty("seatsavailable")]
        public string Seatsavailable { get; set; }

        [JsonProperty("carrierid")]
        public string Carrierid { get; set; }

        [JsonProperty("provider")]
        public string Provider { get; set; }

        [JsonProperty("PromotionId")]
        public string PromotionId { get; set; }

        /// <summary>
        /// This property uses Fare2, unlike Onwardflight, which uses Fare for the same key.
        /// </summary>
        [JsonProperty("fare")]
        public Fare2 Fare { get; set; }

        [JsonProperty("CabinClass")]
        public string CabinClass { get; set; }

        /// <summary>
        /// The key here is lower-case warnings, while Onwardflight reads the capitalized Warnings.
        /// </summary>
        [JsonProperty("warnings")]
        public string Warnings { get; set; }

        [JsonProperty("ArrivalTime")]
        public string ArrivalTime { get; set; }

        /// <summary>
        /// Each return entry can hold onward entries, which can in turn hold return entries.
        /// </summary>
        [JsonProperty("onwardflights")]
        public List<Onwardflight> Onwardflights { get; set; }

        [JsonProperty("aircraftType")]
        public string AircraftType { get; set; }

        [JsonProperty("operatingcarrier")]
        public string Operatingcarrier { get; set; }

        /// <summary>
        /// The key here is lower-case src, while Onwardflight reads Src.
        /// </summary>
        [JsonProperty("src")]
        public string Src { get; set; }

        [JsonProperty("internationalsearch")]
        public string Internationalsearch { get; set; }

        [JsonProperty("splitduration")]
        public string Splitduration { get; set; }

        [JsonProperty("AvailabilityDisplayType")]
        public string AvailabilityDisplayType { get; set; }

        [JsonProperty("searchKey")]
        public string SearchKey { get; set; }

        [JsonProperty("bookingclass")]
        public string Bookingclass { get; set; }

        [JsonProperty("airline")]
        public string Airline { get; set; }

        [JsonProperty("multicitysearch")]
        public string Multicitysearch { get; set; }

        [JsonProperty("depdate")]
        public string Depdate { get; set; }

        [JsonProperty("arrtime")]
        public string Arrtime { get; set; }

        [JsonProperty("arrdate")]
        public string Arrdate { get; set; }

        [JsonProperty("TravelTime")]
        public string TravelTime { get; set; }

        /// <summary>
        /// Stops and NumberOfStops are separate text fields from separate keys, and neither is
        /// parsed here.
        /// </summary>
        [JsonProperty("NumberOfStops")]
        public string NumberOfStops { get; set; }
    }
}
