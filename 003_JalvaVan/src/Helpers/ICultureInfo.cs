/*
 * Platform culture lookups: a CultureInfo by language code, time and date format strings, and the
 * cultures that use a given currency code.
 */
using System.Collections.Generic;
using System.Globalization;
namespace JalvaVan.Helpers
{
    public interface ICultureInfo
    {
        CultureInfo GetCurrentCultureInfoByLanguageCode(string languageCode);
        string GetCurrentTimeFormat();
        string GetFullDateFormatByCurrentCultureInfo(string languageCode);
        string GetShortDateFormatByCurrentCultureInfo(string languageCode);
        IEnumerable<CultureInfo> GetCultureInfosByCurrencyCode(string currencyCode);
    }
}
