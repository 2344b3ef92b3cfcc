using System.Collections.Generic;
using System.Linq;
using JalvaVan.Services.DataStore;

namespace JalvaVan.Models.Flight.FlightResultFilter.GroupResult
{
    /// <summary>
    /// One group per carrier, named after it, in the order the results come (cheapest first).
    /// Stored results carry only the carrier's id, so their carrier is read from the store first.
    /// </summary>
    public class CarrierGroupFilter : IGroupFilter
    {
        public List<GroupFlightResults> GroupResults(List<FlightSearchResult> results)
        {
            var store = new FlightResultStore();
            foreach (var result in results.Where(r => r.Carrier == null))
                store.UpdateCarrierResults(result);
            return results.GroupBy(r => r.Carrier?.Code)
                .Select(g => new GroupFlightResults { NameGroup = g.First().Carrier?.Name ?? g.Key, Results = g.ToList() })
                .ToList();
        }
    }
}
