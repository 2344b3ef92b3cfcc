/*
 * Specializes the generic wait screen for hotels. The constructor gives the base class a hotel
 * query store and a hotel manager service, and the overrides send results to ResultHotelsViewModel
 * and the way back to HotelsQueryViewModel.
 */
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using JalvaVan.Enums;
using JalvaVan.Helpers;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Resources.Language;
using JalvaVan.Services.DataStore.Hotels;
using JalvaVan.Services.HotelsSearchServices;

namespace JalvaVan.ViewModels.Hotels
{
    /// <summary>
    /// Представление ожидания результатов поиска по отелям
    /// </summary>
    public class HotelsWaitViewModel : WaitViewModel
    {
        public delegate void ShowResultViewDelegate();

        /// <summary>
        /// Optional callback run just before navigating to the results; when it is unset, the
        /// null-conditional call skips it.
        /// </summary>
        public ShowResultViewDelegate OnShowResultView;
        
        public HotelsWaitViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
            _dbQueryStory = new HotelsQueryStore();
            _managerService = new ManagerHotelsService();
        }

        protected override void ShowResultView(SearchResultsWithQuery resultsWithQuery)
        {
            OnShowResultView?.Invoke();
            ShowViewModel<ResultHotelsViewModel, SearchResultsWithQuery>(resultsWithQuery);
        }

        public void ShowHotelQuery()
        {
            // Stores hotels as the default plugin type in settings before returning to the hotel
            // search screen.
            Helpers.Settings.DefaultPluginType = (int)PluginTypes.HOTELS;
            ShowQueryViewModel();
        }

        protected override void ShowQueryViewModel()
        {
            ShowViewModel<HotelsQueryViewModel>();
        }
    }
}
