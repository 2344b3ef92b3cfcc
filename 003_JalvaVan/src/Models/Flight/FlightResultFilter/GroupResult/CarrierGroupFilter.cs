using System.Collections.Generic;
using System.Linq;

namespace JalvaVan.Models.Flight.FlightResultFilter.GroupResult
{
    /// <summary>
    /// One group per carrier, named after it, in the order the results come (cheapest first).
    /// </summary>
    public class CarrierGroupFilter : IGroupFilter
    {
        public List<GroupFlightResults> GroupResults(List<FlightSearchResult> results)
        {
            return results.GroupBy(r => r.Carrier?.Code)
                .Select(g => new GroupFlightResults { NameGroup = g.First().Carrier?.Name ?? g.Key, Results = g.ToList() })
                .ToList();
        }
    }
}
