using Newtonsoft.Json;

namespace JalvaVan.Models.Hotels.ResponseObjects
{
    public class HotwireHotelMetaData
    {
        [JsonProperty("HotelMetaData")]
        public HotwireHotelMetaDataInner HotelMetaData { get; set; }
    }
}
