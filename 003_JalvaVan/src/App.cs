/*
 * Sets up the application at startup: it registers the start screen and configures TheWatchOwl
 * logging with build info. It then creates the database tables, starts the repeated-search checker
 * and sets the resource culture from the saved language code. Initialize does these steps in a
 * fixed order.
 */
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.Helper.Logs.TheWatchOwl;
using JalvaVan.Controls;
using JalvaVan.Helpers;
using JalvaVan.Resources.Language;
using JalvaVan.Services;
using JalvaVan.Services.RepeatedService;
using JalvaVan.ViewModels;

namespace JalvaVan
{
    public class App : MvxApplication
    {
        public override void Initialize()
        {
            // Uses the custom AppStart, so the first screen shown is StartViewModel.
            RegisterCustomAppStart<AppStart<StartViewModel>>();

            // Initiate The Watch Owl 
            LogTheWatchOwl.SetupWithConfiguration(new TheWatchOwlConfig
            {
                TwoProjectId = 0 // project id placeholder
            });

            // Build info is attached after the logger is configured.
            LogTheWatchOwl.BuildInfo = AboutApp.BuildInfo();

            SetupParametersApp();

            // Resource lookups use the culture that matches the stored language code, so
            // AppResource strings come back in that language from the first screen on.
            AppResource.Culture = Mvx.IoCProvider.Resolve<ICultureInfo>().GetCurrentCultureInfoByLanguageCode(Settings.Language);
        }

        private void SetupParametersApp()
        {
            // The tables are created before the repeated-search checker is started on the next
            // line.
            DataBaseManager.InitTables();

            StartCheckerRepeatedSearch();
        }

        private void StartCheckerRepeatedSearch()
        {
            CheckerRepeatedSearch.Instance.StartCheck();
        }
    }
}
