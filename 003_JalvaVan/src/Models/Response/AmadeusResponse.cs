/*
 * Maps the Amadeus flight offers answer that Newtonsoft.Json reads: the offers, a carrier lookup
 * and any errors.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    /// <summary>
    /// Answer of the Amadeus flight offers search.
    /// </summary>
    public class AmadeusResponse
    {
        [JsonProperty("data")]
        public List<AmadeusFlightOffer> Data { get; set; }

        [JsonProperty("dictionaries")]
        public AmadeusDictionaries Dictionaries { get; set; }

        /// <summary>
        /// Errors are left untyped, so any error shape still deserializes.
        /// </summary>
        [JsonProperty("errors")]
        public List<object> Errors { get; set; }
    }
}
