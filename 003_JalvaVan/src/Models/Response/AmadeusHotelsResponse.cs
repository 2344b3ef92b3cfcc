using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    /// <summary>
    /// Answer of the Amadeus hotel offers search.
    /// </summary>
    public class AmadeusHotelsResponse
    {
        [JsonProperty("data")]
        public List<AmadeusDatum> Data { get; set; }
    }
}
