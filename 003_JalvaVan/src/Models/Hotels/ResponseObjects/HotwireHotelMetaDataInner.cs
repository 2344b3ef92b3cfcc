using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.Hotels.ResponseObjects
{
    public class HotwireHotelMetaDataInner
    {
        [JsonProperty("Neighborhoods")]
        public List<Neighborhood> Neighborhoods { get; set; }
    }
}
