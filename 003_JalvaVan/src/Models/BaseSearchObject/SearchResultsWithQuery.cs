/*
 * Holds a query with its results, exposing them both as a non-generic sequence and as a typed
 * list. Only the typed list and the query are serialized.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
namespace JalvaVan.Models.BaseSearchObject
{
    public class SearchResultsWithQuery
    {
        private IEnumerable _results;
        protected List<SearchResult> _resultList;

        [JsonIgnore]
        public IEnumerable Results
        {
            get { return _results; }
            set
            {
                _results = value;
                // Builds a separate List, so the two fields then refer to different objects. A
                // null value, or an element that is not a SearchResult, throws.
                _resultList = _results.Cast<SearchResult>().ToList();
            }
        }

        [JsonProperty("Query")]
        public SearchQuery Query { get; set; }

        [JsonProperty("Results")]
        public List<SearchResult> ResultList
        {
            get { return _resultList; }
            set
            {
                // Both fields refer to the same list instance after this setter runs.
                _resultList = value;
                _results = value;
            }
        }
    }
}
