/*
 * Saves three car searches with 2, 1 and 0 cars into the shared database. It checks each search's
 * stored count and the query form's Last and Previous flags as results are cleared one search at a
 * time. The constructor empties both tables so earlier tests' rows do not count.
 */
using System;
using JalvaVan.Models.Car;
using JalvaVan.Services.CarSearchService;
using JalvaVan.Services.DataStore.Cars;
using JalvaVan.Tests.Core;
using JalvaVan.ViewModels.RentalCar;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace JalvaVan.Tests.Data
{
    /// <summary>
    /// A stored car search counts its own stored cars; the form offers Last and Previous results
    /// only for searches that have cars.
    /// </summary>
    public class RentalCarStoreTests
    {
        private readonly RentalCarQueryStore _queries = new RentalCarQueryStore();
        private readonly RentalCarResultStore _results = new RentalCarResultStore();

        public RentalCarStoreTests()
        {
            CoreTestApp.EnsureStarted();
            _queries.ClearTable();
            _results.ClearTable();
        }

        [Fact]
        public void EachSearchCountsItsOwnCarsAndTheFormOffersOnlySearchesWithCars()
        {
            var lax = Search("LAX", 2);
            var jfk = Search("JFK", 1);
            var syd = Search("SYD", 0);

            Assert.Equal(2, _queries.GetResultCountByQueryId(lax.Id));
            Assert.Equal(1, _queries.GetResultCountByQueryId(jfk.Id));
            Assert.Equal(0, _queries.GetResultCountByQueryId(syd.Id));
            // Two searches have cars, so both buttons show. After clearing LAX only JFK has cars,
            // giving Last only; after clearing JFK, SYD with none gives neither.
            Assert.Equal((true, true), Form());

            _results.ClearResults(lax.Id);
            Assert.Equal((true, false), Form());
            _results.ClearResults(jfk.Id);
            Assert.Equal((false, false), Form());
        }

        private RentalCarQuery Search(string airport, int cars)
        {
            var query = new RentalCarQuery { Location = airport, PickUpDate = DateTime.Today.AddDays(7), ReturnDate = DateTime.Today.AddDays(9) };
            // The results are stored under query.Id, read after SaveQuery.
            _queries.SaveQuery(query);
            var results = new RentalCarResult[cars];
            for (int i = 0; i < cars; i++)
                results[i] = new RentalCarResult { CarClass = "Compact", Price = 30 + i };
            _results.AddResults(results, query.Id);
            return query;
        }

        /// <summary>Whether the form shows its Last results and Previous results buttons.</summary>
        private static (bool Last, bool Previous) Form()
        {
            var vm = new RentalCarQueryViewModel(NullLoggerFactory.Instance, new RecordingNavigation());
            // A new form each time, so the flags reflect the stores as they are now.
            vm.OnShowView();
            return (vm.IsExistLastResult, vm.IsExistPreviousResult);
        }
    }
}
