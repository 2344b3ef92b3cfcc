/*
 * Maps one onward flight entry from the flight search JSON. Almost every value is read as a
 * string, including times, dates, durations, stop counts and seat counts, so any parsing is left
 * to the caller. Only Rating is an int, while Fare and the nested lists are typed. The type is
 * recursive, because an entry can carry further Onwardflight items and a list of Returnfl items.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace JalvaVan.Models.Response.GoibiboResponse
{
    public class Onwardflight
    {
        [JsonProperty("origin")]
        public string Origin { get; set; }

        /// <summary>
        /// Rating is a non-nullable int, so a null rating in the JSON makes deserialization throw.
        /// </summary>
        [JsonProperty("rating")]
        public int Rating { get; set; }

        /// <summary>
        /// DepartureTime and deptime are separate JSON keys bound to separate properties, and both
        /// are kept as text.
        /// </summary>
        [JsonProperty("DepartureTime")]
        public string DepartureTime { get; set; }

        [JsonProperty("flightcode")]
        public string Flightcode { get; set; }

        /// <summary>
        /// Group is bound to the key Group here, while Returnfl binds its Group property to a
        /// different key.
        /// </summary>
        [JsonProperty("Group")]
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
        /// This property uses the Fare type, while Returnfl uses Fare2 for the same key.
        /// </summary>
        [JsonProperty("fare")]
        public Fare Fare { get; set; }

        [JsonProperty("CabinClass")]
        public string CabinClass { get; set; }

        /// <summary>
        /// This holds the nested return entries and is null when the key is missing.
        /// </summary>
        [JsonProperty("returnfl")]
        public List<Returnfl> Returnfl { get; set; }

        /// <summary>
        /// The property name is lower case and is bound to the capitalized key Warnings. Returnfl
        /// binds the lower-case key warnings instead.
        /// </summary>
        [JsonProperty("Warnings")]
        public string warnings { get; set; }

        [JsonProperty("ArrivalTime")]
        public string ArrivalTime { get; set; }

        /// <summary>
        /// The list refers back to this same type, so onward entries can nest inside each other.
        /// </summary>
        [JsonProperty("onwardflights")]
        public List<Onwardflight> Onwardflights { get; set; }

        [JsonProperty("aircraftType")]
        public string AircraftType { get; set; }

        [JsonProperty("seatingclass")]
        public string Seatingclass { get; set; }

        [JsonProperty("operatingcarrier")]
        public string Operatingcarrier { get; set; }

        /// <summary>
        /// This lower-case property is bound to the key Src, while Returnfl binds its Src property
        /// to the key src.
        /// </summary>
        [JsonProperty("Src")]
        public string src { get; set; }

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
        /// Stops and NumberOfStops come from separate keys, and both stay as text.
        /// </summary>
        [JsonProperty("NumberOfStops")]
        public string NumberOfStops { get; set; }
    }
}
