/*
 * One entry of the Sabre airline lookup: the code, the name and an alternative business name, each
 * left null when the JSON lacks it.
 */
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class SabreAirlineItem
    {
        [JsonProperty("AirlineCode")]
        public string AirlineCode { get; set; }

        [JsonProperty("AirlineName")]
        public string AirlineName { get; set; }

        [JsonProperty("AlternativeBusinessName")]
        public string AlternativeBusinessName { get; set; }
    }
}
