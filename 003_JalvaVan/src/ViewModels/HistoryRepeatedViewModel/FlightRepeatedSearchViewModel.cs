/*
 * Implements the history and repeated-search contract for flights. A saved flight query is loaded
 * by the task's query id and, when needed, wrapped together with its repeat settings. Tasks are
 * switched on or off through the flight repeated-search manager. Stored results are fetched per
 * query id, and the airline-grouped result screen is opened through the caller's view model.
 */
using System.Collections;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Flight.RepeatedSearch;
using JalvaVan.Models.RepeatedTask;
using JalvaVan.Services;
using JalvaVan.Services.DataStore;
using JalvaVan.Services.RepeatedService;

namespace JalvaVan.ViewModels.HistoryRepeatedViewModel
{
    public class FlightRepeatedSearchViewModel : IHistoryRepeatedSearchViewModel
    {
        private FlightQueryStore _queryStory = new FlightQueryStore();
        private FlightRepeatedQuerySettingsStore _querySettingsStory = new FlightRepeatedQuerySettingsStore();
        private FlightManagerRepeatedSearch _repeatedManager = new FlightManagerRepeatedSearch();

        public SearchQuery GetSearchQuery(RepeatedTask task)
        {
            // The settings lookup uses the wrapped query's Id, which comes from the stored query
            // that was fetched by task.QueryId.
            FlightRepeatedQuery query = new FlightRepeatedQuery(_queryStory.GetQueryById(task.QueryId));
            query.Settings = _querySettingsStory.GetSettingsByQueryId(query.Id);
            return query;
        }

        public SearchQuery GetSearchQueryById(RepeatedTask task)
        {
            // Unlike GetSearchQuery, this returns the bare stored query without any repeat
            // settings attached.
            return _queryStory.GetQueryById(task.QueryId);
        }

        public void DeleteTask(RepeatedTask task)
        {
            // Nothing is removed here; deleting only disables the task by passing false to
            // EnableTask.
            EnableTask(task, false);
        }

        public void EnableTask(RepeatedTask task, bool enable)
        {
            _repeatedManager.TaskEnable(task, enable);
        }

        public IEnumerable GetResultsByQueryId(int queryId)
        {
            // A fresh service instance is created on every call, and nothing is kept between
            // calls.
            ManagerFlightService managerFlightService = new ManagerFlightService();
            return managerFlightService.GetResultsByQueryId(queryId);
        }

        public void ShowResultView(HistoryRepeatedSearchViewModel historyRepeatedSearchViewModel, SearchResultsWithQuery resultsQuery)
        {
            // Navigation goes through the passed history view model, so the result view opens from
            // that screen.
            historyRepeatedSearchViewModel.ShowViewModel<ResultByGroupAirlineViewModel, SearchResultsWithQuery>(resultsQuery);
        }
    }
}
