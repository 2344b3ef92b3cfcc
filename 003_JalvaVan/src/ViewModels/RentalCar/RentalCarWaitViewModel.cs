/*
 * Implements the rental-car variant of the shared wait screen: the constructor plugs the
 * rental-car query store and manager service into the base class, and the overrides send
 * navigation to rental-car views. Before opening ResultRentalCarViewModel it invokes
 * OnShowResultView if a handler is attached.
 */
using MvvmCross.Commands;
using JalvaVan.Helpers;
using JalvaVan.Enums;
using JalvaVan.Models;
using JalvaVan.Models.Car;
using JalvaVan.Services.CarSearchService;
using JalvaVan.Services.DataStore.Cars;

using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using JalvaVan.Models.BaseSearchObject;
using MvvmCrossLib.Helper.Logs;

namespace JalvaVan.ViewModels.RentalCar
{
    public class RentalCarWaitViewModel : JalvaVan.ViewModels.WaitViewModel
    {
        public RentalCarWaitViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
            _dbQueryStory = new RentalCarQueryStore();
            _managerService = new ManagerRentalCarService();
        }

        public delegate void ShowResultViewDelegate();
        public ShowResultViewDelegate OnShowResultView;
        protected override void ShowResultView(SearchResultsWithQuery resultsWithQuery)
        {
            OnShowResultView?.Invoke();
            ShowViewModel<ResultRentalCarViewModel, SearchResultsWithQuery>(resultsWithQuery);
        }

        public void ShowRentalCarQuery()
        {
            // The default plugin type is stored in settings before going back to the rental-car
            // query form.
            Helpers.Settings.DefaultPluginType = (int)PluginTypes.RENTAL_CAR;
            ShowQueryViewModel();
        }

        protected override void ShowQueryViewModel()
        {
            ShowViewModel<RentalCarQueryViewModel>();
        }
    }
}
