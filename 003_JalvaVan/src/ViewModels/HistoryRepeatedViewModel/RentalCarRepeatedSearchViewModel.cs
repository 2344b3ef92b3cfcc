/*
 * Implements the same history and repeated-search contract for rental cars. A stored car query is
 * loaded by the task's query id and wrapped as a travel-assistant query carrying its settings.
 * Tasks are enabled or disabled through the rental-car repeated-search manager. Saved results come
 * from the rental-car service, and the rental-car result view is opened through the calling
 * history view model.
 */
using System.Collections;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.RentalCar;
using JalvaVan.Models.RepeatedTask;
using JalvaVan.Services.CarSearchService;
using JalvaVan.Services.DataStore.Cars;
using JalvaVan.Services.RepeatedService;
using JalvaVan.ViewModels.RentalCar;

namespace JalvaVan.ViewModels.HistoryRepeatedViewModel
{
    public class RentalCarRepeatedSearchViewModel : IHistoryRepeatedSearchViewModel
    {
        private RentalCarQueryStore _queryStory = new RentalCarQueryStore();
        private RentalCarTravelAssistanQuerySettingsStore _querySettingsStory = new RentalCarTravelAssistanQuerySettingsStore();
        private RentalCarManagerRepeatedSearch _repeatedManager = new RentalCarManagerRepeatedSearch();

        public SearchQuery GetSearchQuery(RepeatedTask task)
        {
            // The stored query is fetched by task.QueryId, and its own Id is then used to find the
            // matching travel-assistant settings.
            TravelAssistantRentalCarQuery query = new TravelAssistantRentalCarQuery(_queryStory.GetQueryById(task.QueryId));
            query.Settings = _querySettingsStory.GetSettingsByQueryId(query.Id);
            return query;
        }

        public SearchQuery GetSearchQueryById(RepeatedTask task)
        {
            // Returns the raw stored query with no settings attached, unlike GetSearchQuery.
            return _queryStory.GetQueryById(task.QueryId);
        }

        public void DeleteTask(RepeatedTask task)
        {
            // Deletion is only a disable; the task is passed to EnableTask with false and is not
            // removed here.
            EnableTask(task, false);
        }

        public void EnableTask(RepeatedTask task, bool enable)
        {
            _repeatedManager.TaskEnable(task, enable);
        }

        public IEnumerable GetResultsByQueryId(int queryId)
        {
            // A new rental-car service is built for each call.
            ManagerRentalCarService managerRentalCarService = new ManagerRentalCarService();
            return managerRentalCarService.GetResultsByQueryId(queryId);
        }

        public void ShowResultView(HistoryRepeatedSearchViewModel historyRepeatedSearchViewModel, SearchResultsWithQuery resultsQuery)
        {
            historyRepeatedSearchViewModel.ShowViewModel<ResultRentalCarViewModel, SearchResultsWithQuery>(resultsQuery);
        }
    }
}
