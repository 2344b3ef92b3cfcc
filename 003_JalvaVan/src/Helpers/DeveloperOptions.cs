using System;
using System.Collections.Generic;
using MvvmCrossLib.Model.UI;
using JalvaVan.Enums;
using JalvaVan.Models;
using JalvaVan.Models.DateFormat;

namespace JalvaVan.Helpers
{
    /// <summary>
    /// Build-time options: what the providers accept, the formats the settings offer, and
    /// switches.
    /// </summary>
    public static class DeveloperOptions
    {
        public const bool KIWI_PAYMENT_ENABLE = false;

        public static bool IsDeveloperMode = false;

        public static bool isShowRentalCarPlugin = true;

        /// <summary>
        /// Every currency of the currency table: the providers given this list run for any of them.
        /// </summary>
        private static readonly List<string> CURRENCIES = new List<string>
        {
            "USD", "EUR", "GBP", "RUB", "UAH", "INR", "CAD", "AUD", "NZD", "JPY", "CNY", "HKD",
            "SGD", "THB", "KRW", "AED", "ILS", "TRY", "PLN", "CZK", "CHF", "SEK", "NOK", "DKK",
            "HUF", "BRL", "ARS", "MXN", "COP", "PEN", "ZAR", "EGP", "KES", "MAD", "KZT", "BYN"
        };

        /// <summary>
        /// SabreService names no currency in its request, and Sabre answers its fares in dollars.
        /// </summary>
        public static List<string> SABRE_SUPPORT_CURRENCIES = new List<string> { "USD" };
        public static List<string> AVIASALES_SUPPORT_CURRENCIES = CURRENCIES;
        /// <summary>
        /// Goibibo fares come in rupees, and GoibiboService labels them with the current currency.
        /// </summary>
        public static List<string> GOIBIBO_SUPPORT_CURRENCIES = new List<string> { "INR" };
        public static List<string> SKYPICKER_SUPPORT_CURRENCIES = CURRENCIES;
        public static List<string> HOTWIRE_SUPPORT_CURRENCIES = CURRENCIES;

        public static List<string> LANGUAGE_CODES = new List<string> { "en", "ru", "es", "uk" };

        public static DateTime EXAMPLE_DATE_FORMAT = new DateTime(2017, 12, 31, 18, 30, 0);
        public static DateTime EXAMPLE_DATE_FORMAT_SPECIAL_SYMBOL = new DateTime(2017, 12, 31, 18, 30, 0);

        /// <summary>
        /// The first entry gives the default very short format.
        /// </summary>
        public static List<DateFormatItem> SHORT_DATE_FORMAT = new List<DateFormatItem>
        {
            new DateFormatItem { ShortDateFormat = "dd.MM", VeryShortDateFormat = "ddd, dd MMM" },
            new DateFormatItem { ShortDateFormat = "MM/dd", VeryShortDateFormat = "ddd, MMM dd" },
            new DateFormatItem { ShortDateFormat = "dd/MM", VeryShortDateFormat = "ddd, dd MMM" },
            new DateFormatItem { ShortDateFormat = "dd MMM", VeryShortDateFormat = "dd MMM" }
        };

        public static List<string> FULL_DATE_FORMATE = new List<string>
        {
            "dd.MM.yyyy", "MM/dd/yyyy", "dd/MM/yyyy", "yyyy-MM-dd", "d MMMM yyyy"
        };

        /// <summary>
        /// {0} takes the currency symbol.
        /// </summary>
        public static List<string> PRICE_FORMATES_WITH_CURRENCY = new List<string>
        {
            "{0}#,##0.00", "#,##0.00{0}", "{0} #,##0.00", "#,##0.00 {0}"
        };

        public static List<string> PRICE_DIGITAL_SYMBOLS = new List<string> { ".", "," };

        public static List<string> PRICE_GROUP_SYMBOLS = new List<string> { ",", ".", "space", "none" };

        public static MaskFilter MASK_PHONE = new MaskFilter { Mask = "(###) ###-####", Prefix = "+1" };

        /// <summary>
        /// Hours in which repeated searches do not start, so no notification comes at night.
        /// </summary>
        public static TimeRange RANGE_TIME_PUSH_NOTIFICATION_SEARCH = new TimeRange { StartTime = "10:00 PM", EndTime = "7:00 AM" };

        /// <summary>
        /// Shortcut buttons of the query screens; Tag is the plugin type, Image a mipmap name.
        /// </summary>
        public static List<TabBarItem> TAB_BAR_ITEMS = new List<TabBarItem>
        {
            new TabBarItem { Tag = (int)PluginTypes.FLIGHT, Image = "tab_flight" },
            new TabBarItem { Tag = (int)PluginTypes.HOTELS, Image = "tab_hotels" },
            new TabBarItem { Tag = (int)PluginTypes.RENTAL_CAR, Image = "tab_rental_car" }
        };
    }
}
