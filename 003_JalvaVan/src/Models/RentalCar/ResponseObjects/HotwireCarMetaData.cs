using Newtonsoft.Json;

namespace JalvaVan.Models.RentalCar.ResponseObjects
{
    public class HotwireCarMetaData
    {
        [JsonProperty("CarMetaData")]
        public HotwireCarMetaDataInner CarMetaData { get; set; }
    }
}
