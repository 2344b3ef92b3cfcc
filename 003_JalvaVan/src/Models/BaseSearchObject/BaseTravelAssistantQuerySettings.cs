/*
 * Per-query reminder and price settings, stored through SQLite-net attributes and serialized by
 * Json.NET. The price limit is rendered with the currency symbol from CurrencyStore and with
 * format strings copied from Settings when the object is created. The reminder fields choose the
 * repeat period and message text. Together with StartRemindTwice, they decide whether a repeated
 * "still searching" notification is due.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using SQLite;
using JalvaVan.Helpers;
using JalvaVan.Resources.Language;
using JalvaVan.Services.DataStore;

namespace JalvaVan.Models.BaseSearchObject
{
    public class BaseTravelAssistantQuerySettings
    {
        [JsonProperty("id")]
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// Indexed so that settings can be looked up by their query.
        /// </summary>
        [JsonProperty("queryId")]
        [Indexed]
        public int QueryId { get; set; }

        [JsonProperty("limitPrice")]
        public double LimitPrice { get; set; }

        [JsonProperty("currencyCode")]
        public string CurrencyCode { get; set; }

        [JsonProperty("isRemindFoundResult")]
        public bool IsRemindFoundResult { get; set; }

        [JsonProperty("isRemindTwice")]
        public bool IsRemindTwice { get; set; }

        [JsonProperty("startRemindTwice")]
        public DateTime StartRemindTwice { get; set; }

        [JsonProperty("remindTwiceTypeValue")]
        public RemindTwiceType RemindTwiceTypeValue { get; set; }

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

        /// <summary>
        /// Initializers capture the current Settings values at construction. Later Settings changes
        /// do not reach existing objects, and deserialized JSON overwrites these values.
        /// </summary>
        private string _pricaFormatWithCurrency = Settings.PriceFormat;
        private string _pricaFormatDecimalSeparator = Settings.PriceFormatDecimalSeparator;
        private string _pricaFormatGroupSeparator = Settings.PriceFormatGroupSeparator;

        public BaseTravelAssistantQuerySettings()
        {
        }

        /// <summary>
        /// Copies every field except Id, which stays 0 in the copy.
        /// </summary>
        public BaseTravelAssistantQuerySettings(BaseTravelAssistantQuerySettings settings)
        {
            QueryId = settings.QueryId;
            LimitPrice = settings.LimitPrice;
            CurrencyCode = settings.CurrencyCode;

            IsRemindFoundResult = settings.IsRemindFoundResult;
            IsRemindTwice = settings.IsRemindTwice;
            StartRemindTwice = settings.StartRemindTwice;
            RemindTwiceTypeValue = settings.RemindTwiceTypeValue;
            PricaFormatWithCurrency = settings.PricaFormatWithCurrency;
            PricaFormatDecimalSeparator = settings.PricaFormatDecimalSeparator;
            PricaFormatGroupSeparator = settings.PricaFormatGroupSeparator;
        }

        [JsonIgnore, Ignore]
        public string PriceFormat
        {
            get
            {
                CurrencyStore currencyStore = new CurrencyStore();
                string currencyCode = CurrencyCode;
                if (string.IsNullOrEmpty(currencyCode))
                {
                    // An empty currency code falls back to the app-wide current currency.
                    currencyCode = Settings.CurrentCurrency;
                }
                string symbol = currencyStore.GetSymbolByCode(currencyCode);

                NumberFormatInfo nfi = new NumberFormatInfo();
                nfi.NumberGroupSeparator = PricaFormatGroupSeparator;
                nfi.NumberDecimalSeparator = PricaFormatDecimalSeparator;
                // The regex puts a backslash before each symbol character, so the custom numeric
                // format treats the symbol as literal text; "€" becomes "\€". The result is
                // inserted at {0} of the Settings format. A null symbol makes Regex.Replace throw.
                string customFormat = string.Format(PricaFormatWithCurrency, Regex.Replace(symbol, ".", @"\$0", RegexOptions.Singleline));
                // The fresh NumberFormatInfo takes only the two separators from this object; all
                // other settings keep invariant defaults.
                string customPrice = LimitPrice.ToString(customFormat, nfi);

                return customPrice;
            }
        }

        public int GetDelayForTwiceNotification()
        {
            return 1;
        }

        /// <summary>
        /// TWICE_A_DAY (also the unset default) repeats every 12 hours (43200 s) and DAILY every
        /// 24 hours (86400 s); any other value falls to one week (604800 s).
        /// </summary>
        public int GetPeriodSeconds()
        {
            if (RemindTwiceTypeValue == RemindTwiceType.TWICE_A_DAY)
            {
                return 43200;
            }
            else if (RemindTwiceTypeValue == RemindTwiceType.DAILY)
            {
                return 86400;
            }
            return 604800;
        }

        /// <summary>
        /// Branches the same way as GetPeriodSeconds. Any type other than twice-a-day or daily gets
        /// the weekly text.
        /// </summary>
        public string GetRemindTwiceMessage()
        {
            if (RemindTwiceTypeValue == RemindTwiceType.TWICE_A_DAY)
            {
                return AppResource.RepeatedNotificationStillProgressSearchADay;
            }
            else if (RemindTwiceTypeValue == RemindTwiceType.DAILY)
            {
                return AppResource.RepeatedNotificationStillProgressSearchDaily;
            }
            return AppResource.RepeatedNotificationStillProgressSearchWeekly;
        }

        public bool IsShowTwiceNotification()
        {
            // The remaining logic applies only when repeated reminders are switched on.
            if (!IsRemindTwice) { return false; }

            string timecountinsecond = Settings.PeriodSecondRepeatedSearch;
            var curentDate = DateTime.Now;

            // The result is true when the due time is less than the configured number of seconds
            // ahead, and also once it has passed, because the difference is then negative.
            // Example: a start of 08:00 with TWICE_A_DAY is due at 20:00. At 19:55 with a setting
            // of "600", 300 < 600 gives true.
            var totalseconddifference = (GetDateShowTwiceNotification() - curentDate).TotalSeconds;
            // A non-integer setting makes int.Parse throw.
            return (totalseconddifference < int.Parse(timecountinsecond));
        }

        private DateTime GetDateShowTwiceNotification()
        {
            // The due time is the reminder start plus one period from GetPeriodSeconds.
            DateTime d = StartRemindTwice;
            int seconds = GetPeriodSeconds();
            return d.AddSeconds(seconds);
        }
    }
}
