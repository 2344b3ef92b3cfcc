using System;
using System.Collections.Generic;
using System.Linq;
using JalvaVan.Resources.Language;

namespace JalvaVan.Models.Flight.FlightResultFilter.GroupResult
{
    /// <summary>
    /// Groups by the part of the day in which the leg Trips[tripIndex] departs, in day order:
    /// night before 5, then parts of two or three hours up to the evening from 20.
    /// </summary>
    public class DepartureGroupFilter : IGroupFilter
    {
        private static readonly int[] StartHours = { 0, 5, 8, 10, 12, 14, 16, 18, 20 };

        private readonly int _tripIndex;

        public DepartureGroupFilter(int tripIndex)
        {
            _tripIndex = tripIndex;
        }

        protected virtual string GetTime(TripInfo trip)
        {
            return trip.DepartureDateTime;
        }

        public List<GroupFlightResults> GroupResults(List<FlightSearchResult> results)
        {
            var names = new[]
            {
                AppResource.ResultByGroupAirlineNightText, AppResource.ResultByGroupAirlineEarlyMorningText,
                AppResource.ResultByGroupAirlineMorningText, AppResource.ResultByGroupAirlineLateMorningText,
                AppResource.ResultByGroupAirlineEarlyAfternoonText, AppResource.ResultByGroupAirlineAfternoonText,
                AppResource.ResultByGroupAirlineLateAfternoonText, AppResource.ResultByGroupAirlineEarlyEveningText,
                AppResource.ResultByGroupAirlineEveningText
            };
            return results.Where(r => r.Trips.Count > _tripIndex)
                .GroupBy(r => Array.FindLastIndex(StartHours, h => h <= DateTime.Parse(GetTime(r.Trips[_tripIndex])).Hour))
                .OrderBy(g => g.Key)
                .Select(g => new GroupFlightResults { NameGroup = names[g.Key], Results = g.ToList() })
                .ToList();
        }
    }
}
