// Stand-in for the SDK's Java class ru.selnelin.core.search.object.SearchData: a finished search as the
// SDK's server answers it: its id, the proposals and the currency rates.
using System.Collections.Generic;
using Android.StandIn;
using Newtonsoft.Json;

namespace SelnelinSdk
{
    [JavaClass("ru/selnelin/core/search/object/SearchData")]
    public class SearchData
    {
        [JsonProperty("search_id")] private string _searchId;
        [JsonProperty("proposals")] private List<Proposal> _proposals;
        [JsonProperty("currency_rates")] private Dictionary<string, double> _currencies;

        public string getSearchId() => _searchId;

        public List<Proposal> getProposals() => _proposals;

        /// <summary>Units of the prices' currency for one unit of each currency, by lower-case code.</summary>
        public Dictionary<string, double> getCurrencies() => _currencies;
    }
}
