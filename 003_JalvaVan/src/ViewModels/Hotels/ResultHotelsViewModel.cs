/*
 * Shows hotel search results and lets the user sort them, filter them, open a map or open a
 * hotel's details. Prepare takes the results with their query and keeps two collections: an
 * untouched full set in _allHotelsResults and a displayed list in HotelsResults. It then builds
 * the sort-key tables and the initial filter ranges from the full set. Applying a filter always
 * starts again from the full set and then reapplies the current sort to the new list. Sorting,
 * filtering and the map depend on Query, Filter and the sort dictionaries, so Prepare must run
 * before them.
 */
using MvvmCross.Commands;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Flight.AirportModels;
using JalvaVan.Models.Hotels;
using JalvaVan.Models.Hotels.HotelResultFilter;
using JalvaVan.Resources.Language;
using JalvaVan.Services.DataStore.Hotels;
using JalvaVan.Services.HotelsSearchServices;
using JalvaVan.ViewModels.Hotels.Enum;
using MvvmCrossLib.Helper.Logs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCrossLib.EventFirer;

namespace JalvaVan.ViewModels.Hotels
{
    public class ResultHotelsViewModel : BaseOpenBrowserViewModel<SearchResultsWithQuery>
    {
        /// <summary>
        /// Holds the sort type applied last. It keeps HotelSortType's default value until
        /// ApplySortResults sets it.
        /// </summary>
        private HotelSortType _selectSortIndex;

        private ICommand _openMapResultsCommand;
        private ICommand _showFilterViewCommand;
        private ICommand _sortResultCommand;

        protected HotelsQuery Query { get; set; }

        protected HotelFilterItem Filter { get; set; }

        public string PassengersCountText { get; set; }

        public string DateFormatText { get; set; }

        public string RoomsCountText { get; set; }

        /// <summary>
        /// Maps each sort type to the key selector passed to OrderBy and OrderByDescending;
        /// InitSort fills it.
        /// </summary>
        private Dictionary<HotelSortType, Func<HotelSearchResult, object>> _sortFunc = new Dictionary<HotelSortType, Func<HotelSearchResult, object>>();
        /// <summary>
        /// Stores the current direction for each sort type: true sorts ascending, false sorts
        /// descending.
        /// </summary>
        private Dictionary<HotelSortType, bool> _sortFuncState = new Dictionary<HotelSortType, bool>();

        /// <summary>
        /// Full unfiltered result set, used as the source for filtering, for building ranges and
        /// for the map view.
        /// </summary>
        protected MvxObservableCollection<HotelSearchResult> _allHotelsResults = new MvxObservableCollection<HotelSearchResult>();
        /// <summary>
        /// Displayed list; sorting and filtering replace it with a new collection instead of
        /// editing it in place.
        /// </summary>
        private MvxObservableCollection<HotelSearchResult> _hotelsResults = new MvxObservableCollection<HotelSearchResult>();

        public string TextMap => AppResource.Map;
        public string TextLastFilterButton => AppResource.FiltersText;
        public string TextMapView => AppResource.MapViewText;
        public string TextPrice => AppResource.Price;
        public string TextStars => AppResource.Stars;
        public string TextRating => AppResource.RatingText;
        public string TextDistance => AppResource.DistanceText;

        /// <summary>
        /// Joins the check-in and check-out short dates with "-", then adds ", " and the passenger
        /// text.
        /// </summary>
        public string HotelDateAndGuestAndRoom => GetDateFormat(Query) + ", " + Query.GetPassengersFormatText();

        public MvxObservableCollection<HotelSearchResult> HotelsResults
        {
            get => _hotelsResults;
            set
            {
                // Replacing the collection raises a change notification for binders. Prepare
                // writes the backing field directly, so no notification is raised there.
                _hotelsResults = value;
                RaisePropertyChanged(() => HotelsResults);
            }
        }

        public City QueryCity => Query.City;

        public ResultHotelsViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {

        }

        public ICommand OpenMapResultsCommand => _openMapResultsCommand ?? (_openMapResultsCommand = new MvxCommand(OpenMapResultsExecute));

        private void OpenMapResultsExecute()
        {
            // The map receives the full result set, not the filtered or sorted list the user sees.
            SearchResultsWithQuery mapObj = new SearchResultsWithQuery()
            {
                Results = _allHotelsResults,
                Query = Query
            };
            ShowViewModel<MapResultHotelsViewModel, SearchResultsWithQuery>(mapObj);
        }

        public ICommand ShowFilterViewCommand => _showFilterViewCommand ?? (_showFilterViewCommand = new MvxCommand(ShowFilterExecute));

        private void ShowFilterExecute()
        {
            // The distance bounds are refreshed from the full results before the same Filter
            // object is handed to the filter view.
            ChangeDistanceFilter();
            ShowViewModel<HotelsFiltersViewModel, HotelFilterItem>(Filter);
        }

        /// <summary>
        /// Изменение результата с фильтром по расстоянию
        /// </summary>
        private void ChangeDistanceFilter()
        {
            var distanceRange = GetDistanceHotelsFromPoint();
            // If either list is empty, the range counts as changed only when exactly one of them
            // is empty. Otherwise the first (smallest) and last (largest) values are compared.
            // Example: stored [0.5, 3.0] against new [0.5, 2.0] differ at the end, so rangeChanged
            // is true.
            var rangeChanged = !distanceRange.Any() || !Filter.DistanceRange.Any()
                ? distanceRange.Any() != Filter.DistanceRange.Any()
                : Math.Abs(distanceRange.First() - Filter.DistanceRange.First()) > Double.Epsilon || Math.Abs(distanceRange.Last() - Filter.DistanceRange.Last()) > Double.Epsilon;
            if(rangeChanged)
            {
                Filter.DistanceRange = distanceRange;
                // A changed range drops the user's earlier distance bounds by resetting both to 0.
                Filter.DistanceFrom = 0;
                Filter.DistanceTo = 0;
            }
        }

        public ICommand SortResultCommand => _sortResultCommand ?? (_sortResultCommand = new MvxCommand<HotelSortType>(SortResultExecute));

        private void SortResultExecute(HotelSortType type)
        {
            // The indexer throws if InitSort has not added this type.
            var state = _sortFuncState[type];
            // Picking the active type again flips its stored direction, while picking another type
            // reuses that type's last direction. Example: with PRICE active and ascending, tapping
            // PRICE sorts descending; tapping STARS next sorts by its stored false, which is
            // descending.
            if (_selectSortIndex == type)
            {
                _sortFuncState[type] = !_sortFuncState[type];
                state = _sortFuncState[type];
            }
            ApplySortResults(type, state);
        }

        private void ApplySortResults(HotelSortType type, bool state)
        {
            var func = _sortFunc[type];
            if (func != null)
            {
                if (state)
                {
                    // Sorts the currently displayed list, so any filtering is kept. The result is
                    // assigned through the property so the view is notified.
                    HotelsResults = new MvxObservableCollection<HotelSearchResult>(HotelsResults.OrderBy(func));
                }
                else
                {
                    HotelsResults = new MvxObservableCollection<HotelSearchResult>(HotelsResults.OrderByDescending(func));
                }
                // The active type changes only when a selector was found.
                _selectSortIndex = type;
            }
        }

        public string GetImageSort(int tag)
        {
            var result = "sortDown";
            // The tag is cast to HotelSortType. The icon reflects that type's stored direction,
            // whether or not it is the active sort.
            if (_sortFuncState[(HotelSortType)tag])
            {
                result = "sortUp";
            }
            return result;
        }

        public override void Prepare(SearchResultsWithQuery parameter)
        {
            try
            {
                SearchResultsWithQuery searchResults = parameter;

                // The casts here and on the results throw if the payload has other types; the
                // catch below logs the error and leaves the view model partly initialised.
                Query = (HotelsQuery)searchResults.Query;
                Title = PrepareTitle(Query);
                PassengersCountText = Query.GetPassengersFormatText() ?? "";
                DateFormatText = GetDateFormat(Query);
                RoomsCountText = GetRoomsFormat(Query);

                var hotelResults = (IEnumerable<HotelSearchResult>)searchResults.Results;
                // Two separate collections are built from one sequence, so reordering the
                // displayed list leaves the full set intact.
                _hotelsResults = new MvxObservableCollection<HotelSearchResult>(hotelResults);
                _allHotelsResults = new MvxObservableCollection<HotelSearchResult>(hotelResults);

                InitSort();
                InitFilter();
            }
            catch (Exception ex)
            {
                MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "ResultHotelsViewModel Prepare is failed", false);
            }
        }

        private void InitSort()
        {
            _sortFunc.Add(HotelSortType.PRICE, (r) => { return r.Price; });
            _sortFunc.Add(HotelSortType.STARS, (r) => { return r.Stars; });
            _sortFunc.Add(HotelSortType.DISTANCE, (r) => { return r.Distance; });
            _sortFunc.Add(HotelSortType.RATING, (r) => { return r.Rating; });

            // Initial directions: price and distance ascending, stars and rating descending.
            _sortFuncState.Add(HotelSortType.PRICE, true);
            _sortFuncState.Add(HotelSortType.STARS, false);
            _sortFuncState.Add(HotelSortType.DISTANCE, true);
            _sortFuncState.Add(HotelSortType.RATING, false);
        }

        private void InitFilter()
        {
            var distanceRange = GetDistanceHotelsFromPoint();
            // Stars starts at 0, and each range is the distinct values of the full set in
            // ascending order. Example: prices 120, 80 and 120 give [80, 120].
            Filter = new HotelFilterItem()
            {
                Stars = 0,
                PriceRange = _allHotelsResults.GroupBy(r => r.Price).OrderBy(g => g.First().Price).Select(r => r.First().Price).ToList(),
                DistanceRange =  distanceRange,
                RatingRange = _allHotelsResults.GroupBy(r => r.Rating).OrderBy(g => g.First().Rating).Select(r => r.First().Rating).ToList()
       
            };
        }

        /// <summary>
        /// Distinct distances in ascending order; empty when there are no results.
        /// </summary>
        protected virtual List<double> GetDistanceHotelsFromPoint()
        {
            // Example: distances 2.0, 0.5 and 2.0 group into [0.5, 2.0].
            return _allHotelsResults.GroupBy(r => r.Distance).OrderBy(g => g.First().Distance).Select(r => r.First().Distance).ToList();
        }

        private string GetDateFormat(HotelsQuery query)
        {
            // Only the date part of each check-in and check-out value is formatted.
            string checkIn = GetVeryShortDateFormat(query.DateCheckIn.Date);
            string checkOut = GetVeryShortDateFormat(query.DateCheckOut.Date);
            string format = checkIn + "-" + checkOut;
            return format;
        }

        private string GetRoomsFormat(HotelsQuery query)
        {
            int rooms = query.Rooms;
            string text = AppResource.Rooms;
            // Only exactly 1 gets the singular label; 0 and 2 or more use the plural, e.g. 3 gives
            // "3 " followed by the plural text.
            if (rooms == 1)
            {
                text = AppResource.Room;
            }
            return rooms + " " + text;
        }

        private string PrepareTitle(HotelsQuery query)
        {
            var city = query.CityName;
            // Returns an empty title when the query has no city name.
            return city ?? "";
        }

        public void OnBack()
        {
            Close();
        }

        public async void ShowDetailView(int row)
        {
            HotelResultStore resultStore = new HotelResultStore();
            // Rows outside 0 to Count-1 are ignored, so IsLoading is not touched for them.
            if (row > -1 && row < HotelsResults.Count)
            {
                IsLoading = true;
                var result = HotelsResults[row];
                // A hotel missing from the local store is opened by its link in the browser
                // instead of the detail view.
                if (resultStore.GetHotelById(result.HotelId) == null)
                {
                    OpenResultInBrowser(result.Link);
                }
                else
                {
                    // Details are fetched only when the result is not yet marked as detailed, and
                    // the fetch is awaited before the lookup below.
                    if (!result.IsDetail)
                    {
                        ManagerHotelsService managerHotelsService = new ManagerHotelsService();
                        await managerHotelsService.GetHotelDetail(result);
                    }

                    // The result is read again from the store by Id rather than passing the
                    // in-memory row to the detail view.
                    var resultHotel = resultStore.GetResultsById(result.Id);
                    var obj = new SearchResultWithQuery
                    {
                        Result = resultHotel,
                        Query = Query
                    };
                    ShowViewModel<ResultDetailHotelsViewModel, SearchResultWithQuery>(obj);
                }

                // Loading is cleared after both branches.
                IsLoading = false;
            }
        }

        public int GetRowByCoordinaties(double lat, double lon)
        {
            int result = -1;
            // Uses exact floating-point equality on both coordinates. The index of the first match
            // in the displayed list is returned, or -1 when nothing matches.
            var resultList = HotelsResults.Where(r => r.Lat == lat && r.Lon == lon).ToList();
            if (resultList.Count > 0)
            {
                var first = resultList.First();
                result = HotelsResults.IndexOf(first);
            }
            return result;
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            // Filter results arrive through the "hotel_filter_apply" event instead of a navigation
            // result.
            SafePartnerEventFirer.Instance.Subscribe("hotel_filter_apply", OnFilterApply);
        }

        protected virtual void OnFilterApply(object sender, EventArgs<object> evt)
        {
            // Runs on a background task. If the event value is not a HotelFilterItem, Filter
            // becomes null and the next line throws inside that task.
            Task.Run(() =>
            {
                IsLoading = true;

                Filter = evt.Value as HotelFilterItem;
                Filter.MapPoint = Query.MapPoint;
                FilterResult(Filter);
                // Filtering drops the previous ordering, so the active sort is reapplied with its
                // stored direction.
                ApplySortResults(_selectSortIndex, _sortFuncState[_selectSortIndex]);

                IsLoading = false;
            });
        }

        private void FilterResult(HotelFilterItem filter)
        {
            // HotelsResultList is given the filter style and the filter. The full set is added to
            // it, and its filtered output becomes the new displayed list.
            var hotelFilter = new HotelsResultList(GetFilterStyle(), filter);
            hotelFilter.AddRange(_allHotelsResults.ToList());
            HotelsResults = new MvxObservableCollection<HotelSearchResult>(hotelFilter.GetFilterResults());
        }

        protected virtual HotelFilterStyle GetFilterStyle()
        {
            // Enables all four criteria; subclasses can override this to use fewer.
            return HotelFilterStyle.STAR | HotelFilterStyle.DISTANCE | HotelFilterStyle.PRICE | HotelFilterStyle.RATING;
        }
    }
}
