/*
 * One priced flight offer item: its services, each one leg, and the item's price.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class AmadeusOfferItem
    {
        [JsonProperty("services")]
        public List<Service> Services { get; set; }

        [JsonProperty("price")]
        public AmadeusPrice Price { get; set; }
    }
}
