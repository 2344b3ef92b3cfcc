using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.RentalCar.ResponseObjects
{
    public class HotwireCarMetaDataInner
    {
        [JsonProperty("CarTypes")]
        public List<CarType> CarTypes { get; set; }
    }
}
