/*
 * Operations behind the repeated-search history screen: resolve a RepeatedTask to its SearchQuery
 * two ways, delete or toggle a task, load stored results by query id, and open the result view for
 * a query.
 */
using System.Collections;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.RepeatedTask;

namespace JalvaVan.ViewModels.HistoryRepeatedViewModel
{
    public interface IHistoryRepeatedSearchViewModel
    {
        SearchQuery GetSearchQuery(RepeatedTask task);
        void DeleteTask(RepeatedTask task);
        void EnableTask(RepeatedTask task, bool enable);
        SearchQuery GetSearchQueryById(RepeatedTask task);
        IEnumerable GetResultsByQueryId(int queryId);
        void ShowResultView(HistoryRepeatedSearchViewModel historyRepeatedSearchViewModel,
            SearchResultsWithQuery resultsQuery);
    }
}
