using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    /// <summary>
    /// Answer of the Sabre airline lookup.
    /// </summary>
    public class SabreAirlineInfo
    {
        [JsonProperty("AirlineInfo")]
        public List<SabreAirlineItem> Items { get; set; }
    }
}
