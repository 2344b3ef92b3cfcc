/*
 * A Goibibo fare, keeping only its total as a double.
 */
using Newtonsoft.Json;

namespace JalvaVan.Models.Response.GoibiboResponse
{
    public class Fare
    {
        [JsonProperty("totalfare")]
        public double Totalfare { get; set; }
    }
}
