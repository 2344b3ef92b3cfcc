using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    /// <summary>
    /// Answer of the Kiwi (Skypicker) flight search.
    /// </summary>
    public class SkypickerResponse
    {
        [JsonProperty("currency")]
        public string CurrencyCode { get; set; }

        [JsonProperty("data")]
        public List<Data> FlightData { get; set; }
    }
}
