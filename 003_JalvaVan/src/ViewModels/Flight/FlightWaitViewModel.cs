/*
 * Adapts the shared waiting screen to flight searches. The constructor fills the base class's
 * store and service fields with flight-specific instances. When results arrive, an optional
 * callback fires and then the airline-grouped result view opens. ShowFlightQuery changes a stored
 * setting and then opens the flight query screen.
 */
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using JalvaVan.Helpers;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Services;
using JalvaVan.Services.DataStore;

namespace JalvaVan.ViewModels.Flight
{
    public class FlightWaitViewModel : WaitViewModel
    {
        public delegate void ShowResultViewDelegate();
        
        public ShowResultViewDelegate OnShowResultView;
        
        public FlightWaitViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
            _dbQueryStory = new FlightQueryStore();
            _managerService = new ManagerFlightService();
        }

        protected override void ShowResultView(SearchResultsWithQuery resultsWithQuery)
        {
            // The callback runs first, and only if one was assigned; navigation to the results
            // happens either way.
            OnShowResultView?.Invoke();
            ShowViewModel<ResultByGroupAirlineViewModel, SearchResultsWithQuery>(resultsWithQuery);
        }

        public void ShowFlightQuery()
        {
            // The setting is written before navigating, so it is already changed when the query
            // view is shown.
            Helpers.Settings.DefaultPluginType = 1;
            ShowQueryViewModel();
        }

        protected override void ShowQueryViewModel()
        {
            ShowViewModel<FlightQueryViewModel>();
        }
    }
}
