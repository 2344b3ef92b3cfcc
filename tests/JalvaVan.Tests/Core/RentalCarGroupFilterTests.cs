using System.Collections.Generic;
using System.Linq;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Car;
using JalvaVan.ViewModels.RentalCar;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace JalvaVan.Tests.Core
{
    /// <summary>
    /// The car-type buttons of the rental car results: "ALL", then one per type in the order the
    /// list first shows it; each keeps its type's cars, "ALL" brings every car back.
    /// </summary>
    public class RentalCarGroupFilterTests
    {
        static RentalCarGroupFilterTests() => CoreTestApp.EnsureStarted();

        [Fact]
        public void EachTypesButtonKeepsItsCarsAndAllShowsThemAgain()
        {
            var cars = new List<RentalCarResult>
            {
                new RentalCarResult { CarClass = "Compact", Price = 30 },
                new RentalCarResult { CarClass = "Economy (Manual)", Price = 35 },
                new RentalCarResult { CarClass = "Compact", Price = 40 },
            };
            var vm = new ResultRentalCarViewModel(NullLoggerFactory.Instance, new RecordingNavigation());
            vm.Prepare(new SearchResultsWithQuery { Query = new RentalCarQuery { Location = "LHR" }, Results = cars });

            Assert.Equal(new[] { "ALL", "Compact", "Economy (Manual)" }, vm.GroupFilters.Select(f => f.Name));
            Assert.Equal(new[] { 0, 1, 2 }, vm.GroupFilters.Select(f => f.Tag));

            vm.GroupFilterCommand.Execute(1);
            Assert.Equal(new[] { 30.0, 40.0 }, vm.CarsResults.Select(c => c.Price));
            vm.GroupFilterCommand.Execute(2);
            Assert.Equal(new[] { 35.0 }, vm.CarsResults.Select(c => c.Price));
            vm.GroupFilterCommand.Execute(0);
            Assert.Equal(new[] { 30.0, 35.0, 40.0 }, vm.CarsResults.Select(c => c.Price));
        }
    }
}
