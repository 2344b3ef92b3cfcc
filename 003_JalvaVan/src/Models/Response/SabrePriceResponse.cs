using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    /// <summary>
    /// Answer of the Sabre flight shop (InstaFlights) search.
    /// </summary>
    public class SabrePriceResponse
    {
        [JsonProperty("PricedItineraries")]
        public List<PricedItinerary> PricedItineraries { get; set; }
    }
}
