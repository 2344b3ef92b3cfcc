using Newtonsoft.Json;

namespace JalvaVan.Models.Hotels.ResponseObjects
{
    /// <summary>
    /// One hotel of the Hotellook (Aviasales) price cache.
    /// </summary>
    public class AviasalesHotelsResponse
    {
        [JsonProperty("hotelId")]
        public int HotelId { get; set; }

        [JsonProperty("hotelName")]
        public string HotelName { get; set; }

        [JsonProperty("locationId")]
        public int LocationId { get; set; }

        [JsonProperty("stars")]
        public int Stars { get; set; }

        [JsonProperty("priceFrom")]
        public double PriceFrom { get; set; }
    }
}
