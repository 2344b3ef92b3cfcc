using Newtonsoft.Json;

namespace JalvaVan.Models.Hotels.ResponseObjects
{
    /// <summary>
    /// One Hotwire hotel deal; the hotel stays unnamed, only its area and stars are known.
    /// </summary>
    public class Result
    {
        [JsonProperty("TotalPrice")]
        public string TotalPrice { get; set; }

        [JsonProperty("StarRating")]
        public string StarRating { get; set; }

        [JsonProperty("NeighborhoodId")]
        public string NeighborhoodId { get; set; }

        [JsonProperty("DeepLink")]
        public string DeepLink { get; set; }
    }
}
