// Stand-in for the SDK's Java class ru.selnelin.core.search.object.ProposalSegment: one trip of a
// proposal, as its flights in order.
using System.Collections.Generic;
using Android.StandIn;
using Newtonsoft.Json;

namespace SelnelinSdk
{
    [JavaClass("ru/selnelin/core/search/object/ProposalSegment")]
    public class ProposalSegment
    {
        [JsonProperty("flights")] private List<Flight> _flights;

        public List<Flight> getFlights() => _flights;
    }
}
