/*
 * Backs the main flight search form. On showing, it refills the form from the most recently stored
 * query and sets the last-results and previous-results flags; on disappearing, it stores the form
 * back, so edits survive leaving the screen. Its commands validate the form and hand a FlightQuery
 * to the waiting screen, open stored results for the last or previous query, or pass the current
 * form to the repeated-search screen. The inherited _managerService is the store for all of these
 * queries.
 */
using System;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using static JalvaVan.Helpers.DeveloperOptions;
using MvvmCrossLib.Helper.Logs;
using JalvaVan.ViewModels.Flight;
using JalvaVan.Resources.Language;
using System.Text.RegularExpressions;
using System.Linq;
using JalvaVan.Models;
using JalvaVan.Services;

namespace JalvaVan.ViewModels
{
    public class FlightQueryViewModel : BaseFlightQueryViewModel<FlightQuery>
    {

        /// <summary>
        /// Identifies this screen by its class name, which is "FlightQueryViewModel".
        /// </summary>
        public string PagedViewId => nameof(FlightQueryViewModel);

        private bool isExistLastResult;
        /// <summary>
        /// Задает или возвращает состояние есть ли поисковый запрос с сохраненными результатми
        /// </summary>
        public bool IsExistLastResult
        {
            get => isExistLastResult;
            set
            {
                SetProperty(ref isExistLastResult, value);
            }
        }

        private bool isExistPreviousResult;
        /// <summary>
        ///  Задает или возвращает состояние, есть ли поисковый запрос раньше, с сохраненными результатами
        /// </summary>
        public bool IsExistPreviousResult
        {
            get => isExistPreviousResult;
            set
            {
                SetProperty(ref isExistPreviousResult, value);
            }
        }

        /// <summary>
        /// Three spaces on each side pad the bound captions. The WithoutSpace variants below give
        /// the bare text and turn a null resource into an empty string.
        /// </summary>
        public string TextSearchButton => "   " + AppResource.SearchNow + "   ";
        public string TextAssistantButton => "   " + AppResource.TravelAssistant + "   ";
        public string TextLastResultButton => "   " + AppResource.LastResults + "   ";
        public string TextPreviousResultButton => "   " + AppResource.PreviousResults + "   ";

        public string TextSearchButtonWithoutSpace => AppResource.SearchNow ?? "";
        public string TextAssistantButtonWithoutSpace => AppResource.TravelAssistant ?? "";
        public string TextLastResultButtonWithoutSpace => AppResource.LastResults ?? "";
        public string TextPreviousResultButtonWithoutSpace => AppResource.PreviousResults ?? "";

        public FlightQueryViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
        }


        #region View lifecycle

        /// <summary>
        /// The flags are set only when a last query exists; with none, both keep their earlier
        /// values. The previous-results flag depends on finding a query stored before the last
        /// one's Id.
        /// </summary>
        public override void OnShowView()
        {
            base.OnShowView();

            LoadQuery();
            var queryCrytch = _managerService.GetLastQuery();
            if (queryCrytch != null)
            {
                IsExistLastResult = true;
                IsExistPreviousResult = _managerService.GetPreviousQuery(queryCrytch.Id) != null;
            }
        }

        /// <summary>
        /// Saving here pairs with LoadQuery in OnShowView, so the form is restored the next time
        /// the view appears.
        /// </summary>
        public override void ViewDisappearing()
        {
            base.ViewDisappearing();
            SaveQuery();

        }


        #endregion

        public void SaveQuery()
        {
            _managerService.SavedQuery(GetFlightQuery());
        }


        public override void ShowMenu()
        {
            ShowViewModel<MenuViewModel>();
        }

        /// <summary>
        /// Copies the most recent stored query of any kind into the form. If that query is not a
        /// FlightQuery, the as-cast gives null, the fields stay untouched and the method returns
        /// false.
        /// </summary>
        private bool LoadQuery()
        {
            var query = _managerService.GetLastAnyQuery() as FlightQuery;
            if (query != null)
            {
                var queryType = query.FlightType;
                // Origin, destination and departure date come from the first trip, and a round
                // trip takes its return date from the last trip. First() throws if the query has
                // no trips.
                var firstTrip = query.FlightTrips.First();
                var lastTrip = query.FlightTrips.Last();

                CodeOriginAirport = firstTrip.OriginAirportCode;
                CodeDestinationAirport = firstTrip.DestinationAirportCode;
                DepartureDate = firstTrip.Date;
                IsNonStop = query.IsNonStop;
                // HasFlag means any type that includes the ROUNDTRIP bit is treated as a round
                // trip.
                if (queryType.HasFlag(FlightQueryType.ROUNDTRIP))
                {
                    IsCheckRoundTrip = true;
                    ReturnDate = lastTrip.Date;
                }
                else
                {
                    IsCheckRoundTrip = false;
                }
                AdultsCount = query.AdultsCount;
                SeniorsCount = query.SeniorsCount;
                ChildrenCount = query.ChildrenCount;
                // The enum's numeric value is used directly as the picker index, so the enum order
                // must match the order of the picker's items.
                CabinClassTypeIndex = (int)query.CabinClass;

                return true;
            }
            return false;
        }

        #region Command

        private ICommand _searchCommand;
        private ICommand _openLastResultsCommand;
        private ICommand _openPreviousResultsCommand;
        private ICommand _noticePriceCommand;


        /// <summary>
        /// Each command is created on first access and then reused.
        /// </summary>
        public ICommand SearchCommand => _searchCommand ?? (_searchCommand = new MvxCommand(SearchExecute));
        public ICommand OpenLastResultsCommand => _openLastResultsCommand ?? (_openLastResultsCommand = new MvxCommand(OpenLastResultsExecute));
        public ICommand OpenPreviousResultsCommand => _openPreviousResultsCommand ?? (_openPreviousResultsCommand = new MvxCommand(OpenPreviousResultsExecute));
        public ICommand NoticePriceCommand => _noticePriceCommand ?? (_noticePriceCommand = new MvxCommand(NoticePriceExecute));

        /// <summary>
        /// CheckFields returns the validation messages. Tabs and line breaks are stripped only to
        /// test for emptiness, so a string of just "\n" counts as valid, while the alert shows the
        /// unstripped text.
        /// </summary>
        private void SearchExecute()
        {
            var validateString = CheckFields();
            var t = Regex.Replace(validateString, "\\t|\\n|\\r", "");
            if (!string.IsNullOrEmpty(t))
            {
                ShowAlert("", validateString);
                return;
            }
            // Exceptions from building the query or navigating are logged and swallowed, so the
            // view stays on this screen.
            try
            {
                var query = GetFlightQuery();
                ShowViewModel<FlightWaitViewModel, Models.BaseSearchObject.SearchQuery>(query);
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, $"{this.GetType().Name} SearchExecute is failed");
            }
        }

        private void OpenLastResultsExecute()
        {
            // The as-cast gives null when the last query is not a flight query, and that null is
            // passed on.
            FlightQuery lastQuery = _managerService.GetLastQuery() as FlightQuery;
            ShowResultViewByQueryId(lastQuery);
        }

        /// <summary>
        /// Does nothing when no last query exists; otherwise it opens the results of the query
        /// stored before it.
        /// </summary>
        private void OpenPreviousResultsExecute()
        {
            var lastQueryCrtch = _managerService.GetLastQuery();
            if (lastQueryCrtch != null)
            {
                var previousQuery = _managerService.GetPreviousQuery(lastQueryCrtch.Id) as FlightQuery;
                ShowResultViewByQueryId(previousQuery);
            }
        }
        /// <summary>
        /// No validation runs here; the repeated-search screen validates when its start command
        /// runs.
        /// </summary>
        private void NoticePriceExecute()
        {
            var query = GetFlightQuery();
            ShowViewModel<RepeatedQueryViewModel, FlightQuery>(query);
        }
        #endregion Command
    }
}
