using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models
{
    public class FlightResultsWithQuery
    {
        [JsonProperty("Query")]
        public FlightQuery Query { get; set; }
        [JsonProperty("Results")]
        public List<FlightSearchResult> ResultList { get; set; }
    }
}
