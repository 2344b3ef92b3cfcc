/*
 * Answers culture questions for the Android app. It builds .NET cultures from language codes to
 * get long date patterns. It renders today's date through the device's short date setting. It
 * finds which specific cultures use a given ISO currency code. The private Unix-time helper only
 * turns DateTime.Now into the Java millisecond value that the Android formatter needs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Text.Format;
using JalvaVan.Helpers;

namespace JalvaVan.Droid.Helpers
{
    public class LocalizedCultureInfo : ICultureInfo
    {
        private DateTime EpochDateTime => new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Reads the value as dateTimeKind, converts it to UTC and counts seconds from the epoch.
        /// Convert.ToInt64 rounds the seconds before the optional ×1000, so 1.6 s becomes 2 and
        /// then 2000 ms, never 1600. Null input gives null.
        /// </summary>
        private long? ConvertDateTimeToUnixTime(DateTime? date, bool isDatarequiredInMilliSeconds = false, DateTimeKind dateTimeKind = DateTimeKind.Local)
        {
            if (date.HasValue)
            {
                return Convert.ToInt64((DateTime.SpecifyKind(date.Value, dateTimeKind).ToUniversalTime() - EpochDateTime).TotalSeconds) * (isDatarequiredInMilliSeconds ? 1000 : 1);
            }

            return null;
        }

        public CultureInfo GetCurrentCultureInfoByLanguageCode(string languageCode)
        {
            return CultureInfo.CreateSpecificCulture(languageCode);
        }

        public string GetFullDateFormatByCurrentCultureInfo(string languageCode)
        {
            var cultureInfo = GetCurrentCultureInfoByLanguageCode(languageCode);
            var format = cultureInfo.DateTimeFormat.LongDatePattern;
            return format;
        }

        public string GetShortDateFormatByCurrentCultureInfo(string languageCode)
        {
            var dateFormat = Android.Text.Format.DateFormat.GetDateFormat(Android.App.Application.Context);

            // The Android formatter takes Java milliseconds, hence the true flag; the languageCode
            // argument plays no part in the result.
            var DATE_TIME_UNIX_FORMAT = ConvertDateTimeToUnixTime(DateTime.Now, true);

            if (!DATE_TIME_UNIX_FORMAT.HasValue)
            {
                return string.Empty;
            }

            using (var netDate = new Java.Util.Date(DATE_TIME_UNIX_FORMAT.Value))
                return dateFormat.Format(netDate);
        }

        public string GetCurrentTimeFormat()
        {
            return "HH:mm";
        }

        public IEnumerable<CultureInfo> GetCultureInfosByCurrencyCode(string currencyCode)
        {
            if (!string.IsNullOrEmpty(currencyCode))
            {
                // The comparison is case-sensitive, so "EUR" matches cultures such as de-DE while
                // "eur" matches none. Null or empty input returns null, not an empty sequence.
                return CultureInfo.GetCultures(CultureTypes.SpecificCultures).Where(x => new RegionInfo(x.Name).ISOCurrencySymbol == currencyCode);
            }
            else
            {
                return null;
            }
        }
    }
}
