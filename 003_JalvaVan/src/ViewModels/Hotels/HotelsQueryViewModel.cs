/*
 * Drives the main hotel search screen on top of the shared form logic. When shown, it refills the
 * form from the last stored query and sets flags telling the view whether a last and a previous
 * result set exist. When it disappears, it stores the current form through the manager service.
 * SearchCommand validates the form and either shows the error text or opens the wait screen with
 * the built query. The last and previous results commands load stored results on a background task
 * and open the results screen.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using JalvaVan.Helpers;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Hotels;
using JalvaVan.Resources.Language;
using MvvmCrossLib.Helper.Logs;
using JalvaVan.Models.Flight.AirportModels;
using JalvaVan.Services.DataStore.AirportDataStore;
using JalvaVan.Services.DataStore.Hotels;
using JalvaVan.Services.HotelsSearchServices;

namespace JalvaVan.ViewModels.Hotels
{
    public class HotelsQueryViewModel : BaseHotelsQueryViewModel<object>
    {
        private ICommand _searchCommand;
        private ICommand _openLastResultsCommand;
        private ICommand _openPreviousResultsCommand;
        
        /// <summary>
        /// Set to true only in OnShowView and never reset here. These auto-properties raise no
        /// change notification, so the view must read them after OnShowView.
        /// </summary>
        public bool IsExistLastResult { get; set; }

        public bool IsExistPreviousResult { get; set; }

        public string PagedViewId
        {
            get { return nameof(HotelsQueryViewModel);}
        }
        public string TextAssistantButton
        {
            get { return "   " + AppResource.TravelAssistant + "   "; }
        }

        public string TextLastResultButton
        {
            get { return "   " + AppResource.LastResults + "   "; }
        }

        public string TextPreviousResultButton
        {
            get { return "   " + AppResource.PreviousResults + "   "; }
        }
        
        public ICommand SearchCommand
        {
            get
            {
                // Each command is created once on first access and reused after that.
                _searchCommand = _searchCommand
                                 ?? new MvxCommand(SearchExecute);
                return _searchCommand;
            }
        }

        public ICommand OpenLastResultsCommand
        {
            get
            {
                _openLastResultsCommand = _openLastResultsCommand 
                                          ?? new MvxCommand(OpenLastResultsExecute);
                return _openLastResultsCommand;
            }
        }

        public ICommand OpenPreviousResultsCommand
        {
            get
            {
                _openPreviousResultsCommand = _openPreviousResultsCommand 
                                              ?? new MvxCommand(OpenPreviousResultsExecute);
                return _openPreviousResultsCommand;
            }
        }
        
        private void SearchExecute()
        {
            var result = CheckFields();
            // Tabs and line breaks are stripped before the empty test, so an error text made only
            // of those characters counts as success.
            if (!string.IsNullOrEmpty(Regex.Replace(result, @"\t|\n|\r", "")))
            {
                // The alert has an empty title and the error text as its message.
                ShowAlert("", result);
            }
            else
            {
                try
                {
                    var hotelsQuery = GetHotelsQuery();
                    // The HotelsQuery goes to the wait screen typed as its SearchQuery base.
                    // Failures while building the query or navigating are logged, not shown.
                    ShowViewModel<HotelsWaitViewModel, SearchQuery>(hotelsQuery);
                }
                catch (Exception exception)
                {
                    MvvmCrossLib.Helper.Logs.Logs.LogEx(exception, this.GetType().Name + $" {nameof(SearchExecute)} is failed", false);
                }
            }
        }


        public override void OnShowView()
        {
            base.OnShowView();
            
            // The result of LoadQuery is ignored; with nothing stored, the form keeps the
            // constructor's defaults.
            LoadQuery();
            var lastQuery = _managerService.GetLastQuery();
            
            if (lastQuery != null)
            {
                IsExistLastResult = true;
                // A previous query is looked for only when a last query exists, and it is found
                // relative to the last query's id.
                if (_managerService.GetPreviousQuery(lastQuery.Id) != null)
                {
                    IsExistPreviousResult = true;
                }
            }
        }

        public override void ViewDisappearing()
        {
            base.ViewDisappearing();
            
            // The form is saved on every disappearance, whether it is valid or not; with no city
            // selected, the stored query carries city id -1.
            _managerService.SavedQuery(GetHotelsQuery());
        }

        private void OpenLastResultsExecute()
        {
            // The as cast yields null when the last query is not a HotelsQuery, and
            // ShowResultViewByQueryId then does nothing.
            var query = _managerService.GetLastQuery() as HotelsQuery;
            ShowResultViewByQueryId(query);
        }

        private void OpenPreviousResultsExecute()
        {
            var lastQuery = _managerService.GetLastQuery();

            if (lastQuery != null)
            {
                var query = _managerService.GetPreviousQuery(lastQuery.Id) as HotelsQuery;
                ShowResultViewByQueryId(query);
            }
        }

        protected void ShowResultViewByQueryId(HotelsQuery query)
        {
            if (query == null)
            {
                return;
            }

            // Fetching the results and navigating both run on a thread-pool thread. IsLoading is
            // true only while GetResultsByQueryId runs, and there is no catch inside the task.
            Task.Run(() =>
            {
                IsLoading = true;
                var results = _managerService.GetResultsByQueryId(query.Id);
                IsLoading = false;
                var searchResult = new SearchResultsWithQuery
                {
                    Results = results,
                    Query = query
                };
                ShowViewModel<ResultHotelsViewModel, SearchResultsWithQuery>(searchResult);
            });
        }

        public HotelsQueryViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) :
            base(logger, navigationService)
        {
        }
    }
}
