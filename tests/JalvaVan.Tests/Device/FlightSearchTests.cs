using System.Linq;
using Android.StandIn;
using JalvaVan.Models;
using JalvaVan.Services.DataStore;
using MvvmCrossLib.DataBase;
using Xunit;

namespace JalvaVan.Tests.OnDevice
{
    /// <summary>
    /// A flight search from the app's form against the remote APIs' stand-in. The results
    /// the providers answer are stored and shown grouped by carrier (or by time), and a group's Buy
    /// opens its booking link; a route the timetable doesn't fly ends in the "no results" alert on
    /// the wait screen, and the form again.
    /// </summary>
    [Collection("Device")]
    public class FlightSearchTests
    {
        [Fact]
        public void ResultsAreStoredAndShownByCarrierAndBuyOpensTheBookingLink()
        {
            using var phone = new DeviceSession();
            phone.Start();
            int stored = LastStored();
            foreach (var form in new[] { phone.Run("screen"), phone.Run("tap roundTripCheck"), phone.Run("tap roundTripCheck") })
                Assert.Equal(form.Contains("Round trip\" [x]"), form.Contains("[returnDate]"));

            var results = phone.Run("type airportFrom LHR", "type airportTo CDG", "tap searchButton");
            Assert.Matches("\\[textTitle_id\\] TextView \"LHR <?-> CDG\"", results);
            Assert.Contains("1. Air France", results);
            Assert.Contains("3. British Airways", results);
            Assert.Equal(new[] { "AF", "BA" }, CarriersStoredAfter(stored));
            Assert.Contains("1. Early morning", phone.Run("tap LHR Departure time"));

            phone.Run("item resultGroupByAirline_list 2 Buy tickets", "tap OK");
            Assert.Matches("^(https://www\\.travel-api\\.example/book/BA\\?flights=BA304\\.|https://www\\.kiwi\\.com/deep\\?.*flightsId=BA304-|http://www\\.google\\.com/search\\?q=British Airways Plc$)", Assert.Single(Device.OpenedUrls));
            Assert.Empty(Device.Crashes);
        }

        [Fact]
        public void ARouteNotFlownEndsInTheNoResultsAlertThenTheForm()
        {
            using var phone = new DeviceSession();
            phone.Start();
            int stored = LastStored();

            var wait = phone.Run("type airportFrom LHR", "type airportTo SYD", "tap searchButton");
            Assert.Contains("(WaitViewController)", wait);
            Assert.Contains("No search results found", wait);
            Assert.DoesNotContain("still busy", wait);

            var form = phone.Run("tap OK");
            Assert.Contains("(FlightQueryViewController)", form);
            Assert.DoesNotContain("WaitViewController", form);
            Assert.Empty(CarriersStoredAfter(stored));
        }

        private static int LastStored() =>
            SQLiteDbConnection.Connection.ExecuteScalar<int>("SELECT ifnull(max(id), 0) FROM flightSearchResult");

        private static string[] CarriersStoredAfter(int id) =>
            SQLiteDbConnection.Connection.Query<FlightSearchResult>("SELECT * FROM flightSearchResult WHERE id > ?", id)
                .Select(r => new AirlineStore().GetAirlineById(r.CarrierId).Code).Distinct().OrderBy(c => c).ToArray();
    }
}
