/*
 * Sabre total fare: Amount as a double, which is 0 when missing, and its currency code.
 */
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class SabreTotalFare
    {
        [JsonProperty("Amount")]
        public double Amount { get; set; }

        [JsonProperty("CurrencyCode")]
        public string CurrencyCode { get; set; }
    }
}
