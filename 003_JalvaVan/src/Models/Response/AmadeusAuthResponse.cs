/*
 * Amadeus token answer mapping "access_token" and "error"; a key the JSON lacks stays null.
 */
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class AmadeusAuthResponse
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }
    }
}
