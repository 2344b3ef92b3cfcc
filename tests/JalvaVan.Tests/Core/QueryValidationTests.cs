/*
 * Each search case starts from a form that passes, applies one edit, runs the screen's search
 * command and hands the outcome to AssertSearch. That expects either exactly the alert text read
 * from the view model, or no alert and exactly one navigation to that screen's wait view model.
 * Alerts land in the static CoreTestApp.Alerts, which the constructor empties so a case sees only
 * its own. Two facts cover the round trip's legs and the car assistant's price check.
 */
using System;
using System.Linq;
using System.Windows.Input;
using JalvaVan.Models;
using JalvaVan.Models.Car;
using JalvaVan.Models.Flight.AirportModels;
using JalvaVan.Models.Hotels;
using JalvaVan.ViewModels;
using JalvaVan.ViewModels.Flight;
using JalvaVan.ViewModels.Hotels;
using JalvaVan.ViewModels.RentalCar;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace JalvaVan.Tests.Core
{
    /// <summary>
    /// The search button of each query screen: a wrong field gives its alert and no search; a
    /// valid form (no error expected) opens the waiting screen with the query.
    /// </summary>
    public class QueryValidationTests
    {
        private readonly RecordingNavigation _navigation = new RecordingNavigation();

        public QueryValidationTests()
        {
            CoreTestApp.EnsureStarted();
            CoreTestApp.Alerts.Clear();
        }

        /// <summary>
        /// The base form is LHR to JFK with the other fields at their defaults, which pass. "same
        /// airports" sets the destination to the origin. A return before departure is an error only
        /// on a round trip, and a senior alone passes where children alone get the passenger alert.
        /// </summary>
        public static TheoryData<string, Action<FlightQueryViewModel>, Func<FlightQueryViewModel, string>> Flights => new()
        {
            { "no origin", vm => vm.CodeOriginAirport = "", vm => vm.TextEnterOriginAirportError },
            { "no destination", vm => vm.CodeDestinationAirport = null, vm => vm.TextEnterDestinationAirportError },
            { "same airports", vm => vm.CodeDestinationAirport = "LHR", vm => vm.TextSameNameAirportError },
            { "departure passed", vm => vm.DepartureDate = DateTime.Now.AddDays(-2), vm => vm.TextDepartureDateEarlierError },
            { "return before departure", vm => vm.ReturnDate = vm.DepartureDate.AddDays(-2), vm => vm.TextReturnDateEarlierError },
            { "one way ignores the return", vm => { vm.IsCheckRoundTrip = false; vm.ReturnDate = vm.DepartureDate.AddDays(-2); }, vm => null },
            { "children alone", vm => { vm.AdultsCount = 0; vm.ChildrenCount = 2; }, vm => vm.TextSelectPassengerError },
            { "a senior alone", vm => { vm.AdultsCount = 0; vm.SeniorsCount = 1; }, vm => null },
        };

        [Theory]
        [MemberData(nameof(Flights))]
        public void FlightSearch(string _, Action<FlightQueryViewModel> edit, Func<FlightQueryViewModel, string> error)
        {
            var vm = new FlightQueryViewModel(NullLoggerFactory.Instance, _navigation) { CodeOriginAirport = "LHR", CodeDestinationAirport = "JFK" };
            AssertSearch(vm, edit, error, vm.SearchCommand, typeof(FlightWaitViewModel));
        }

        [Fact]
        public void RoundTripQueryHasTheReturnLegSwapped()
        {
            var vm = new FlightQueryViewModel(NullLoggerFactory.Instance, _navigation) { CodeOriginAirport = "LHR", CodeDestinationAirport = "JFK" };
            vm.SearchCommand.Execute(null);

            // The default form is a round trip, so the query holds two legs, the second with the
            // airports swapped.
            var query = Assert.IsType<FlightQuery>(_navigation.Shown.Single().Parameter);
            Assert.Equal(FlightQueryType.ROUNDTRIP, query.FlightType);
            Assert.Equal(new[] { "LHR-JFK", "JFK-LHR" }, query.FlightTrips.Select(t => t.OriginAirportCode + "-" + t.DestinationAirportCode));
        }

        /// <summary>
        /// With the form's default adults, two rooms already gives the room count alert, while zero
        /// rooms gives its own.
        /// </summary>
        public static TheoryData<string, Action<HotelsQueryViewModel>, Func<HotelsQueryViewModel, string>> Hotels => new()
        {
            { "valid", vm => { }, vm => null },
            { "no city", vm => vm.City = null, vm => vm.TextEnterCityError },
            { "check-out before check-in", vm => vm.DateCheckOut = vm.DateCheckIn.AddDays(-2), vm => vm.TextReturnDateEarlierError },
            { "no room", vm => vm.RoomsCount = 0, vm => vm.TextSelectRoomError },
            { "more rooms than adults", vm => vm.RoomsCount = 2, vm => vm.TextSelectRoomCountError },
        };

        [Theory]
        [MemberData(nameof(Hotels))]
        public void HotelSearch(string _, Action<HotelsQueryViewModel> edit, Func<HotelsQueryViewModel, string> error)
        {
            var vm = new HotelsQueryViewModel(NullLoggerFactory.Instance, _navigation) { City = new City { Id = 7 }, CityLocation = "Paris" };
            AssertSearch(vm, edit, error, vm.SearchCommand, typeof(HotelsWaitViewModel));
        }

        public static TheoryData<string, Action<RentalCarQueryViewModel>, Func<RentalCarQueryViewModel, string>> Cars => new()
        {
            { "valid", vm => { }, vm => null },
            { "no place", vm => vm.LocationAirport = "", vm => vm.TextEnterCityError },
            { "pick-up passed", vm => vm.PickUpDate = DateTime.Now.AddDays(-2), vm => vm.TextDepartureDateEarlierError },
            { "return before pick-up", vm => vm.ReturnDate = vm.PickUpDate.AddDays(-2), vm => vm.TextReturnDateEarlierError },
        };

        [Theory]
        [MemberData(nameof(Cars))]
        public void CarSearch(string _, Action<RentalCarQueryViewModel> edit, Func<RentalCarQueryViewModel, string> error)
        {
            var vm = new RentalCarQueryViewModel(NullLoggerFactory.Instance, _navigation) { LocationAirport = "Paris" };
            AssertSearch(vm, edit, error, vm.SearchCommand, typeof(RentalCarWaitViewModel));
        }

        [Fact]
        public void CarAssistantTakesAPriceThatIsNoNumberForAWrongPrice()
        {
            Helpers.Settings.IsShowAgreementRepeatedSearch = true;
            // A LimitPrice that does not parse as a number gets the alert for a price that is too
            // low.
            var vm = new RentalCarAsistantQueryViewModel(NullLoggerFactory.Instance, _navigation) { LocationAirport = "Paris", LimitPrice = "abc" };
            vm.StartCommand.Execute(null);

            Assert.Equal(vm.TextPriceMustBeGreater, CoreTestApp.Alerts.Single().Message);
        }

        /// <summary>
        /// search is passed in because each view model type has its own command property; it is
        /// read when the test calls AssertSearch, before the edit runs.
        /// </summary>
        private void AssertSearch<T>(T vm, Action<T> edit, Func<T, string> error, ICommand search, Type waitScreen)
        {
            edit(vm);
            search.Execute(null);

            // The expected text is read after the edit, from the same view model that raised the
            // alert.
            var expected = error(vm);
            // SingleOrDefault fails on two alerts, so a case must give at most one; null here
            // means none was shown.
            Assert.Equal(expected, CoreTestApp.Alerts.SingleOrDefault()?.Message);
            // A passing form opens exactly one screen, the wait screen; a failing one opens none.
            if (expected == null)
                Assert.Equal(waitScreen, _navigation.Shown.Single().ViewModel);
            else
                Assert.Empty(_navigation.Shown);
        }
    }
}
