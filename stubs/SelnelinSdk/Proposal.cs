// Stand-in for the SDK's Java class ru.selnelin.core.search.object.Proposal: one ticket offer: its
// segments (one per trip), its duration, the validating carrier and the gates' prices.
using System.Collections.Generic;
using Android.StandIn;
using Newtonsoft.Json;

namespace SelnelinSdk
{
    [JavaClass("ru/selnelin/core/search/object/Proposal")]
    public class Proposal
    {
        [JsonProperty("segments")] private List<ProposalSegment> _segments;
        [JsonProperty("total_duration")] private int _totalDuration;
        [JsonProperty("validating_carrier")] private string _validatingCarrier;
        [JsonProperty("terms")] private Dictionary<string, Terms> _terms;

        public List<ProposalSegment> getSegments() => _segments;

        public int getTotalDuration() => _totalDuration;

        public string getValidatingCarrier() => _validatingCarrier;

        /// <summary>Each gate's terms, by gate key.</summary>
        public Dictionary<string, Terms> getNativePrices() => _terms;
    }
}
