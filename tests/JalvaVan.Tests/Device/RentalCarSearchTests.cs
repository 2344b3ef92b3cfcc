using System;
using System.Collections.Generic;
using System.Linq;
using Android.StandIn;
using JalvaVan.Models.Car;
using JalvaVan.Services.CarSearchService;
using MvvmCrossLib.EventFirer;
using Xunit;

namespace JalvaVan.Tests.OnDevice
{
    /// <summary>
    /// The rental car search from the form (airport, noon pick-up and return time): the wait screen's
    /// count follows the stored cars, the results show them, a car-type button keeps that type, a
    /// car opens its offer.
    /// </summary>
    [Collection("Device")]
    public class RentalCarSearchTests
    {
        [Fact]
        public void FindsTheAirportsCarsShowsThemByTypeAndOpensTheOffer()
        {
            using var session = new DeviceSession();
            session.Start();
            var counts = new List<int>();
            // The handler and the test both use counts, so the list is locked on each add.
            EventHandler<EventArgs<object>> counted = (sender, e) => { lock (counts) counts.Add((int)e.Value); };
            SafePartnerEventFirer.Instance.Subscribe("saveResult", counted);
            string shown;
            try
            {
                shown = session.Run("tap tab_rental_car", "type carAutoCompleteControl LHR", "tap pickUpTime", "type hours 12", "tap Ok", "tap returnTime", "type hours 18", "tap Ok", "tap buttonSearch");
            }
            finally
            {
                SafePartnerEventFirer.Instance.UnSubscribe("saveResult", counted);
            }

            var manager = new ManagerRentalCarService();
            var query = (RentalCarQuery)manager.GetLastQuery();
            Assert.Equal("LHR", query.Location);
            Assert.Equal(TimeSpan.FromHours(12), query.PickUpDate.TimeOfDay);
            Assert.Equal(TimeSpan.FromHours(18), query.ReturnDate.TimeOfDay);
            var cars = manager.GetResultsByQueryId(query.Id).Cast<RentalCarResult>().ToList();
            Assert.NotEmpty(cars);
            // The last count the event reported must equal the number of cars stored for the
            // query.
            Assert.Equal(cars.Count, counts.Last());
            Assert.Contains("(ResultRentalCarViewController)", shown);
            Assert.Contains($"[resultTable] MvxRecyclerView ({cars.Count} rows)", shown);
            Assert.Contains($"1. {cars[0].CarModel} | {cars[0].CarClass} | {cars[0].AdultsNumber}", shown);
            Assert.Contains(cars[0].PriceFormat, shown);

            // The last car class in stored order is chosen, and its button is tapped by that class
            // name.
            var type = cars.GroupBy(c => c.CarClass).Last();
            var filtered = session.Run($"tap {type.Key}", "item resultTable 1", "tap OK");

            // After the filter, the table holds only that type's rows.
            Assert.Contains($"[resultTable] MvxRecyclerView ({type.Count()} rows)", filtered);
            Assert.Equal(type.First().RentalUrl, Device.OpenedUrls.Last());
            Assert.Empty(Device.Crashes);
        }
    }
}
