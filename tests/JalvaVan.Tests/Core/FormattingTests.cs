/*
 * Checks price, duration and date formatting against Settings and the invariant culture that
 * CoreTestApp registers. Settings are global and persist between tests, so every test that changes
 * them saves the old values first and restores them in a finally block, even when an assertion
 * fails.
 */
using System;
using JalvaVan.Extensions;
using JalvaVan.Helpers;
using JalvaVan.Models;
using JalvaVan.ViewModels;
using JalvaVan.ViewModels.Settings.CurrencySettings;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace JalvaVan.Tests.Core
{
    public class FormattingTests
    {
        public FormattingTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test, while the
            // registration itself happens only once.
            CoreTestApp.EnsureStarted();
        }

        [Fact]
        public void PriceShowsTheCurrencySymbolInTheFormatChosenInSettings()
        {
            var saved = (Settings.PriceFormat, Settings.PriceFormatDecimalSeparator, Settings.PriceFormatGroupSeparator);
            // {0} takes the currency symbol, and the rest is a number pattern whose , and . stand
            // for the separators set below. With these settings, 1234.5 in EUR becomes 1 234,50 €.
            Settings.PriceFormat = "#,##0.00 {0}";
            Settings.PriceFormatDecimalSeparator = ",";
            Settings.PriceFormatGroupSeparator = " ";
            try
            {
                Assert.Equal("1 234,50 €", new FlightSearchResult { Price = 1234.5, CurrencyCode = "EUR" }.PriceFormat);
            }
            finally
            {
                (Settings.PriceFormat, Settings.PriceFormatDecimalSeparator, Settings.PriceFormatGroupSeparator) = saved;
            }
        }

        [Theory]
        [InlineData("none", "", "$1234.56")]
        [InlineData("space", " ", "$1 234.56")]
        public void GroupSymbolsOfThePriceFormatScreenStandForTheSeparatorsTheyName(string label, string separator, string preview)
        {
            var saved = (Settings.IsFinishedWizard, Settings.CurrentCurrency, Settings.PriceFormat, Settings.PriceFormatDecimalSeparator, Settings.PriceFormatGroupSeparator);
            (Settings.IsFinishedWizard, Settings.CurrentCurrency, Settings.PriceFormat, Settings.PriceFormatDecimalSeparator) = (true, "USD", "{0}#,##0.00", ".");
            try
            {
                // Setting the label writes the separator it names into Settings: none gives an
                // empty separator and space gives a single space.
                new CurrencyFormatViewModel(NullLoggerFactory.Instance, new RecordingNavigation()).GroupSymbol = label;
                Assert.Equal(separator, Settings.PriceFormatGroupSeparator);

                // A fresh view model reads Settings back, so both the label and the preview must
                // survive the round trip. With the format {0}#,##0.00, the preview is $1234.56
                // with no grouping and $1 234.56 with a space.
                var reopened = new CurrencyFormatViewModel(NullLoggerFactory.Instance, new RecordingNavigation());
                Assert.Equal(label, reopened.GroupSymbol);
                Assert.Equal(preview, reopened.CurrencyFormat);
            }
            finally
            {
                (Settings.IsFinishedWizard, Settings.CurrentCurrency, Settings.PriceFormat, Settings.PriceFormatDecimalSeparator, Settings.PriceFormatGroupSeparator) = saved;
            }
        }

        [Theory]
        [InlineData("45", "45min")]
        [InlineData("120", "2h")]
        [InlineData("1505", "1d 1h 5min")]
        public void DurationInMinutesIsShownInDaysHoursAndMinutes(string minutes, string shown)
        {
            // 1505 minutes is 25 h 5 min, shown as 1d 1h 5min. 120 minutes has no leftover
            // minutes, so only 2h is shown.
            Assert.Equal(shown, minutes.GetFormatDuration());
        }

        [Fact]
        public void DatesUseTheDefaultShortFormats()
        {
            var vm = new BaseViewModel(NullLoggerFactory.Instance, new RecordingNavigation());
            var date = new DateTime(2017, 12, 31);

            // The dd.MM short format from the registered culture gives 31.12. The very short form
            // adds the invariant abbreviated day and month names, and the chosen day is a Sunday.
            Assert.Equal("31.12", vm.GetShortDateFormat(date));
            Assert.Equal("Sun, 31 Dec", vm.GetVeryShortDateFormat(date));
        }
    }
}
