using System.Collections.Generic;

namespace JalvaVan.Models.Flight
{
    public class GroupFlightResults
    {
        public string NameGroup { get; set; }
        public List<FlightSearchResult> Results { get; set; }
    }
}
