/*
 * Base search-query row, stored with SQLite-net and serialized by Json.NET. It holds passenger
 * counts, the query type and a parent id.
 */
using Newtonsoft.Json;
using SQLite;

namespace JalvaVan.Models.BaseSearchObject
{
    public class SearchQuery
    {
        [JsonProperty("id")]
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [JsonProperty("parent_id")]
        public int ParentId { get; set; }

        [JsonProperty("seniorsCount")]
        public int SeniorsCount { get; set; }

        [JsonProperty("childrenCount")]
        public int ChildrenCount { get; set; }

        [JsonProperty("queryType")]
        public SearchQueryType QueryType { get; set; }

        /// <summary>
        /// Returns null unless a derived class overrides it, so callers must handle a null result.
        /// </summary>
        public virtual BaseTravelAssistantQuerySettings GetSettings()
        {
            return null;
        }

        /// <summary>
        /// Defaults to one adult when no value is set or deserialized.
        /// </summary>
        [JsonProperty("adultsCount")]
        public int AdultsCount { get; set; } = 1;
    }
}
