using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    /// <summary>
    /// One hotel with its offers.
    /// </summary>
    public class AmadeusDatum
    {
        [JsonProperty("hotel")]
        public AmadeusHotel Hotel { get; set; }

        [JsonProperty("offers")]
        public List<AmadeusHotelOffer> Offers { get; set; }
    }
}
