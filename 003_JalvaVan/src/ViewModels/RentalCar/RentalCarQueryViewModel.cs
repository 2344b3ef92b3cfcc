/*
 * Provides the main rental-car search form: on top of the base fields it restores the stored form
 * when shown, saves the form when the view disappears, and offers four actions. Search validates
 * and then navigates to RentalCarWaitViewModel with the query. The last-results and
 * previous-results commands look up stored queries through _managerService and open
 * ResultRentalCarViewModel with their stored results. The travel-assistant command passes the
 * current form, unvalidated, to RentalCarAsistantQueryViewModel, and a change to the pickup date
 * re-clamps the return date while events are subscribed.
 */
using MvvmCross.Commands;
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using JalvaVan.Helpers;
using JalvaVan.Models.Car;
using JalvaVan.Services.CarSearchService;

using JalvaVan.Services.DataStore.Cars;

using Newtonsoft.Json;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using JalvaVan.Resources.Language;
using MvvmCrossLib.Helper.Logs;
using JalvaVan.Models.BaseSearchObject;

namespace JalvaVan.ViewModels.RentalCar
{
    public class RentalCarQueryViewModel : RentalCarBaseQueryViewModel<RentalCarQuery>
    {
        public string PagedViewId => nameof(RentalCarQueryViewModel);

        #region Text view
        public string TextLastResultButton => AppResource.LastResults;
        public string TextLastResultButtonWithoutSpace => AppResource.LastResults ?? "";
        public string TextPreviousResultButtonWithoutSpace => AppResource.PreviousResults ?? "";
        public string TextAssistantButtonWithoutSpace => AppResource.TravelAssistant ?? "";
        public string TextPreviousResultButton => AppResource.PreviousResults;

        #endregion

        /// <summary>
        /// OnShowView only ever sets these to true.
        /// </summary>
        public bool IsExistLastResult { get; set; }
        public bool IsExistPreviousResult { get; set; }

        /// <summary>
        /// The one manager used for loading, saving and looking up stored queries and their
        /// results.
        /// </summary>
        protected ManagerRentalCarService _managerService = new ManagerRentalCarService();


        #region Command execute
        private ICommand _searchCommand;
        public ICommand SearchCommand => _searchCommand ?? (_searchCommand = new MvxCommand(SearchExecute));

        private ICommand _openLastResultsCommand;
        public ICommand OpenLastResultsCommand => _openLastResultsCommand ?? (_openLastResultsCommand = new MvxCommand(OpenLastResultsExecute));

        private ICommand _openPreviousResultsCommand;
        public ICommand OpenPreviousResultsCommand => _openPreviousResultsCommand ?? (_openPreviousResultsCommand = new MvxCommand(OpenPreviousResultsExecute));

        private ICommand _openTravelAssistantCommand;
        public ICommand OpenTravelAssistantCommand => _openTravelAssistantCommand ?? (_openTravelAssistantCommand = new MvxCommand(OpenTravelAssistantExecute));

        #endregion

        public RentalCarQueryViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
            
        }

        public override void OnShowView()
        {
            base.OnShowView();
            // The form is refilled from the stored query before the flags are worked out.
            LoadQuery();
            var searchQuery = _managerService.GetLastQuery();
            if (searchQuery != null)
            {
                IsExistLastResult = true;
                // A previous query is looked up only relative to the last one, so
                // IsExistPreviousResult implies IsExistLastResult.
                var prevQuery =  _managerService.GetPreviousQuery(searchQuery.Id);
                if (prevQuery != null)
                {
                    IsExistPreviousResult = true;
                }
            }
        }

        public override void ViewDisappearing()
        {
            base.ViewDisappearing();
            // Passes the current form, with dates and times merged, to the manager service, which
            // is what LoadQuery reads from through GetLastAnyQuery.
            _managerService.SavedQuery(GetRentalCarQuery());
        }

        protected bool LoadQuery()
        {
            // Returns false and leaves the fields untouched when there is no stored query or it is
            // not a RentalCarQuery.
            var query = _managerService.GetLastAnyQuery() as RentalCarQuery;
            if (query == null)
            {
                return false;
            }
            LocationAirport = query.Location;
            PickUpDate = query.PickUpDate;
            ReturnDate = query.ReturnDate;
            // The same date-time feeds both the date and the time pickers.
            PickUpTime = query.PickUpDate;
            ReturnTime = query.ReturnDate;
            IsCheckOldAges = query.IsOldAges;

            return true;
        }

        private void SearchExecute()
        {
            var message = CheckFields();

            // Same validation as the assistant form: a message made only of tabs and line breaks
            // counts as no error.
            if (!string.IsNullOrEmpty(Regex.Replace(message, @"\t|\n|\r", "")))
            {
                ShowAlert("", message);
                return;
            }
            try
            {
                RentalCarQuery query = GetRentalCarQuery();
                // The wait view model receives the query typed as a SearchQuery.
                ShowViewModel<RentalCarWaitViewModel, SearchQuery>(query);
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, this.GetType().Name + " SearchExecute is failed", false);
            }
        }

        private void OpenLastResultsExecute()
        {
            // The as cast gives null for a query that is not a rental-car query, and
            // ShowResultViewByQueryId then does nothing.
            var lastQuery = _managerService.GetLastQuery() as RentalCarQuery;
            ShowResultViewByQueryId(lastQuery);
        }

        private void OpenPreviousResultsExecute()
        {
            var lastQuery = _managerService.GetLastQuery();

            if (lastQuery != null)
            {
                var previousQuery = _managerService.GetPreviousQuery(lastQuery.Id) as RentalCarQuery;
                ShowResultViewByQueryId(previousQuery);
            }
        }

        /// <summary>
        /// No validation here; the assistant form validates when its own start command runs.
        /// </summary>
        private void OpenTravelAssistantExecute()
        {
            RentalCarQuery query = GetRentalCarQuery();
            ShowViewModel<RentalCarAsistantQueryViewModel, RentalCarQuery>(query);
        }

        protected void ShowResultViewByQueryId(RentalCarQuery query)
        {
            if (query == null)
            {
                return;
            }

            // Results are fetched on a background task, with IsLoading raised around the lookup,
            // and the navigation to ResultRentalCarViewModel happens from that task.
            Task.Run(() =>
            {
                IsLoading = true;
                var results  = _managerService.GetResultsByQueryId(query.Id);
                
                IsLoading = false;

                var resultsWithQuery = new SearchResultsWithQuery()
                {
                    Results = results,
                    Query = query
                };

                ShowViewModel<ResultRentalCarViewModel, SearchResultsWithQuery>(resultsWithQuery);
            });
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            PropertyChanged += OnPropertyChanged;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            PropertyChanged -= OnPropertyChanged;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            try
            {
                // A change to the pickup date re-clamps the return date; failures are only logged.
                if (args.PropertyName.Equals(nameof(PickUpDate)))
                {
                    UpdateReturnDate();
                }
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "RentalCarQueryViewModel OnPropertyChanged is failed", false);

            }
        }

    }
}
