using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.RentalCar.ResponseObjects
{
    /// <summary>
    /// Answer of the Hotwire rental-car search.
    /// </summary>
    public class HotwireRentalCarResponse
    {
        [JsonProperty("MetaData")]
        public HotwireCarMetaData MetaData { get; set; }

        [JsonProperty("Result")]
        public List<Result> Result { get; set; }
    }
}
