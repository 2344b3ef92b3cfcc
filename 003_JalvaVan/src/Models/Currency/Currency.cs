using Newtonsoft.Json;
using SQLite;

namespace JalvaVan.Models.Currency
{
    [Table("Currency")]
    public class Currency
    {
        /// <summary>
        /// ISO 4217 code, e.g. "USD".
        /// </summary>
        [JsonProperty("code")]
        [PrimaryKey]
        public string Code { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// HTML-encoded, e.g. "&amp;#8364;" for the euro sign; CurrencyStore decodes it.
        /// </summary>
        [JsonProperty("symbol")]
        public string Symbol { get; set; }
    }
}
