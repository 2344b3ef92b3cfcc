using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    /// <summary>
    /// One leg of an Amadeus flight offer.
    /// </summary>
    public class Service
    {
        [JsonProperty("segments")]
        public List<AmadeusSegment> Segments { get; set; }
    }
}
