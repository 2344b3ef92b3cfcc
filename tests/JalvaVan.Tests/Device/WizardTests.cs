/*
 * Walks the first-run wizard on a session whose test database exists before boot. It checks that
 * going back keeps the chosen date formats, and that Finish writes every choice to the settings
 * and opens the flight form. After a restart, the app skips the wizard and opens the form in the
 * chosen language and date format.
 */
using Android.StandIn;
using JalvaVan.Helpers;
using JalvaVan.Tests.Data;
using Phone;
using Xunit;

namespace JalvaVan.Tests.OnDevice
{
    /// <summary>
    /// The first-run wizard walks its seven pages, keeps each page's choice when walked
    /// back, and Finish opens the flight form with those settings, also on the next start.
    /// </summary>
    [Collection("Device")]
    public class WizardTests
    {
        [Fact]
        public void WizardKeepsEachChoiceAndFinishOpensTheFormWithThemAfterARestart()
        {
            using var phone = new DeviceSession();
            // The database must exist before Program.Boot starts on the session's data folder.
            TestDataBase.EnsureCreated();
            Assert.True(Program.Boot(phone.Data), "the app did not pass its splash screen\n" + Screen.Render());

            // Each group fills one page and Next moves on: language, then currency searched with
            // "eu", then price format, then two date-format pages.
            var pages = phone.Run(
                "tap nextButton", "item language_recycler 2", "tap nextButton",
                "type EditText eu", "item currency_recycler 1", "tap nextButton",
                "item symbol_position 4", "item decimal_symbol 1", "item digrit_group_symbol 1", "tap nextButton",
                "item optionListView 4", "tap nextButton",
                "item optionListView 2", "tap nextButton");
            Assert.Contains("(page 7 of 7)", pages);
            Assert.Contains("[finish_wizard_button] Button \"Удачных путешествий!\"", pages);

            // Two backs return to the date pages, and both labels must still show the earlier
            // choices.
            var back = phone.Run("back", "back");
            Assert.Contains("[shortDateFormatLabel] TextView \"12/31\"", back);
            Assert.Contains("[fullDateFormatLabel] TextView \"2017-12-31\"", back);

            var form = phone.Run("tap nextButton", "tap nextButton", "tap finish_wizard_button");
            Assert.Contains("(FlightQueryViewController)", form);
            Assert.True(Settings.IsFinishedWizard);
            // These picks give a format with the symbol after the number, a dot as decimal mark
            // and a comma between digit groups.
            Assert.Equal(("#,##0.00 {0}", ".", ","), (Settings.PriceFormat, Settings.PriceFormatDecimalSeparator, Settings.PriceFormatGroupSeparator));
            Assert.Equal(("MM/dd", "ddd, MMM dd"), (Settings.ShortDateFormate, Settings.VeryShortDateFormate));

            Assert.Empty(Device.Crashes);

            // Everything after the restart reads what the settings kept from the wizard.
            phone.Restart();
            var restarted = phone.Run("tap navigation");
            Assert.DoesNotContain("Wizard", restarted);
            Assert.Contains("[textTitle_id] TextView \"РЕЙСЫ\"", restarted);
            // The departure date uses the year-first full format chosen in the wizard.
            Assert.Matches(@"\[departureDate\] DateTextField ""\d{4}-\d\d-\d\d""", restarted);
            Assert.Contains("[menu_settings] MenuItem \"Настройки\"", restarted);
            Assert.Empty(Device.Crashes);
        }
    }
}
