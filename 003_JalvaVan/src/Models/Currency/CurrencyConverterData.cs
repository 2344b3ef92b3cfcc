using Newtonsoft.Json;
using SQLite;

namespace JalvaVan.Models.Currency
{
    /// <summary>
    /// Exchange rate: one CurrencyFrom is Value of CurrencyTo.
    /// </summary>
    public class CurrencyConverterData
    {
        [JsonProperty("id")]
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [JsonProperty("currencyFrom")]
        public string CurrencyFrom { get; set; }

        [JsonProperty("currencyTo")]
        public string CurrencyTo { get; set; }

        [JsonProperty("value")]
        public double Value { get; set; }
    }
}
