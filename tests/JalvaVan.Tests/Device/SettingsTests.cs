/*
 * Checks settings through the rendered screen text of a device session and through the settings
 * and database they feed. The first test turns off the own-browser switch from the purchase
 * dialog's link. The next purchase then asks whether to view in the app, and once its checkbox is
 * ticked and confirmed, later purchases open the web view without a dialog or an external link.
 * The second test changes language, currency, price and date formats and the hour switch, and
 * reads the About text. After a restart it shows that a flight search and the settings screen
 * still use those choices.
 */
using System.Linq;
using Android.StandIn;
using JalvaVan.Helpers;
using JalvaVan.Models;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Services.DataStore;
using MvvmCrossLib.DataBase;
using Phone;
using Xunit;

namespace JalvaVan.Tests.OnDevice
{
    /// <summary>
    /// Each choice on the settings screen shows where it takes effect and is kept after a
    /// restart: language, currency (with its search), price format, date formats, 24-hour time, the
    /// About dialog, and the browser with its confirm dialog on the next opened link.
    /// </summary>
    [Collection("Device")]
    public class SettingsTests
    {
        [Fact]
        public void BrowserSettingsDecideHowTheNextBookingLinkOpens()
        {
            using var phone = new DeviceSession();
            phone.Start();
            // The Buy tickets action on the second list item shows the message whose link text
            // leads to the settings screen.
            phone.Run("type airportFrom LHR", "type airportTo CDG", "tap searchButton", "item resultGroupByAirline_list 2 Buy tickets");
            var settings = phone.Run("tap messageTextViewWithLink", "tap open_my_browser_switch");
            Assert.Contains("(SettingsViewController)", settings);
            // An unchecked switch renders as [ ], so from here bookings stay out of the device's
            // browser, as the final OpenedUrls check confirms.
            Assert.Contains("[open_my_browser_switch] Switch \"\" [ ]", settings);
            Assert.Contains("(ResultByGroupAirlineViewController)", phone.Run("back"));

            var inApp = phone.Run("item resultGroupByAirline_list 2 Buy tickets");
            Assert.Contains("[messageTextViewWithLink] TextViewWithLink \"View in the app\"", inApp);
            // Ticking the checkbox before OK keeps the answer, which is why the third purchase
            // below shows no dialog.
            var web = phone.Run("tap checkBox", "tap OK");
            Assert.Matches(@"\[webView1\] WebView https?://", web);
            var again = phone.Run("back", "item resultGroupByAirline_list 2 Buy tickets");
            Assert.DoesNotContain("dialog", again);
            Assert.Contains("(WebViewContloller)", again);
            Assert.Empty(Device.OpenedUrls);
            Assert.Empty(Device.Crashes);
        }

        [Fact]
        public void EachSettingTakesEffectAndIsKeptAfterARestart()
        {
            using var phone = new DeviceSession();
            phone.Start();
            // Item 2 of the language list is the language whose texts are asserted below.
            phone.Run("tap navigation", "tap menu_settings", "tap current_language_layout", "item language_recycler 2");
            var russian = phone.Run("back", "tap navigation");
            Assert.Contains("[textTitle_id] TextView \"Настройки\"", russian);
            Assert.Contains("[current_language_value] TextView \"русский (Россия)\"", russian);
            Assert.Contains("[menu_flight] MenuItem \"Поиск авиабилетов\"", russian);
            Assert.Contains("[titleMenu] TextView \"Меню\"", russian);

            phone.Run("back", "tap current_currency_layout");
            // A filter matching nothing leaves zero rows, and an emptied filter restores the full
            // list, counted from the currency store.
            Assert.Contains("MvxRecyclerView (0 rows)", phone.Run("type EditText zzz"));
            Assert.Contains($"MvxRecyclerView ({new CurrencyStore().GetCurrencies().Count} rows)", phone.Run("type EditText "));
            var british = phone.Run("type EditText british");
            // Only one currency matches, listed first, which is why item 1 is picked next.
            Assert.Contains("1. GBP - British Pound", british);
            Assert.Contains("(1 rows)", british);
            // Each index is a position in its option list; the effect is read back from the
            // example labels below rather than from the indexes.
            phone.Run("item currency_recycler 1", "back", "tap currency_format_layout",
                "item symbol_position 4", "item decimal_symbol 2", "item digrit_group_symbol 3", "back",
                "tap full_date_format_layout", "item optionListView 3", "back",
                "tap short_date_format_layout", "item optionListView 4", "back");
            var chosen = phone.Run("tap hour_format_switch");
            Assert.Contains("[current_currency_example_value_label] TextView \"GBP\"", chosen);
            // The chosen format puts the symbol after the number, uses a space to group digits and
            // a comma as the decimal mark.
            Assert.Contains("[currency_format_example_label] TextView \"1 234,56 £\"", chosen);
            Assert.Contains("[full_date_format_value_label] TextView \"31/12/2017\"", chosen);
            Assert.Contains("[short_date_format_value_label] TextView \"31 дек.\"", chosen);
            // The switch shows [ ] after the tap, meaning 12-hour time, which matches the hh:mm tt
            // format checked at the end.
            Assert.Contains("[hour_format_switch] Switch \"\" [ ]", chosen);

            // Five taps on the toolbar open the About dialog.
            var about = phone.Run("tap toolbar_id", "tap toolbar_id", "tap toolbar_id", "tap toolbar_id", "tap toolbar_id");
            Assert.Contains("Version: 1.0.0 (10000)", about);
            // Only the shape of the revision stamp is checked; \\n in the pattern matches a
            // literal backslash followed by n in the rendered text.
            Assert.Matches(@"Revision date: \d\d \S+ 2026 \d\d:\d\d [AP]M\\n", about);
            Assert.Contains("DB Version:1.0.0", about);
            Assert.Matches(@"phone number: [0-9a-f]+\\n", about);
            Assert.Empty(Device.Crashes);

            phone.Restart();
            var form = phone.Run("screen");
            Assert.Contains("[textTitle_id] TextView \"РЕЙСЫ\"", form);
            Assert.Matches(@"\[departureDate\] DateTextField ""\d\d/\d\d/\d{4}""", form);
            // The highest result id before the search lets the query below see only this search's
            // rows; ifnull gives 0 on an empty table.
            int stored = SQLiteDbConnection.Connection.ExecuteScalar<int>("SELECT ifnull(max(id), 0) FROM flightSearchResult");
            var results = phone.Run("type airportFrom LHR", "type airportTo CDG", "tap searchButton");
            // The second row must show the price in the chosen format with the pound sign, a
            // 12-hour time, and the chosen short date with its localised month abbreviation.
            Assert.Matches(@"2\. \d+,\d\d £ \| \d\d:\d\d [AP]M \| \d\d [а-я]+\. \| LHR", results);
            var providers = SQLiteDbConnection.Connection.Query<FlightSearchResult>("SELECT * FROM flightSearchResult WHERE id > ?", stored)
                .Select(r => (r.ServiceName, r.CurrencyCode)).Distinct().ToList();
            // One provider must have stored its prices in the chosen currency, and two others must
            // store nothing for this search.
            Assert.Contains((TypeServise.Skypicker, "GBP"), providers);
            Assert.DoesNotContain(providers, p => p.ServiceName == TypeServise.Sabre || p.ServiceName == TypeServise.Goibibo);
            var kept = phone.Run("back", "tap navigation", "tap menu_settings");
            Assert.Contains("[currency_format_example_label] TextView \"1 234,56 £\"", kept);
            Assert.Contains("[short_date_format_value_label] TextView \"31 дек.\"", kept);
            Assert.Contains("[hour_format_switch] Switch \"\" [ ]", kept);
            // The stored time format must be the 12-hour pattern that the switch selected.
            Assert.Equal("hh:mm tt", Settings.TimeFormate);
            Assert.Empty(Device.Crashes);
        }
    }
}
