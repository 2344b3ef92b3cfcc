/*
 * Runs the flight provider behind IAviaSalesService on a device session against the server's
 * timetable and checks what it returns and stores. The first test goes through the manager and
 * blocks on its finish callback. It then expects one result per pairing of outbound and inbound
 * options, the cheapest priced from the fares and the currency rate, its trips carrying the legs'
 * flight numbers, and a booking url built from the carrier and those numbers. The other tests call
 * the resolved service directly for a route with no flights, an unknown search and a first-class
 * booking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using JalvaVan.Helpers;
using JalvaVan.Models;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Services;
using JalvaVan.Services.DataStore;
using MvvmCross;
using Newtonsoft.Json;
using Servers.Data;
using Xunit;

namespace JalvaVan.Tests.OnDevice
{
    /// <summary>
    /// The ticket SDK's provider (001's AviaSalesService through 005's binding and the SDK's
    /// Java side) finds flights on the SDK's server and gets a proposal's booking url.
    /// </summary>
    [Collection("Device")]
    public class TicketSdkProviderTests
    {
        /// <summary>
        /// One bound for the search's finish and for every task passed to Answer, so a stalled
        /// device fails with a message instead of hanging.
        /// </summary>
        private static readonly TimeSpan Patience = TimeSpan.FromSeconds(20);

        [Fact]
        public void FindsTheTimetablesFlightsStoresThemAndGivesTheBookingUrl()
        {
            using var session = new DeviceSession();
            session.Start();
            // Prices come back in the currency set here, which is why the fare check below
            // multiplies by the EUR rate.
            Settings.CurrentCurrency = "EUR";
            var query = Query(("LHR", "CDG", 14), ("CDG", "LHR", 21));
            var manager = new ManagerFlightService();
            // The finish callback sets the event, so Wait below blocks until the search reports it
            // is done or Patience runs out.
            using var finished = new ManualResetEventSlim();
            manager.OnSearchFinish = finished.Set;

            manager.StartSearch(query);

            Assert.True(finished.Wait(Patience), "the search did not finish");
            var results = manager.GetResultsByQueryId(query.Id).Cast<FlightSearchResult>()
                .Where(r => r.ServiceName == TypeServise.Aviasales).ToList();
            var outbound = Timetable.Find("LHR", "CDG", query.FlightTrips[0].Date, false);
            var inbound = Timetable.Find("CDG", "LHR", query.FlightTrips[1].Date, false);
            // One result per combination of options, e.g. 3 outbound and 2 inbound timetable
            // entries must give 6 results.
            Assert.Equal(outbound.Count * inbound.Count, results.Count);
            // The test relies on results arriving cheapest first and on the timetable's first
            // entries being the cheapest.
            var cheapest = results.First();
            // The dollar total is rounded, converted, then rounded again: fares 120.4 and 80.3
            // give 201, and at a rate of 0.9 the expected price is 181 (180.9 rounded), compared
            // at precision 0.
            var dollars = Math.Round(outbound[0].Fare + inbound[0].Fare);
            Assert.Equal(Math.Round((double)dollars * (double)Rates.PerDollar["EUR"]), cheapest.Price, 0);
            var legs = outbound[0].Legs.Concat(inbound[0].Legs).ToList();
            // Flight numbers come from the stored result's full info, so the legs must have been
            // stored in order, outbound first and then inbound.
            Assert.Equal(legs.Select(l => l.Flight.Number), new FlightResultStore().GetResultWithFullInfo(cheapest).Trips.Select(t => t.FlightNumber));

            var url = Answer(manager.GetUrl(cheapest));

            // The url must begin with the booking path for the first outbound option's carrier.
            Assert.StartsWith($"https://www.travel-api.example/book/{outbound[0].Carrier}?flights=", url);
            // Each leg's flight number must appear followed by a dot.
            Assert.All(legs, l => Assert.Contains(l.Flight.FlightNumber + ".", url));
        }

        [Fact]
        public void EndsWithoutResultsOnARouteNotFlownAndGivesNoUrlForAnUnknownSearch()
        {
            using var session = new DeviceSession();
            session.Start();
            var service = Mvx.IoCProvider.Resolve<IAviaSalesService>();
            var query = Query(("LHR", "SYD", 14));
            // Saving gives the query its Id, which the unknown result below carries as its
            // QueryId.
            new FlightQueryStore().SaveQuery(query);

            var results = Answer(service.StartSearch(query, new CancellationTokenSource()));

            // On a route with no flights, the provider answers null rather than an empty list.
            Assert.Null(results);
            // The native data names a search id the provider never made.
            var unknown = new FlightSearchResult
            {
                QueryId = query.Id,
                NativeData = JsonConvert.SerializeObject(new { OrderUrl = "1", SearchId = "unknown", GateKey = "BA" }),
            };
            // For such a result, the url task completes with an empty string rather than faulting.
            Assert.Equal("", Answer(service.GetUrlTicket(unknown)));
        }

        [Fact]
        public void SearchesAndBooksAFirstClassTicketInFirstClass()
        {
            using var session = new DeviceSession();
            session.Start();
            var service = Mvx.IoCProvider.Resolve<IAviaSalesService>();
            var query = Query(("LHR", "CDG", 14));
            // First class is set before the query is saved, so the stored query and the search
            // both carry it.
            query.CabinClass = FlightClassType.FIRST;
            var store = new FlightQueryStore();
            store.SaveQuery(query);
            try
            {
                var result = Answer(service.StartSearch(query, new CancellationTokenSource())).Cast<FlightSearchResult>().First();
                // The query id is set on the result by hand before its url is requested.
                result.QueryId = query.Id;

                // A first-class booking url must end with the class parameter F.
                Assert.EndsWith("&class=F", Answer(service.GetUrlTicket(result)));
            }
            finally
            {
                // The flight form opens with the last query; later tests search economy.
                store.DeleteQueryById(query.Id);
            }
        }

        /// <summary>
        /// One trip makes a one-way query and two make a round trip; each trip date is today plus
        /// its days, and there is one adult.
        /// </summary>
        private static FlightQuery Query(params (string From, string To, int InDays)[] trips) => new FlightQuery
        {
            FlightType = trips.Length > 1 ? FlightQueryType.ROUNDTRIP : FlightQueryType.ONEWAY,
            AdultsCount = 1,
            FlightTrips = trips.Select(t => new FlightQueryTrip { OriginAirportCode = t.From, DestinationAirportCode = t.To, Date = DateTime.Today.AddDays(t.InDays) }).ToList(),
        };

        private static T Answer<T>(Task<T> task)
        {
            // Wait returns false on timeout, giving a message that names the bound; a faulted task
            // throws from Wait instead.
            Assert.True(task.Wait(Patience), "no answer in " + Patience);
            return task.Result;
        }
    }
}
