using System.Collections.Generic;
using System.Linq;

namespace JalvaVan.Models.Flight.FlightResultFilter.GroupResult
{
    /// <summary>
    /// One group per search provider, in the order the results come.
    /// </summary>
    public class ServicesGroupFilter : IGroupFilter
    {
        public List<GroupFlightResults> GroupResults(List<FlightSearchResult> results)
        {
            return results.GroupBy(r => r.ServiceName)
                .Select(g => new GroupFlightResults { NameGroup = g.Key.ToString(), Results = g.ToList() })
                .ToList();
        }
    }
}
