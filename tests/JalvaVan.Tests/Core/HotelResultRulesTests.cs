/*
 * Builds a results view model from the three fixed hotels through Results<T>, then checks the
 * names it lists, in order, after sort taps, after a round trip through the filter screen, and on
 * the map. The filter screen is reached as the app reaches it: ShowFilterViewCommand asks the
 * recording navigation for the screen, the test takes the HotelFilterItem handed over, gives it to
 * a new HotelsFiltersViewModel, and closes that to apply the choice. ViewAppearing is always
 * paired with ViewDisappearing in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Flight.AirportModels;
using JalvaVan.Models.Hotels;
using JalvaVan.Models.Hotels.HotelResultFilter;
using JalvaVan.Models.Map;
using JalvaVan.ViewModels.Hotels;
using JalvaVan.ViewModels.Hotels.Enum;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace JalvaVan.Tests.Core
{
    /// <summary>
    /// The hotel results screen's rules: each sort and its second tap, the filter screen's ranges
    /// applied through "hotel_filter_apply" and cleared again, and the map's distances from a point.
    /// </summary>
    public class HotelResultRulesTests
    {
        private readonly RecordingNavigation _navigation = new RecordingNavigation();

        public HotelResultRulesTests() => CoreTestApp.EnsureStarted();

        // name, price, stars, guest rating, miles from the centre; the store gives them cheapest first
        private static readonly (string Name, double Price, int Stars, int Rating, double Distance)[] Hotels =
        {
            ("B", 100, 5, 9, 0.5), ("C", 200, 4, 8, 1.0), ("A", 300, 3, 7, 2.0),
        };

        /// <summary>
        /// Taps are counted from the store's order B, C, A. Prices 100, 200, 300 already open
        /// ascending, so one tap gives ACB. Stars 5, 4, 3 and rating 9, 8, 7 give BCA on one tap
        /// and ACB on two. Distances 0.5, 1.0, 2.0 give the nearest first, BCA, then ACB.
        /// </summary>
        public static TheoryData<HotelSortType, int, string> Sorts => new()
        {
            // The list opens cheapest first, so a tap on price gives the dearest first.
            { HotelSortType.PRICE, 1, "ACB" }, { HotelSortType.PRICE, 2, "BCA" },
            { HotelSortType.STARS, 1, "BCA" }, { HotelSortType.STARS, 2, "ACB" },
            { HotelSortType.RATING, 1, "BCA" }, { HotelSortType.RATING, 2, "ACB" },
            { HotelSortType.DISTANCE, 1, "BCA" }, { HotelSortType.DISTANCE, 2, "ACB" },
        };

        [Theory]
        [MemberData(nameof(Sorts))]
        public void SortsByEachTypeAndReversesOnTheSecondTap(HotelSortType type, int taps, string order)
        {
            var results = Results<ResultHotelsViewModel>();
            for (int i = 0; i < taps; i++)
                results.SortResultCommand.Execute((int)type);

            Assert.Equal(order, Names(results));
        }

        /// <summary>
        /// The label only names the case. The expected lists treat bounds as inclusive: rating from
        /// 8 keeps C at 8, up to 1 mile keeps C at 1.0, and 1 to 2 miles keeps C and A while
        /// dropping B at 0.5.
        /// </summary>
        public static TheoryData<string, Action<HotelsFiltersViewModel>, string> Filters => new()
        {
            { "four stars or more", f => f.SelectedStar = 4, "BC" },
            { "the filter screen's all", f => f.SelectedStar = 1, "BCA" },
            { "price 150 to 250", f => { f.FilterPriceFrom = 150; f.FilterPriceTo = 250; }, "C" },
            { "rating from 8", f => f.FilterRatingFrom = 8, "BC" },
            { "distance up to 1 mile", f => f.FilterDistanceTo = 1, "BC" },
            { "distance from 1 to 2 miles", f => { f.FilterDistanceFrom = 1; f.FilterDistanceTo = 2; }, "CA" },
        };

        [Theory]
        [MemberData(nameof(Filters))]
        public void TheFilterScreenNarrowsTheListAndItsClearRestoresIt(string _, Action<HotelsFiltersViewModel> choose, string shown)
        {
            var results = Results<ResultHotelsViewModel>();
            results.ViewAppearing();
            try
            {
                results.ShowFilterViewCommand.Execute(null);
                var filter = new HotelsFiltersViewModel(NullLoggerFactory.Instance, _navigation);
                filter.Prepare((HotelFilterItem)_navigation.Shown.Single(s => s.ViewModel == typeof(HotelsFiltersViewModel)).Parameter);
                // The price slider spans the cheapest and the dearest result, 100 and 300.
                Assert.Equal(new[] { 100.0, 300.0 }, new[] { filter.SelectedPriceMin, filter.SelectedPriceMax });

                choose(filter);
                filter.CloseView();
                Assert.Equal(shown, Settled(results, shown));

                filter.ClearFilter();
                filter.CloseView();
                Assert.Equal("BCA", Settled(results, "BCA"));
            }
            finally
            {
                results.ViewDisappearing();
            }
        }

        [Fact]
        public void TheMapMeasuresMilesFromTheQueryPointAndShowsOnlyTheBoundsChosen()
        {
            // A tenth of a degree of latitude is 6.91 miles, a degree of longitude on the equator 69.09.
            var map = Results<MapResultHotelsViewModel>(new MapItem { Lat = 0, Lon = 0 }, (0.1, 0), (0, 1), (0, -0.05));
            map.ViewAppearing();
            try
            {
                map.ShowFilterViewCommand.Execute(null);
                var filter = (HotelFilterItem)_navigation.Shown.Last().Parameter;
                // These distances come from the coordinates, not the hotels' Distance of 0.5, 1.0
                // and 2.0: A at 0.05° longitude is 3.45 miles, B at 0.1° latitude 6.91, and C at
                // 1° longitude 69.09, sorted.
                Assert.Equal(new[] { 3.45, 6.91, 69.09 }, filter.DistanceRange);
                Assert.False(map.IsShowMaxDistance, "no bound chosen yet");

                filter.DistanceTo = 10;
                // Here the filter view model gets the item through Filter rather than Prepare;
                // closing it applies the 10-mile bound.
                new HotelsFiltersViewModel(NullLoggerFactory.Instance, _navigation) { Filter = filter }.CloseView();

                // B at 6.91 and A at 3.45 miles are within 10, C at 69.09 is not; the two kept
                // stay in price order.
                Assert.Equal("BA", Settled(map, "BA"));
                Assert.True(map.IsShowMaxDistance);
                Assert.False(map.IsShowMinDistance);
            }
            finally
            {
                map.ViewDisappearing();
            }
        }

        /// <summary>
        /// Places are matched to Hotels by index, so when given there must be one per hotel;
        /// without them every hotel sits at 0, 0. T is built through its (logger factory,
        /// navigation) constructor, and MapPoint stays null unless a point is passed.
        /// </summary>
        private T Results<T>(MapItem point = null, params (double Lat, double Lon)[] places) where T : ResultHotelsViewModel
        {
            var results = Hotels.Select((h, i) => new HotelSearchResult
            {
                HotelName = h.Name, Price = h.Price, Stars = h.Stars, CurrencyCode = "USD",
                Info = new HotelResultInfo
                {
                    Rating = h.Rating, Distance = h.Distance,
                    Lat = places.Length > 0 ? places[i].Lat : 0, Lon = places.Length > 0 ? places[i].Lon : 0,
                },
            }).ToList();
            var query = new HotelsQuery { CityId = 25, CityName = "Paris", AdultsCount = 1, Rooms = 1, DateCheckIn = DateTime.Today.AddDays(7), DateCheckOut = DateTime.Today.AddDays(8), MapPoint = point };
            var viewModel = (T)Activator.CreateInstance(typeof(T), NullLoggerFactory.Instance, _navigation);
            viewModel.Prepare(new SearchResultsWithQuery { Query = query, Results = results });
            return viewModel;
        }

        private static string Names(ResultHotelsViewModel results) => string.Concat(results.HotelsResults.Select(r => r.HotelName));

        /// <summary>The list once the filter (applied off the UI thread) shows what is expected, or what it shows after a while.</summary>
        private static string Settled(ResultHotelsViewModel results, string expected)
        {
            // Up to 100 waits of 20 ms, about two seconds, until the names match and loading is
            // over; the names are returned even on time-out so the assertion shows what the list
            // holds.
            for (int i = 0; i < 100 && (Names(results) != expected || results.IsLoading); i++)
                Thread.Sleep(20);
            return Names(results);
        }
    }
}
