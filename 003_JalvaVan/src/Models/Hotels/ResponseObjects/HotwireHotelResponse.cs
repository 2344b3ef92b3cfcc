using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.Hotels.ResponseObjects
{
    /// <summary>
    /// Answer of the Hotwire hotel search.
    /// </summary>
    public class HotwireHotelResponse
    {
        [JsonProperty("MetaData")]
        public HotwireHotelMetaData MetaData { get; set; }

        [JsonProperty("Result")]
        public List<Result> Result { get; set; }
    }
}
