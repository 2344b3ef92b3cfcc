/*
 * Routes the app between screens through the MvvmCross view dispatcher. Every navigation funnels
 * into the generic ShowViewModel<T>, which wraps an optional parameter object into a request.
 * Result screens receive one JSON string built from a stored query and its saved results. The int
 * overload opens a plugin's query screen and remembers it in Settings.DefaultPluginType, so that
 * ShowPreviousViewModels can reopen it later.
 */
using System;
using System.Linq;
using MvvmCross;
using MvvmCross.Binding.Extensions;
using MvvmCross.Core;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using MvvmCrossLib.Helper.Logs;
using Newtonsoft.Json;
using JalvaVan.Enums;
using JalvaVan.Models;
using JalvaVan.Models.Call;
using JalvaVan.Models.Car;
using JalvaVan.Models.Flight;
using JalvaVan.Models.RentalCar;
using JalvaVan.Services.CarSearchService;
using JalvaVan.Services.DataStore;
using JalvaVan.Services.DataStore.Cars;
using JalvaVan.ViewModels;
using JalvaVan.ViewModels.Call;
using JalvaVan.ViewModels.Hotels;
using JalvaVan.ViewModels.RentalCar;
using JalvaVan.ViewModels.Settings;

namespace JalvaVan.Services
{
    public class ManagerNavigateViewModel
    {
        /// <summary>
        /// Builds a default request for T, copies the parameter's simple properties into the
        /// request's parameter values, and dispatches it. Any failure, including an unresolved
        /// dispatcher, is logged and swallowed, so callers never see an exception and no screen
        /// opens.
        /// </summary>
        public void ShowViewModel<T>(object parameter = null)
        {
            try
            {
                var dispatcher = Mvx.IoCProvider.Resolve<IMvxViewDispatcher>();

                var request = MvxViewModelRequest.GetDefaultRequest(typeof(T));
                if (parameter != null)
                {
                    request.ParameterValues = parameter.ToSimplePropertyDictionary();
                }
                dispatcher.ShowViewModel(request);
                // The flag is cleared only after a successful dispatch; if ShowViewModel throws,
                // it keeps its value.
                Helpers.Settings.IsOpenNotificationFromInactiveApp = false;
            }
            catch (Exception e)
            {
                Logs.LogEx(e, "ManagerNavigateViewModel ShowViewModel<T> is failed", true);
            }
        }

        /// <summary>
        /// Only FLIGHT and RENTAL_CAR have result screens; any other plugin type returns without
        /// navigating.
        /// </summary>
        public void ShowResultViewModel(PluginTypes pluginType, int queryId)
        {
            if (pluginType == PluginTypes.FLIGHT)
            {
                ShowFightResult(queryId);
            }
          
            else if (pluginType == PluginTypes.RENTAL_CAR)
            {
                ShowRentalCarResult(queryId);
            }
        }
        public void ShowFightResult(int queryId)
        {
            var queryStore = new FlightQueryStore();
            var query = queryStore.GetQueryById(queryId);
            // An unknown query id opens nothing, so the user stays on the current screen.
            if (query == null)
            {
                return;
            }
            var service = new ManagerFlightService();
            var results = service.GetResultsByQueryId(query.Id);
            // Cast throws InvalidCastException if any stored result is not a FlightSearchResult.
            var resultsObject = new FlightResultsWithQuery
            {
                ResultList = results.Cast<FlightSearchResult>().ToList(),
                Query = query
            };
            Logs.LogInfo($"ShowResultViewModel resulcCount = {results.Count()}");
            // The receiving view model gets the query and its results as one JSON string wrapped
            // in ValueParameter<string>, so FlightResultsWithQuery has to stay serializable by
            // Json.NET.
            string json = JsonConvert.SerializeObject(resultsObject);
            ShowViewModel<ResultByGroupAirlineViewModel>(new ValueParameter<string>(json));
        }

        public void ShowRentalCarResult(int queryId)
        {
            var queryStore = new RentalCarQueryStore();
            var query = queryStore.GetQueryById(queryId);
            if (query == null)
            {
                return;
            }
            var service = new ManagerRentalCarService();
            var results = service.GetResultsByQueryId(query.Id);
            // Same shape as the flight case: an unknown query id returns early, and the results
            // plus query travel to ResultRentalCarViewModel as a single JSON string.
            var resultsObject = new RentalCarResultsWithQuery
            {
                ResultList = results.Cast<RentalCarResult>().ToList(),
                Query = query
            };
            Logs.LogInfo($"ShowResultViewModel resulcCount = {results.Count()}");
            string json = JsonConvert.SerializeObject(resultsObject);
            ShowViewModel<ResultRentalCarViewModel>(new ValueParameter<string>(json));
        }

        /// <summary>
        /// The menu is requested first, then the screen for the saved plugin type. If the saved
        /// value matches no case in ShowViewModel(int), only the menu opens.
        /// </summary>
        public void ShowPreviousViewModels() // Определить, какое нужно отобразить предыдущее окно
        {
            ShowViewModel<MenuViewModel>();
            ShowViewModel(Helpers.Settings.DefaultPluginType);
        }

        public void ShowAssistantListViewModel(int queryId, bool isDelete)
        {
            // The query id and delete flag reach the history screen as the two values of a
            // PairParameter.
            ShowViewModel<HistoryRepeatedSearchViewModel>(new PairParameter<int, bool>(queryId, isDelete));
        }
        /// <summary>
        /// The three search plugins also become the default plugin type used by
        /// ShowPreviousViewModels. SETTINGS opens without changing that default, so returning later
        /// leads back to the last search screen, not to settings. A value matching none of the four
        /// cases does nothing.
        /// </summary>
        public void ShowViewModel(int pluginType)
        {
            if (pluginType == (int)PluginTypes.FLIGHT)
            {
                Helpers.Settings.DefaultPluginType = (int)PluginTypes.FLIGHT;
                ShowViewModel<FlightQueryViewModel>();
                return;
            }
            if (pluginType == (int)PluginTypes.HOTELS)
            {
                Helpers.Settings.DefaultPluginType = (int)PluginTypes.HOTELS;
                ShowViewModel<HotelsQueryViewModel>();
                return;
            }
            if (pluginType == (int)PluginTypes.RENTAL_CAR)
            {
                Helpers.Settings.DefaultPluginType = (int)PluginTypes.RENTAL_CAR;
                ShowViewModel<RentalCarQueryViewModel>();
                return;
            }
            if (pluginType == (int)PluginTypes.SETTINGS)
            {
                ShowViewModel<SettingsViewModel>();
                return;
            }
        }
        public void ShowCallViewModel(CallQuery call)
        {
            // The call is passed as a JSON string in a ValueParameter, the same way the result
            // screens receive their data.
            string json = JsonConvert.SerializeObject(call);
            ShowViewModel<CallViewModel>(new ValueParameter<string>(json));
        }
    }
}
