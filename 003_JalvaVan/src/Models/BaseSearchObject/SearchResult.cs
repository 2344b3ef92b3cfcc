/*
 * One priced search result, stored in SQLite and observable through MvvmCross. It uses the same
 * price-display pipeline as BaseTravelAssistantQuerySettings.PriceFormat, applied to Price instead
 * of a price limit.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using SQLite;
using JalvaVan.Helpers;
using JalvaVan.Interfaces;
using JalvaVan.Models.Flight.SearchServiceObject;
using JalvaVan.Services.DataStore;

namespace JalvaVan.Models.BaseSearchObject
{
    public class SearchResult : MvxNotifyPropertyChanged
    {
        [JsonProperty("id")]
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// QueryId and Price share the composite index "queryIdx", with QueryId ordered before
        /// Price. QueryId defaults to −1 until it is assigned.
        /// </summary>
        [JsonProperty("queryId")]
        [Indexed("queryIdx", 1)]
        public int QueryId { get; set; } = -1;

        [JsonProperty("currencyCode")]
        public string CurrencyCode { get; set; }

        [JsonProperty("price")]
        [Indexed("queryIdx", 4)]
        public double Price { get; set; }

        [JsonProperty("serviceName")]
        public TypeServise ServiceName { get; set; }

        [JsonProperty("nativeData")]
        public string NativeData { get; set; }

        [JsonProperty("priorityService")]
        public PrioritySearchService PriorityService { get; set; }

        [JsonProperty("pricaFormatWithCurrency")]
        public string PricaFormatWithCurrency
        {
            get { return _pricaFormatWithCurrency; }
            set { _pricaFormatWithCurrency = value; }
        }

        [JsonProperty("pricaFormatDecimalSeparator")]
        public string PricaFormatDecimalSeparator
        {
            get { return _pricaFormatDecimalSeparator; }
            set { _pricaFormatDecimalSeparator = value; }
        }

        [JsonProperty("pricaFormatGroupSeparator")]
        public string PricaFormatGroupSeparator
        {
            get { return _pricaFormatGroupSeparator; }
            set { _pricaFormatGroupSeparator = value; }
        }

        [JsonIgnore, Ignore]
        public string PriceFormat
        {
            get
            {
                // A new CurrencyStore is created on every read of PriceFormat.
                CurrencyStore currencyStore = new CurrencyStore();
                string currencyCode = CurrencyCode;
                // An empty currency code falls back to the app-wide current currency.
                if(string.IsNullOrEmpty(currencyCode))
                {
                    currencyCode = Settings.CurrentCurrency;
                }
                string symbol = currencyStore.GetSymbolByCode(currencyCode);

                NumberFormatInfo nfi = new NumberFormatInfo();
                nfi.NumberGroupSeparator = PricaFormatGroupSeparator;
                nfi.NumberDecimalSeparator = PricaFormatDecimalSeparator;
                // Each symbol character is escaped so it prints literally. With format
                // "{0}#,##0.00", symbol "$", group "." and decimal ",", the price 1234.5 renders
                // as "$1.234,50".
                string customFormat = string.Format(PricaFormatWithCurrency, Regex.Replace(symbol, ".", @"\$0", RegexOptions.Singleline));
                string customPrice = Price.ToString(customFormat, nfi);
                
                return customPrice;
            }
        }
        /// <summary>
        /// Captured from Settings at construction; deserialized JSON values replace them.
        /// </summary>
        private string _pricaFormatWithCurrency = Settings.PriceFormat;
        private string _pricaFormatDecimalSeparator = Settings.PriceFormatDecimalSeparator;
        private string _pricaFormatGroupSeparator = Settings.PriceFormatGroupSeparator;
    }
}
