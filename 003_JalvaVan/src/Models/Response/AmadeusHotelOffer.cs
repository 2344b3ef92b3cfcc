/*
 * One Amadeus hotel offer, reduced to its price.
 */
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class AmadeusHotelOffer
    {
        [JsonProperty("price")]
        public AmadeusPrice Price { get; set; }
    }
}
