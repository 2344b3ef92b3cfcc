/*
 * Holds one rental car offer: the vehicle, vendor and link fields are stored in the
 * RentalCarResult SQLite table and serialized to JSON, and the price fields come from the
 * SearchResult base. Two computed properties are kept out of both storage and JSON, and exist only
 * for display bindings.
 */
using Newtonsoft.Json;
using SQLite;
using JalvaVan.Resources.Language;
using JalvaVan.Models.BaseSearchObject;

namespace JalvaVan.Models.Car
{
    [Table("RentalCarResult")]
    public class RentalCarResult : SearchResult
    {
        [JsonProperty("carModel")]
        public string CarModel { get; set; }

        [JsonProperty("carClass")]
        public string CarClass { get; set; }

        [JsonProperty("carType")]
        public string CarType { get; set; }

        [JsonProperty("transmission")]
        public string Transmission { get; set; }

        [JsonProperty("existAirConditioning")]
        public bool ExistAirConditioning { get; set; }

        [JsonProperty("vendorName")]
        public string VendorName { get; set; }

        [JsonProperty("vehicleId")]
        public string VehicleId { get; set; }

        [JsonProperty("locationDescription")]
        public string LocationDescription { get; set; }

        [JsonProperty("rentalUrl")]
        public string RentalUrl { get; set; }

        [JsonProperty("imageUrl")]
        public string ImageUrl { get; set; }

        /// <summary>
        /// The adult count is kept as text, not parsed into a number.
        /// </summary>
        [JsonProperty("adultsNumber")]
        public string AdultsNumber { get; set; }

        /// <summary>
        /// The value is computed as the negation of ExistAirConditioning, so a view can bind
        /// directly to the absence of air conditioning.
        /// </summary>
        [JsonIgnore, Ignore]
        public bool NotExistAirConditioning
        {
            get
            {
                return !ExistAirConditioning;
            }
        }

        /// <summary>
        /// Returns only the localized Price label, never an amount; the formatted amount is
        /// PriceFormat, inherited from SearchResult.
        /// </summary>
        [JsonIgnore, Ignore]
        public string PriceText
        {
            get
            {
                return AppResource.Price;
            }
        }
    }
}
