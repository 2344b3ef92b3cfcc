/*
 * Schedules a repeated flight search with a period chosen from the current time and checks the
 * stored task's start: between 07:00 and 22:00, and at least two periods away. The period setting
 * is global, so it is restored in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalvaVan.Helpers;
using JalvaVan.Models;
using JalvaVan.Models.Flight.RepeatedSearch;
using JalvaVan.Services.DataStore;
using JalvaVan.Services.RepeatedService;
using Xunit;

namespace JalvaVan.Tests.Core
{
    public class RepeatedSearchScheduleTests
    {
        [Fact]
        public void NextStartSkipsTheQuietHoursByWholePeriods()
        {
            CoreTestApp.EnsureStarted();
            var before = DateTime.Now;
            // The first period ends at the next 23:00 or 06:00, whichever comes first, but is at
            // least 60 s: at 21:30 that is 5400 s.
            var period = Math.Max(60, (int)Math.Ceiling(Math.Min(Until(before, 23), Until(before, 6))));
            var saved = Settings.PeriodSecondRepeatedSearch;
            Settings.PeriodSecondRepeatedSearch = period.ToString();
            var query = new FlightRepeatedQuery(new FlightQuery
            {
                FlightTrips = new List<FlightQueryTrip> { new FlightQueryTrip { OriginAirportCode = "LHR", DestinationAirportCode = "JFK", Date = before.AddDays(30) } }
            }) { Settings = new FlightRepeatedQuerySettings() };
            try
            {
                Assert.True(new FlightManagerRepeatedSearch().CreateTaskFromQuery(query));
            }
            finally
            {
                Settings.PeriodSecondRepeatedSearch = saved;
            }

            var start = new RepeatedTaskStore().GetAllTasks().Single(t => t.QueryId == query.Id).StartDateTime;
            Assert.InRange(start.TimeOfDay, TimeSpan.FromHours(7), TimeSpan.FromHours(22));
            Assert.True(start >= before.AddSeconds(2 * period), $"{start} comes before a second period of {period} s from {before}");
        }

        /// <summary>
        /// Seconds to the next such hour strictly after now; at 23:30, Until(23) gives 84600.
        /// </summary>
        private static double Until(DateTime now, int hour)
        {
            var next = now.Date.AddHours(hour);
            return ((next > now ? next : next.AddDays(1)) - now).TotalSeconds;
        }
    }
}
