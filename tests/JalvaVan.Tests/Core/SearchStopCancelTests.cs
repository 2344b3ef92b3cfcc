using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using JalvaVan.Helpers;
using JalvaVan.Models;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Flight.SearchServiceObject;
using JalvaVan.Services;
using JalvaVan.Services.BaseSearchService;
using JalvaVan.Services.DataStore;
using JalvaVan.Services.DataStore.Base;
using JalvaVan.ViewModels;
using JalvaVan.ViewModels.Flight;
using Microsoft.Extensions.Logging.Abstractions;
using MvvmCrossLib.Payments.Kiwi.Model;
using Xunit;

namespace JalvaVan.Tests.Core
{
    /// <summary>
    /// The flight wait screen's Stop and Cancel while one provider has answered and another has
    /// not: Stop shows what came, Cancel drops it and closes the screen, the late answer is not
    /// stored, and the next search on the same manager runs to its results, as it does with every
    /// provider after a repeated query.
    /// </summary>
    public class SearchStopCancelTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for every test, so this runs before each test.
        /// </summary>
        public SearchStopCancelTests() => CoreTestApp.EnsureStarted();

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void StopKeepsAndCancelDropsWhatCameThenTheNextSearchRuns(bool stop)
        {
            // This provider's StartSearch waits until Answer is called, so its 150 result cannot
            // arrive before Stop or Cancel.
            var late = new Provider(150);
            var manager = new Manager(new Provider(100, answered: true), late);
            var navigation = new RecordingNavigation();
            var first = new Wait(manager, navigation);
            var query = Query();

            first.Prepare(query);
            // Polls the database until the 100 provider's one result is stored for this query, so
            // the button is pressed while exactly one provider has answered.
            WaitUntil(() => Stored(query) == 1);
            (stop ? first.StopCommand : first.CancelCommand).Execute(null);
            // The late answer is released only after the button, so the asserts below can show
            // that it is not stored under the first query.
            late.Answer();

            if (stop)
                Assert.Equal(new[] { 100.0 }, ShownResults(navigation, query).Select(r => r.Price));
            else
                Assert.Contains(first, navigation.Closed);
            first.ViewDisappeared();

            var again = Query();
            // A new wait view model runs on the same manager; the late provider has now been
            // released, so both providers answer at once and both prices are expected.
            new Wait(manager, navigation).Prepare(again);
            Assert.Equal(new[] { 100.0, 150.0 }, ShownResults(navigation, again).Select(r => r.Price));
            // After Stop the first query keeps its one 100 result; after Cancel nothing stays
            // stored; in both cases the late 150 answer adds nothing.
            Assert.Equal(stop ? 1 : 0, Stored(query));
            // The first query's results are shown exactly once after Stop and never after Cancel.
            Assert.Equal(stop ? 1 : 0, navigation.Shown.Count(s => (s.Parameter as SearchResultsWithQuery)?.Query == query));
        }

        [Fact]
        public void ARepeatedQueryLeavesAProviderWithoutBackgroundSearchOnForTheNextSearch()
        {
            var manager = new Manager(new Provider(100, answered: true), new Provider(150, answered: true));
            // Index 1 is the second provider, the one at 150.
            manager.Services[1].IsSupportBackgroundSearch = false;
            var finished = new ManualResetEventSlim();
            // The event lets the test wait for the repeated search to end before it starts the
            // next search.
            manager.OnSearchFinish += finished.Set;
            var repeated = Query();
            repeated.QueryType = SearchQueryType.REPEATED_QUERY;

            manager.StartSearch(repeated);
            Assert.True(finished.Wait(TimeSpan.FromSeconds(10)));
            // Although both providers answered at once, one result is stored for the repeated
            // query.
            Assert.Equal(1, Stored(repeated));

            var navigation = new RecordingNavigation();
            var again = Query();
            new Wait(manager, navigation).Prepare(again);
            Assert.Equal(new[] { 100.0, 150.0 }, ShownResults(navigation, again).Select(r => r.Price));
        }

        /// <summary>
        /// Each call makes a new query object, and ShownResults tells the two searches of a test
        /// apart by comparing these objects.
        /// </summary>
        private static FlightQuery Query() => new FlightQuery
        {
            FlightType = FlightQueryType.ONEWAY,
            AdultsCount = 1,
            FlightTrips = new List<FlightQueryTrip> { new FlightQueryTrip { OriginAirportCode = "LHR", DestinationAirportCode = "CDG", Date = DateTime.Today.AddDays(7) } }
        };

        /// <summary>
        /// Counts the rows in the flight result store for the query's Id, so it reads the database
        /// rather than the view model.
        /// </summary>
        private static int Stored(FlightQuery query) => new FlightResultStore().GetResultCountByQueryId(query.Id);

        private static List<FlightSearchResult> ShownResults(RecordingNavigation navigation, FlightQuery query)
        {
            // Waits, within WaitUntil's ten seconds, until navigation has been asked to show
            // results for this query object.
            WaitUntil(() => navigation.Shown.Any(s => (s.Parameter as SearchResultsWithQuery)?.Query == query));
            var shown = navigation.Shown.First(s => (s.Parameter as SearchResultsWithQuery)?.Query == query);
            // The results must be sent to the grouped-by-airline screen.
            Assert.Equal(typeof(ResultByGroupAirlineViewModel), shown.ViewModel);
            // Results is read through the non-generic IEnumerable and cast item by item to flight
            // results.
            return ((IEnumerable)((SearchResultsWithQuery)shown.Parameter).Results).Cast<FlightSearchResult>().ToList();
        }

        /// <summary>
        /// Polls every 10 ms and fails with "timed out" once ten seconds have passed, so a search
        /// that never finishes fails the test.
        /// </summary>
        private static void WaitUntil(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "timed out");
                Thread.Sleep(10);
            }
        }

        /// <summary>The flight wait screen's view model on a given manager.</summary>
        private sealed class Wait : FlightWaitViewModel
        {
            /// <summary>
            /// The body runs after the base constructor and sets the protected _managerService, so
            /// this view model searches on the given manager.
            /// </summary>
            public Wait(BaseManagerService manager, RecordingNavigation navigation) : base(NullLoggerFactory.Instance, navigation) => _managerService = manager;
        }

        /// <summary>The flight manager with the given providers in place of the real ones.</summary>
        private sealed class Manager : ManagerFlightService
        {
            public Manager(params Provider[] providers)
            {
                // Each provider is added as an enabled entry typed as Sabre, with the Sabre
                // currency list from the developer options.
                foreach (var provider in providers)
                    _services.Add(new SearchServiceItem { ServiceObject = provider, TypeService = TypeServise.Sabre, SupportCurrencies = DeveloperOptions.SABRE_SUPPORT_CURRENCIES, Enable = true });
            }

            public List<SearchServiceItem> Services => _services;

            protected override void SetupServices()
            {
            }
        }

        /// <summary>A provider answering one British Airways flight at its price once told to.</summary>
        private sealed class Provider : ISearchService
        {
            /// <summary>
            /// RunContinuationsAsynchronously means the thread that calls Answer, here the test
            /// thread, does not run the rest of StartSearch inline.
            /// </summary>
            private readonly TaskCompletionSource<bool> _answer = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            private readonly double _price;

            public Provider(double price, bool answered = false)
            {
                _price = price;
                // An answered provider completes its task at once, so its StartSearch returns
                // without waiting.
                if (answered)
                    Answer();
            }

            public CancellationTokenSource CancellationToken { get; set; }
            public bool IsGetUrlTicketBusy => false;

            public void Answer() => _answer.TrySetResult(true);

            public async Task<IEnumerable> StartSearch(SearchQuery query, CancellationTokenSource cancellationTokenSource)
            {
                // The token source is only stored: the wait on _answer does not watch it, so Stop
                // or Cancel does not end this provider's task.
                CancellationToken = cancellationTokenSource;
                await _answer.Task;
                // Every answer is the same nonstop BA 304 trip, so the providers differ only in
                // price.
                var trip = new TripInfo { TripNumber = 1, DepartureAirport = "LHR", ArrivalAirport = "CDG", DepartureDateTime = "2030-05-01 07:15", ArrivalDateTime = "2030-05-01 08:35", Duration = "80", Stops = "0", FlightNumber = "304", Carrier = new Airline { Code = "BA" } };
                return new List<FlightSearchResult> { new FlightSearchResult { Price = _price, ServiceName = TypeServise.Sabre, Carrier = new Airline { Code = "BA" }, Trips = new List<TripInfo> { trip } } };
            }

            public void ProcessingAfterSearch(IEnumerable results) { }
            public Task<string> GetUrlTicket(SearchResult result) => Task.FromResult("");
            public PaymentTicketData GetKiwiData(SearchResult result) => null;
        }
    }
}
