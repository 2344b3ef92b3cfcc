/*
 * Pairs one search result with a search query.
 */
using Newtonsoft.Json;
namespace JalvaVan.Models.BaseSearchObject
{
    public class SearchResultWithQuery
    {
        public SearchResult Result { get; set; }
        public SearchQuery Query { get; set; }
    }
}
