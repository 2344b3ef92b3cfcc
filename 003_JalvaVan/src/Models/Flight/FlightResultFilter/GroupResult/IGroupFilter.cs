/*
 * Groups a flat list of flight results into grouped result collections.
 */
using System.Collections.Generic;

namespace JalvaVan.Models.Flight.FlightResultFilter.GroupResult
{
    public interface IGroupFilter
    {
        List<GroupFlightResults> GroupResults(List<FlightSearchResult> results);
    }
}
