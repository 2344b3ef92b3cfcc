/*
 * An Amadeus flight offer: a list of items, each with its own services and price.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class AmadeusFlightOffer
    {
        [JsonProperty("offerItems")]
        public List<AmadeusOfferItem> OfferItems { get; set; }
    }
}
