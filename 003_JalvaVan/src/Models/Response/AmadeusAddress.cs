/*
 * An Amadeus hotel address, kept as its JSON list of text lines.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class AmadeusAddress
    {
        [JsonProperty("lines")]
        public List<string> Lines { get; set; }
    }
}
