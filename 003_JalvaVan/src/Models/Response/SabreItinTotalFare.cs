/*
 * Wrapper around the total fare of one Sabre itinerary.
 */
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class SabreItinTotalFare
    {
        [JsonProperty("TotalFare")]
        public SabreTotalFare TotalFare { get; set; }
    }
}
