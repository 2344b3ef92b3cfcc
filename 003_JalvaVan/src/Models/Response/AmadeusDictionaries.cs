using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class AmadeusDictionaries
    {
        /// <summary>
        /// Airline names by carrier code.
        /// </summary>
        [JsonProperty("carriers")]
        public Dictionary<string, string> Carriers { get; set; }
    }
}
