/*
 * Stores search queries and reads them back. Every read or delete takes a query type that defaults
 * to simple. GetPreviousQuery has two overloads: one returns a single query, and the other returns
 * a sequence relative to a given query id.
 */
using System.Collections;
using JalvaVan.Models.BaseSearchObject;

namespace JalvaVan.Services.DataStore.Base
{
    public interface IQueryStory
    {
        void SaveQuery(SearchQuery query);
        SearchQuery GetLastQuery(SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY);
        IEnumerable GetLastQueries(SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY);
        SearchQuery GetPreviousQuery(SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY);
        IEnumerable GetPreviousQuery(int lastQueryId, SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY);
        void DeleteFirstQuery(SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY);
    }
}
