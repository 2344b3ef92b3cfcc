/*
 * Chooses the first screens at app start. A first run that has not finished the wizard gets the
 * wizard, and a start opened from a notification gets nothing here. Otherwise the menu opens,
 * followed by the search screen for the saved plugin type.
 */
namespace JalvaVan.ViewModels
{
    using System;
    using System.Threading.Tasks;
    using MvvmCross.ViewModels;
    using Microsoft.Extensions.Logging;
    using MvvmCross.Navigation;
    using JalvaVan.Helpers;
    using PluginType = JalvaVan.Enums.PluginTypes;
    using JalvaVan.ViewModels.Hotels;
    using JalvaVan.ViewModels.RentalCar;

    public class StartViewModel : BaseViewModel<object>
    {
        public StartViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
            
        }

        public override async Task Initialize()
        {
            await base.Initialize();
        }

        /// <summary>
        /// Declared async void, so callers cannot await it. The wizard branch returns right after
        /// navigating, which leaves the menu for WizardViewModel.Finish to open.
        /// </summary>
        public override async void ShowMenu()
        {
            if (Helpers.Settings.IsFirstStartApplication && Helpers.Settings.IsFinishedWizard == false)
            {
                await _navigationService.Navigate<WizardViewModel>();
                return;
            }
            
            if (Helpers.Settings.IsOpenNotificationFromInactiveApp == true)
            {
                return;
            }
            // The menu is shown before the search screen. A saved type other than FLIGHT, NONE,
            // HOTELS or RENTAL_CAR opens the menu alone.
            ShowViewModel<MenuViewModel>();

            // NONE means no search type was chosen yet, so flight search is the default.
            if (Helpers.Settings.DefaultPluginType == (int)PluginType.FLIGHT ||
                Helpers.Settings.DefaultPluginType == (int)PluginType.NONE)
            {
                ShowViewModel<FlightQueryViewModel>();
                Helpers.Settings.IsFlightQueryViewModelOpen = true;
            }
            else if (Helpers.Settings.DefaultPluginType == (int)PluginType.HOTELS)
            {
                ShowViewModel<HotelsQueryViewModel>();
            }
            else if(Helpers.Settings.DefaultPluginType == (int)PluginType.RENTAL_CAR)
            {
                ShowViewModel<RentalCarQueryViewModel>();
            }
        }
    }
}
