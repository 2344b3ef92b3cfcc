using System.Collections.Generic;
using JalvaVan.Models.Flight.FlightResultFilter;

namespace JalvaVan.Models.Flight
{
    /// <summary>
    /// Collects a provider's results, keeping those that pass the filters of the style; only
    /// CABIN_CLASS (the query's class) is checked here.
    /// </summary>
    public class FlightResultList
    {
        private readonly FilterStyle _filterStyle;
        private readonly List<FlightSearchResult> _results = new List<FlightSearchResult>();

        public List<FlightSearchResult> Results => _results;

        public FlightResultList(FilterStyle filterStyle)
        {
            _filterStyle = filterStyle;
        }

        public void Add(FlightSearchResult result, FlightQuery query)
        {
            if (_filterStyle.HasFlag(FilterStyle.CABIN_CLASS) && result.CabinClass != query.CabinClass)
                return;
            _results.Add(result);
        }
    }
}
