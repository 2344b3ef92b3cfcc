/*
 * One Kiwi itinerary: its price as a number, the deep link, the list of airlines and its Route
 * flights, where each flight's Return value splits outbound from return legs.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    /// <summary>
    /// One Kiwi (Skypicker) itinerary.
    /// </summary>
    public class Data
    {
        [JsonProperty("price")]
        public double Price { get; set; }

        [JsonProperty("deep_link")]
        public string DeepLink { get; set; }

        [JsonProperty("airlines")]
        public List<string> Airlines { get; set; }

        [JsonProperty("route")]
        public List<Route> Route { get; set; }
    }
}
