using Newtonsoft.Json;

namespace JalvaVan.Models.RentalCar.ResponseObjects
{
    public class CarType
    {
        [JsonProperty("CarTypeCode")]
        public string CarTypeCode { get; set; }

        [JsonProperty("CarTypeName")]
        public string CarTypeName { get; set; }

        [JsonProperty("TypicalSeating")]
        public string TypicalSeating { get; set; }

        [JsonProperty("PossibleModels")]
        public string PossibleModels { get; set; }

        [JsonProperty("PossibleFeatures")]
        public string PossibleFeatures { get; set; }
    }
}
