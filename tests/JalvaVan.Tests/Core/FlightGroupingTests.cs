/*
 * Checks how the grouping filters split flight results: by carrier, and by the time of day at
 * which a chosen leg departs or arrives. xUnit makes a new instance per test, so each test starts
 * from fresh results. The tests assert on the group names and on the prices inside each group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalvaVan.Models;
using JalvaVan.Models.Flight;
using JalvaVan.Models.Flight.FlightResultFilter.GroupResult;
using JalvaVan.Services.DataStore;
using Xunit;

namespace JalvaVan.Tests.Core
{
    public class FlightGroupingTests
    {
        /// <summary>
        /// This runs before the first instance and its field initializers, so the core's services
        /// and the test database exist before any result or AirlineStore is built.
        /// </summary>
        static FlightGroupingTests() => CoreTestApp.EnsureStarted();

        /// <summary>
        /// Each result has an outbound leg and a return leg. LH sits at 100 and 150 with BA's 120
        /// in between, so the carrier test can see that prices stay in order within one airline.
        /// </summary>
        private readonly List<FlightSearchResult> _results = new List<FlightSearchResult>
        {
            Result(100, "LH", "Lufthansa", ("06:10", "09:00"), ("21:00", "23:00")),
            Result(120, "BA", "British Airways", ("21:00", "06:30"), ("06:00", "08:00")),
            Result(150, "LH", "Lufthansa", ("21:30", "23:50"), ("22:00", "01:00")),
        };

        [Fact]
        public void ByCarrierKeepsPriceOrderWithinEachAirline()
        {
            var groups = new CarrierGroupFilter().GroupResults(_results);

            Assert.Equal(new[] { "Lufthansa", "British Airways" }, groups.Select(g => g.NameGroup));
            Assert.Equal(new[] { 100.0, 150.0 }, Prices(groups[0]));
        }

        [Fact]
        public void ByCarrierNamesStoredResultsAfterTheirAirline()
        {
            // These results carry only a carrier id taken from AirlineStore and no Airline object,
            // so the group names have to come from the store. AF appears at 90 and 99, with BA's
            // 95 between them.
            var airlines = new AirlineStore();
            var stored = new List<FlightSearchResult>
            {
                new FlightSearchResult { Price = 90, CarrierId = airlines.GetIdByCode("AF") },
                new FlightSearchResult { Price = 95, CarrierId = airlines.GetIdByCode("BA") },
                new FlightSearchResult { Price = 99, CarrierId = airlines.GetIdByCode("AF") },
            };

            var groups = new CarrierGroupFilter().GroupResults(stored);

            Assert.Equal(new[] { "Air France", "British Airways" }, groups.Select(g => g.NameGroup));
            Assert.Equal(new[] { 90.0, 99.0 }, Prices(groups[0]));
        }

        [Fact]
        public void ByTimeOfDayOfTheChosenLegInDayOrder()
        {
            // Index 1 selects the return departure: 06:00 for 120, 21:00 for 100 and 22:00 for
            // 150. That gives a morning group first, then one evening group holding 100 and 150.
            var byReturnDeparture = new DepartureGroupFilter(1).GroupResults(_results);
            // Index 0 selects the outbound arrival: 06:30 for 120, 09:00 for 100 and 23:50 for
            // 150. Each one lands in its own group, in day order.
            var byOutboundArrival = new ArrivalGroupFilter(0).GroupResults(_results);

            Assert.Equal(new[] { new[] { 120.0 }, new[] { 100.0, 150.0 } }, byReturnDeparture.Select(Prices));
            Assert.Equal(new[] { new[] { 120.0 }, new[] { 100.0 }, new[] { 150.0 } }, byOutboundArrival.Select(Prices));
        }

        private static double[] Prices(GroupFlightResults group) => group.Results.Select(r => r.Price).ToArray();

        /// <summary>
        /// Every leg gets the same day, so only the clock times differ. The order of the tuples is
        /// the leg order that a filter's index selects.
        /// </summary>
        private static FlightSearchResult Result(double price, string code, string name, params (string Departure, string Arrival)[] legs)
        {
            return new FlightSearchResult
            {
                Price = price,
                Carrier = new Airline { Code = code, AirlineName = name },
                Trips = legs.Select(l => new TripInfo { DepartureDateTime = "2030-05-01 " + l.Departure, ArrivalDateTime = "2030-05-01 " + l.Arrival }).ToList()
            };
        }
    }
}
