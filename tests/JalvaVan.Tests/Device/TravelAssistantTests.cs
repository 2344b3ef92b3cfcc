using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.StandIn;
using JalvaVan.Models;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Car;
using JalvaVan.Models.Flight.RepeatedSearch;
using JalvaVan.Models.RentalCar;
using JalvaVan.Models.RentalCar.TravellAssistant;
using JalvaVan.Models.RepeatedTask;
using JalvaVan.PushNotifications;
using JalvaVan.Services.DataStore;
using JalvaVan.Services.RepeatedService;
using MvvmCross;
using MvvmCrossLib.DataBase;
using Newtonsoft.Json;
using Servers;
using Xunit;

namespace JalvaVan.Tests.OnDevice
{
    /// <summary>
    /// The travel assistant. A task made on the assistant's form is registered with the tasks
    /// backend, its start in a fixed format; when its start comes, the app's repeating alarm wakes the background service, whose search
    /// keeps the best price within the task's limit and posts the "found price" notification, which opens the
    /// results. The device's `wait` moves the device's clock, which the alarm follows; the app compares a
    /// task's start with the wall clock, so the tests set the stored start to now, as time passing would.
    /// </summary>
    [Collection("Device")]
    public class TravelAssistantTests
    {
        private static readonly RepeatedTaskStore Store = new RepeatedTaskStore();

        [Fact]
        public void AFlightTaskFoundInTheBackgroundOpensItsResultsFromTheNotification()
        {
            using var phone = new DeviceSession();
            phone.Start();
            Assert.Contains("Search on my behalf", phone.Run("type airportFrom LHR", "type airportTo CDG", "tap noticePriceButton", "tap button_choose"));
            Assert.Contains("Invalid price format.", phone.Run("tap Accept"));
            Assert.Contains("Request accepted", phone.Run("tap OK", "type edit_price 500", "tap button_choose"));
            Assert.Contains("(FlightQueryViewController)", phone.Run("tap OK"));
            var task = Store.GetAllTasks().Last();
            try
            {
                Assert.Equal("enable", Backend(task).State);
                Assert.Equal(task.StartDateTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), Backend(task).StartDateTime);
                RunInTheBackground(phone, task);

                var posted = phone.Run("notifications");
                Assert.Contains("View the best price", posted);
                var results = phone.Run("open-notification " + Index(posted, "View the best price"));
                Assert.Contains("(ResultByGroupAirlineViewController)", results);
                Assert.Matches("\\[textTitle_id\\] TextView \"LHR <?-> CDG\"", results);
                Assert.Contains("1. Air France", results);
                Assert.Contains(new FlightResultStore().GetResultsByQueryId(task.QueryId).Cast<FlightSearchResult>(), r => r.ServiceName == TypeServise.Amadeus);
                // The group's first offer, Amadeus's, has no booking link of its own: Buy searches for the carrier.
                phone.Run("item resultGroupByAirline_list 2 Buy tickets", "tap OK");
                Assert.StartsWith("http://www.google.com/search?q=", Device.OpenedUrls.Last());
                var found = Store.GetTaskById(task.Id);
                Assert.True(found.IsFoundResult);
                Assert.InRange(JsonConvert.DeserializeObject<FlightSearchResult>(found.BestResult).Price, 1, 500);
                Assert.Empty(Device.Crashes);
            }
            finally
            {
                Store.DeleteTaskById(task.Id);
            }
        }

        [Fact]
        public void TheListShowsBothKindsSwitchesATaskOffAndOnOpensTheirResultsAndDeletesOneAfterAsking()
        {
            using var phone = new DeviceSession();
            phone.Start();
            var task = Create(500, false);
            var car = CreateCar(300);
            try
            {
                RunInTheBackground(phone, task, car);
                Assert.Equal(2, phone.Run("notifications").Split('\n').Count(l => l.Contains("View the best price")));
                var tasks = Store.GetAllTasks();
                int row = tasks.FindIndex(t => t.Id == task.Id) + 1, carRow = tasks.FindIndex(t => t.Id == car.Id) + 1;
                var list = phone.Run("tap navigation", "tap menu_assistant");
                Assert.Contains($"{row}. LHR - CDG | [x] | Departure flight |", list);
                Assert.Contains($"{carRow}. LAX | [x] | Pick-up: |", list);

                Assert.Contains($"{row}. LHR - CDG | [ ] |", phone.Run($"item resultRecycler {row} switch_task_off"));
                Assert.False(Store.GetTaskById(task.Id).Enable);
                Assert.Equal("disable", Backend(task).State);
                Assert.Single(phone.Run("notifications").Split('\n'), l => l.Contains("View the best price"));
                phone.Run($"item resultRecycler {row} switch_task_off");
                Assert.True(Store.GetTaskById(task.Id).Enable);
                Assert.Equal("enable", Backend(task).State);

                Assert.Matches("\\[textTitle_id\\] TextView \"LHR -> CDG\"", phone.Run($"item resultRecycler {row} Last results"));
                Assert.Contains("(ResultRentalCarViewController)", phone.Run("back", $"item resultRecycler {carRow} Last results"));
                Assert.Contains("Do you really want to delete it?", phone.Run("back", $"item resultRecycler {carRow} deleteButton"));
                phone.Run("tap Cancel");
                Assert.NotNull(Store.GetTaskById(car.Id));
                phone.Run($"item resultRecycler {carRow} deleteButton");
                Assert.DoesNotContain("LAX |", phone.Run("tap OK"));
                Assert.Null(Store.GetTaskById(car.Id));
                Assert.DoesNotContain(TasksBackend.SearchTasks.Values, t => t.TaskId == car.Id);
                Assert.Empty(Device.Crashes);
            }
            finally
            {
                Store.DeleteTaskById(task.Id);
                Store.DeleteTaskById(car.Id);
            }
        }

        [Fact]
        public void WithNoPriceWithinTheLimitTheReminderIsPostedUnderItsTaskAndItsCancelDeletesThatTask()
        {
            using var phone = new DeviceSession();
            phone.Start();
            // Queries are numbered ahead of tasks, so the other task's query has the next task's id: a Cancel
            // that took the reminder's task id for a query id would pick the other task.
            int nextTask = SQLiteDbConnection.Connection.ExecuteScalar<int>("SELECT ifnull(max(seq), 0) + 1 FROM sqlite_sequence WHERE name = ?", "RepeatedTask");
            var pad = new FlightQuery { FlightTrips = new List<FlightQueryTrip> { new FlightQueryTrip { OriginAirportCode = "LHR", DestinationAirportCode = "CDG", Date = DateTime.Today } } };
            do
            {
                pad.Id = 0;
                new FlightQueryStore().SaveQuery(pad);
            }
            while (pad.Id < nextTask);
            var other = Create(500, false);
            var task = Create(1, true);
            try
            {
                RunInTheBackground(phone, task);
                var posted = phone.Run("notifications");
                Assert.DoesNotContain("View the best price", posted);
                Assert.Matches("Resume the search: Go back to Travel assistant and create a request to resume the flight search \\(id \\d+\\) \\[Cancel\\] \\[OK\\]", posted);

                Assert.Contains("(HistoryRepeatedSearchViewController)", phone.Run($"open-notification {Index(posted, "Resume the search")} Cancel"));
                Assert.Null(Store.GetTaskById(task.Id));
                Assert.NotNull(Store.GetTaskById(other.Id));
                Assert.DoesNotContain("Resume the search", phone.Run("notifications"));

                // Notifications of different tasks and queries with the same number stay apart, and apart from the
                // background service's own (1), which goes once a search notification is posted.
                foreach (var requestID in new[] { "flight1searchFoundPrice", "rentalCar1searchFoundPrice", "flight1searchProgress" })
                    Device.RunOnUiThread(() => Mvx.IoCProvider.Resolve<IPushNotification>().Create(new PushNotificationItem { Title = requestID, Message = "", RequestID = requestID }));
                var apart = phone.Run("notifications");
                Assert.Contains("flight1searchFoundPrice:", apart);
                Assert.Contains("rentalCar1searchFoundPrice:", apart);
                Assert.Contains("flight1searchProgress:", apart);
                Assert.Empty(Device.Crashes);
            }
            finally
            {
                Store.DeleteTaskById(task.Id);
                Store.DeleteTaskById(other.Id);
            }
        }

        /// <summary>A one-way LHR - CDG task a week ahead made by the app's manager, as the form makes it.</summary>
        private static RepeatedTask Create(double limitPrice, bool remind)
        {
            var query = new FlightRepeatedQuery(new FlightQuery
            {
                FlightTrips = new List<FlightQueryTrip> { new FlightQueryTrip { OriginAirportCode = "LHR", DestinationAirportCode = "CDG", Date = DateTime.Today.AddDays(7), Name = "RepeatedViewDepartureFlight" } }
            })
            {
                // A reminder twice a day, the last a day ago: one is due.
                Settings = new FlightRepeatedQuerySettings { LimitPrice = limitPrice, CurrencyCode = "USD", IsRemindTwice = remind, StartRemindTwice = DateTime.Now.AddDays(-1) }
            };
            Assert.True(Device.RunOnUiThread(() => new FlightManagerRepeatedSearch().CreateTaskFromQuery(query)));
            return Store.GetAllTasks().Single(t => t.QueryId == query.Id && t.SearchPluginType == 1);
        }

        /// <summary>A car task at LAX a week ahead, for a day, made by the app's manager.</summary>
        private static RepeatedTask CreateCar(double limitPrice)
        {
            var query = new TravelAssistantRentalCarQuery(new RentalCarQuery { Location = "LAX", PickUpDate = DateTime.Today.AddDays(7).AddHours(14), ReturnDate = DateTime.Today.AddDays(8).AddHours(14) })
            {
                Settings = new TravelAssistantRentalCarQuerySettings { LimitPrice = limitPrice, CurrencyCode = "USD" }
            };
            Assert.True(Device.RunOnUiThread(() => new RentalCarManagerRepeatedSearch().CreateTaskFromQuery(query)));
            return Store.GetAllTasks().Single(t => t.QueryId == query.Id && t.SearchPluginType == 3);
        }

        /// <summary>The tasks' start comes (on the wall clock), then the device's clock reaches the alarm.</summary>
        private static void RunInTheBackground(DeviceSession phone, params RepeatedTask[] tasks)
        {
            foreach (var task in tasks)
            {
                task.StartDateTime = DateTime.Now.AddMinutes(-1);
                Store.UpdateStartDateTimeTask(task);
            }
            phone.Run("wait " + Device.Alarms.Single().IntervalMillis / 1000);
        }

        private static TasksBackend.SearchTask Backend(RepeatedTask task) =>
            TasksBackend.SearchTasks.Values.Single(t => t.TaskId == task.Id);

        /// <summary>The number of the listed notification with that title.</summary>
        private static int Index(string listing, string title) =>
            int.Parse(listing.Split('\n').Single(l => l.Contains(". " + title + ":")).Split('.')[0].Trim());
    }
}
