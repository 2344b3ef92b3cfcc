/*
 * Shows flight search results grouped by a selectable criterion, such as carrier, service, or
 * departure or arrival time per trip. Input arrives through Prepare or as JSON in the bundle.
 * Prepare builds the filter list from the query, fills the header texts, and then groups all
 * results in the background. The view switches grouping by tag through GroupFilterCommand, and
 * opens a group's details or buys its first result by group index. SelectedGroupType and
 * GroupResults are shared state: the type is always set before the results so the detail-button
 * text matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCrossLib.Helper.Logs;
using Newtonsoft.Json;
using JalvaVan.Models;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Flight;
using JalvaVan.Models.Flight.FlightResultFilter;
using JalvaVan.Models.Flight.FlightResultFilter.GroupResult;
using JalvaVan.Resources.Language;
using JalvaVan.Services.DataStore;
using FlightResultFilter = JalvaVan.Models.Flight.FlightResultFilter;

namespace JalvaVan.ViewModels
{
    public class ResultByGroupAirlineViewModel : BaseFlightResultViewModel<SearchResultsWithQuery>
    {
        #region Properties

        private FlightQuery _query;
        /// <summary>
        /// Read by TextDetailButton; it must be assigned before GroupResults, whose setter raises
        /// the button text change.
        /// </summary>
        private FlightResultFilter.GroupType SelectedGroupType = FlightResultFilter.GroupType.CARRIER;
        private int _passengersCount;
        /// <summary>
        /// Last tag chosen through GroupFilterCommand; the initial background grouping does not
        /// update it.
        /// </summary>
        public int SelectGroupTag;
        /// <summary>
        /// Full result list from Prepare. Each grouping is computed from it afresh, so switching
        /// filters never narrows the data.
        /// </summary>
        private List<FlightSearchResult> _allResults = new List<FlightSearchResult>();
        private List<GroupFilterItem> _groupFilters = new List<GroupFilterItem>();
        private List<GroupFlightResults> _groupResults = new List<GroupFlightResults>();

        public string TextDepartureTime => AppResource.DepartureTime;

        public string TextArrivalTime => AppResource.ArrivalTime;

        /// <summary>
        /// Depends on SelectedGroupType. The SERVICES branch yields the same text as the default.
        /// </summary>
        public override string TextDetailButton
        {
            get
            {
                var text = AppResource.DetailButton;

                if (SelectedGroupType == FlightResultFilter.GroupType.CARRIER)
                {
                    text = AppResource.DetailButtonFromCarrier;
                }
                else if (SelectedGroupType == FlightResultFilter.GroupType.ARRIVAL || SelectedGroupType == FlightResultFilter.GroupType.DEPARTURE)
                {
                    text = AppResource.DetailButtonForTime;
                }
                else if (SelectedGroupType == FlightResultFilter.GroupType.SERVICES)
                {
                    text = AppResource.DetailButton;
                }

                return text;
            }
        }

        public List<GroupFilterItem> GroupFilters => _groupFilters;

        public List<GroupFlightResults> GroupResults
        {
            get => _groupResults;
            set
            {
                _groupResults = value;
                RaisePropertyChanged(() => GroupResults);
                // Also raised here because the button text depends on the grouping that produced
                // these results.
                RaisePropertyChanged(() => TextDetailButton);
            }
        }

        public int PassengersCount
        {
            get => _passengersCount;
            set
            {
                _passengersCount = value;
                RaisePropertyChanged(() => PassengersCount);
            }
        }

        public string PassengersCountText { get; set; }

        public string FlightClass { get; set; }

        public string FlightsDate { get; set; }

        /// <summary>
        /// Header line in the form "date, passenger count text, class", for example "FlightsDate, 3
        /// PASSENGERS-TEXT, CLASS".
        /// </summary>
        public string PassangersCountAndDate => FlightsDate + ", " + PassengersCountText + ", " + FlightClass;

        /// <summary>
        /// Both commands are created lazily on first read and reused afterwards. The int parameter
        /// is a group index here and a filter tag below.
        /// </summary>
        public ICommand ShowDetailAirlineCommand => _showDetailAirlineViewCommand ?? (_showDetailAirlineViewCommand = new MvxCommand<int>((param) => { ShowDetailAirlineExecute(param); }));
        public ICommand GroupFilterCommand => _groupFilterCommand ?? (_groupFilterCommand = new MvxCommand<int>((tag) => { GroupFilterExecute(tag); }));

        private ICommand _showDetailAirlineViewCommand;
        private ICommand _groupFilterCommand;
        private bool buyTicketClicked;
        #endregion

        #region Constructors

        public ResultByGroupAirlineViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
            MvvmCrossLib.Helper.Logs.Logs.LogInfo("ResultByGroupAirlineViewModel create", true);
        }

        /// <summary>
        /// Accepts the same data serialized as FlightResultsWithQuery under "jsonRes" and
        /// repackages it for Prepare. A bad or absent JSON payload is logged and the screen stays
        /// empty.
        /// </summary>
        protected override void InitFromBundle(IMvxBundle parameters)
        {
            if (parameters.Data.ContainsKey("jsonRes"))
            {
                try
                {
                    string jsonRes = parameters.Data["jsonRes"];
                    var result = JsonConvert.DeserializeObject<FlightResultsWithQuery>(jsonRes);
                    var querySearch = new SearchResultsWithQuery();
                    querySearch.Query = result.Query;
                    querySearch.Results = result.ResultList;

                    Prepare(querySearch);
                }
                catch (Exception ex)
                {
                    MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "ResultByGroupAirlineViewModel InitFromBundle is failes", true);
                }
            }
        }
        #endregion
        #region Public methods
        /// <summary>
        /// The filters and the header are ready before the view reads them; the grouping runs on a
        /// background task (DoGroupResults). Failures are only logged.
        /// </summary>
        public override void Prepare(SearchResultsWithQuery parameter)
        {
            {
                try
                {
                    MvvmCrossLib.Helper.Logs.Logs.LogInfo("ResultByGroupAirlineViewModel Prepare", true);
                    var _queryResult = parameter;
                    // Both casts throw if the caller passed another query or result type; the
                    // catch below logs the error and leaves the rest of the screen unset.
                    _query = (FlightQuery)_queryResult.Query;
                    Title = PrepareTitle(_query);
                    _allResults = (List<FlightSearchResult>)_queryResult.Results;

                    // Must come before DoGroupResults, which finds its filter in this list.
                    InitGroupFilters(_query);

                    // Set before PassengersCountText because GetPassengersText reads
                    // _passengersCount.
                    PassengersCount = GetPassengersInfo(_query);
                    PassengersCountText = $"{_passengersCount} {GetPassengersText()}";

                    FlightClass = _query.GetFlightClass().ToUpperInvariant();
                    FlightsDate = GetDateFlights(_query);

                    // Developer mode starts on the services grouping, which only exists in that
                    // mode; otherwise grouping starts by carrier.
                    if (IsDeveloperMode)
                    {
                        DoGroupResults(FlightResultFilter.GroupType.SERVICES);
                    }
                    else
                    {
                        DoGroupResults(FlightResultFilter.GroupType.CARRIER);
                    }
                }
                catch (Exception ex)
                {
                    MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "ResultTableViewModel Prepare is failed", true);
                }
            }
        }

        /// <summary>
        /// Appends filters with tags 0, 1, 2… in insertion order, so a tag is also the filter's
        /// index in _groupFilters. Example without developer mode and two trips: carrier 0, trip 1
        /// departure 1, trip 1 arrival 2, trip 2 departure 3, trip 2 arrival 4. Developer mode
        /// inserts services at 0 and shifts the rest by one.
        /// </summary>
        private void InitGroupFilters(FlightQuery query)
        {
            try
            {
                int i = 0;

                if (IsDeveloperMode)
                {
                    _groupFilters.Add(new GroupFilterItem() { Type = FlightResultFilter.GroupType.SERVICES, Filter = new ServicesGroupFilter(), Name = TextService, Tag = i });
                    i++;
                }

                _groupFilters.Add(new GroupFilterItem() { Type = FlightResultFilter.GroupType.CARRIER, Filter = new CarrierGroupFilter(), Name = TextCarrier, Tag = i });
                i++;

                int index = 0;

                // index is the trip position passed to the time filters; it counts trips, while i
                // counts filters.
                foreach (var flight in query.FlightTrips)
                {
                    var airportFrom = flight.OriginAirportCode;
                    _groupFilters.Add(new GroupFilterItem() { Type = FlightResultFilter.GroupType.DEPARTURE, Filter = new DepartureGroupFilter(index), Name = airportFrom + " " + TextDepartureTime, Tag = i });
                    i++;

                    airportFrom = flight.DestinationAirportCode;
                    _groupFilters.Add(new GroupFilterItem() { Type = FlightResultFilter.GroupType.ARRIVAL, Filter = new ArrivalGroupFilter(index), Name = airportFrom + " " + TextArrivalTime, Tag = i });
                    i++;

                    index++;
                }
            }
            catch(Exception ex)
            {
                MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "ResultByGroupAirlineViewModel InitGroupFilters is failed", true);
            }
        }

        /// <summary>
        /// Returns the tags of every filter of one type; in the two-trip example above, DEPARTURE
        /// gives [1, 3].
        /// </summary>
        public List<int> GetButtonByIndex(FlightResultFilter.GroupType groupType)
        {
            return _groupFilters.Where(x => (x.Type == groupType)).ToList().Select(tag => tag.Tag).ToList();
        }

        /// <summary>
        /// Uses only the first trip's airports. A query with the ROUNDTRIP flag gives "A &lt;-&gt;
        /// B", anything else gives "A -&gt; B".
        /// </summary>
        private string PrepareTitle(FlightQuery query)
        {
            string delimenter = " -> ";
            if (query.FlightType.HasFlag(FlightQueryType.ROUNDTRIP))
            {
                delimenter = " <-> ";
            }

            var flight = query.FlightTrips.First();
            return flight.OriginAirportCode + delimenter + flight.DestinationAirportCode;
        }

        private void ShowDetailAirlineExecute(int section)
        {
            // The List indexer throws for an index outside GroupResults; the null check covers
            // only a null entry.
            var airlineResult = GroupResults[section];
            if (airlineResult==null)
            {
                return;
            }
            var groupResults = new GroupResults
            {
                GroupName = airlineResult.NameGroup,
                Results = airlineResult.Results
            };
            ShowViewModel<ResultAirlineViewModel, GroupResults>(groupResults);
        }
        #endregion

        #region BuyTicket
        /// <summary>
        /// The flag keeps a repeated call from buying again while this one is running. An empty or
        /// null group clears the flag and returns. Otherwise only the group's first result is
        /// bought.
        /// </summary>
        public override void BuyTicket(int indexResult)
        {
            if (buyTicketClicked==false)
            {
                buyTicketClicked = true;
                var result = GroupResults[indexResult];
                if (result == null || !result.Results.Any())
                {
                    buyTicketClicked = false;
                    return;
                }
                BuyTicketViaBrowser(result.Results.First());
                buyTicketClicked = false;
            }
        }
        #endregion

        #region FilterResults
        /// <summary>
        /// The tag is used directly as the index into _groupFilters, which is valid because of how
        /// InitGroupFilters numbers the tags. Out-of-range tags are ignored. The grouping runs on
        /// the calling thread, unlike DoGroupResults.
        /// </summary>
        private void GroupFilterExecute(int tag)
        {
            try
            {
                if (tag < 0 || tag >= _groupFilters.Count())
                {
                    return;
                }

                SelectGroupTag = tag;
                var groupFilter = _groupFilters[tag];
                SelectedGroupType = groupFilter.Type;
                GroupResults = groupFilter.Filter.GroupResults(_allResults);
            }
            catch(Exception ex)
            {
                MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "ResultByGroupAirlineViewModel GroupFilterExecute is failed", true);
            }
        }

        /// <summary>
        /// Grouping runs on a thread-pool task, so Prepare returns before GroupResults is filled.
        /// Errors inside the task, including a missing filter, are only logged.
        /// </summary>
        private void DoGroupResults(FlightResultFilter.GroupType groupType)
        {
            Task.Run(() =>
            {
                try
                {
                    SelectedGroupType = groupType;
                    IGroupFilter groupFilter = GetGropFilterByType(groupType);
                    GroupResults = groupFilter.GroupResults(_allResults);
                }
                catch(Exception ex)
                {
                    MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "ResultByGroupAirlineViewModel DoGroupResults is failed", true);
                }
            });
        }

        private IGroupFilter GetGropFilterByType(FlightResultFilter.GroupType groupType)
        {
            // First() throws when no filter of the type exists, for example SERVICES outside
            // developer mode.
            return _groupFilters.Where(f => f.Type == groupType).First().Filter;
        }

        /// <summary>
        /// Counts adults, seniors and children. For example 2 + 0 + 1 gives 3.
        /// </summary>
        private int GetPassengersInfo(FlightQuery query)
        {
            return query.AdultsCount + query.SeniorsCount + query.ChildrenCount;
        }

        /// <summary>
        /// Picks a word form from the count: 1 gives TextPassenger; a last digit of 2–4 gives
        /// TextResultsEndWithA, so 3, 12 and 22 all take it; anything else gives TextResultsEnd, so
        /// 0, 5, 11 and 21 take it.
        /// </summary>
        private string GetPassengersText ()
        {
            var passengers = "";
            if (_passengersCount == 1)
            {
                passengers = TextPassenger.ToUpperInvariant();
            }
            else if (_passengersCount % 10 > 1 && _passengersCount % 10 < 5)
            {
                passengers = TextResultsEndWithA.ToUpperInvariant();
            }
            else
            {
                passengers = TextResultsEnd.ToUpperInvariant();
            }
            return passengers;
        }

        private string GetDateFlights (FlightQuery query)
        {
            string departureDate = "";
            string dateTitle = "";

            var firstFlightTrip = query.FlightTrips.First();

            departureDate = GetVeryShortDateFormat(firstFlightTrip.Date);

            // Uses exact equality rather than HasFlag as in PrepareTitle, so only a FlightType
            // equal to ROUNDTRIP shows the last trip's date. Every other type shows TextOneWay
            // after the dash.
            if (query.FlightType == FlightQueryType.ROUNDTRIP)
            {
                var roundTripdate = query.FlightTrips.Last().Date;

                var returnDate = GetVeryShortDateFormat(roundTripdate);

                dateTitle = returnDate;
            }
            else
            {
                dateTitle = TextOneWay;
            }
            return departureDate + "-" + dateTitle;
        }
        #endregion

        /// <summary>
        /// Closes this screen first. Only if the query came from a repeated task does it then open
        /// the repeated-tasks list; a null _query skips that.
        /// </summary>
        public void OnBack()
        {
            Close();
            if (_query?.QueryType == SearchQueryType.REPEATED_QUERY)
            {
                ShowViewModel<HistoryRepeatedSearchViewModel>();
            }
        }
    }
}
