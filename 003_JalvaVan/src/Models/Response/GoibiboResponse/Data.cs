/*
 * Holds the top-level data block of a flight search JSON response: onward flights as typed items
 * and return flights as untyped objects.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace JalvaVan.Models.Response.GoibiboResponse
{
    public class Data
    {
        [JsonProperty("returnflights")]
        public List<object> Returnflights { get; set; }
        [JsonProperty("onwardflights")]
        public List<Onwardflight> Onwardflights { get; set; }
    }
    
}
