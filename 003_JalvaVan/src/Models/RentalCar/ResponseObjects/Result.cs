/*
 * Maps one Hotwire car deal from JSON by Newtonsoft.Json property names, keeping every field as
 * text.
 */
using Newtonsoft.Json;

namespace JalvaVan.Models.RentalCar.ResponseObjects
{
    /// <summary>
    /// One Hotwire car deal.
    /// </summary>
    public class Result
    {
        [JsonProperty("CarTypeCode")]
        public string CarTypeCode { get; set; }

        /// <summary>
        /// The price stays a string, so sorting or adding deals means parsing it first, read
        /// together with CurrencyCode.
        /// </summary>
        [JsonProperty("TotalPrice")]
        public string TotalPrice { get; set; }

        [JsonProperty("CurrencyCode")]
        public string CurrencyCode { get; set; }

        [JsonProperty("LocationDescription")]
        public string LocationDescription { get; set; }

        [JsonProperty("DeepLink")]
        public string DeepLink { get; set; }
    }
}
