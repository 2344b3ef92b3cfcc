/*
 * Checks the reference data the app seeds into the shared test database: each seeded table has
 * rows and seeding again adds none. It also checks that the airport, city and currency lookups
 * find what the forms need, and that the resource texts switch with the culture. The database is
 * created and seeded once per process, whichever test runs first.
 */
using System.Globalization;
using System.Linq;
using System.Reflection;
using JalvaVan.Services.DataStore;
using JalvaVan.Services.DataStore.AirportDataStore;
using Xunit;

namespace JalvaVan.Tests.Data
{
    public class SeedDataTests
    {
        private static readonly string[] SeededTables = { "airport", "city", "country", "state", "airline", "currency" };

        public SeedDataTests()
        {
            TestDataBase.EnsureCreated();
        }

        [Fact]
        public void FreshInstallSeedsEveryTableOnce()
        {
            // Count builds its SQL from the fixed table names in SeededTables.
            var counts = SeededTables.Select(TestDataBase.Count).ToArray();
            Assert.All(counts, count => Assert.True(count > 0));

            // Seeding a second time must leave every count as it was.
            TestDataBase.InitTables();

            Assert.Equal(counts, SeededTables.Select(TestDataBase.Count).ToArray());
        }

        [Fact]
        public void AirportSearchFindsByCityNameAndByCode()
        {
            var store = new AirportStore();

            // Part of a city name, "Lond", is enough to find LHR.
            Assert.Contains("LHR", store.FilterAirports("Lond", 10).Select(a => a.Code));
            var byCode = store.FilterAirports("jfk", 10).First();
            // A lower-case code still matches, and the result is marked as found by code.
            Assert.True(byCode.FoundByCode);
            Assert.Equal("JFK: New York John F. Kennedy, NY, US", store.FormatAirport(byCode.Code, byCode.Name));
            Assert.Equal("SYD", Assert.Single(store.FilterAirports("syd", 10)).Code);
        }

        [Fact]
        public void HotelCitySearchFindsCitiesByNameAndAirportCode()
        {
            var cityStore = new CityStore();

            var paris = cityStore.FilterCities("Par").Single(c => c.Name == "Paris");
            Assert.Equal("Paris, FR", cityStore.FormatCity(paris));
            Assert.Equal("PAR", paris.Code);
            var byAirport = new AirportStore().GetCitiesByAirportCode("SFO").Single();
            Assert.Equal("San Francisco, CA, US (SFO)", cityStore.FormatCity(byAirport));
        }

        [Fact]
        public void CurrencyListHoldsTheOfferedCurrenciesWithSymbols()
        {
            var store = new CurrencyStore();

            // Assert.Subset takes the superset first: the store may offer more codes, but these
            // six must be among them.
            Assert.Subset(store.GetCurrencyCodes().ToHashSet(), new[] { "USD", "EUR", "RUB", "UAH", "GBP", "INR" }.ToHashSet());
            Assert.Equal("€", store.GetSymbolByCode("EUR"));
        }

        [Fact]
        public void TextsFollowTheResourceCulture()
        {
            var resources = typeof(App).Assembly.GetType("JalvaVan.Resources.Language.AppResource");
            var culture = resources.GetProperty("Culture", BindingFlags.Static | BindingFlags.NonPublic);
            var text = resources.GetProperty("SearchText", BindingFlags.Static | BindingFlags.NonPublic);
            // The culture is a static shared by every test, so the one found here is put back in
            // finally.
            var previous = culture.GetValue(null);
            try
            {
                culture.SetValue(null, new CultureInfo("en"));
                Assert.Equal("SEARCH", text.GetValue(null));
                culture.SetValue(null, new CultureInfo("ru"));
                Assert.Equal("ПОИСК", text.GetValue(null));
            }
            finally
            {
                culture.SetValue(null, previous);
            }
        }
    }
}
