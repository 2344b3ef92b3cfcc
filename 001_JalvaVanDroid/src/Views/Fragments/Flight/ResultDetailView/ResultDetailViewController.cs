/*
 * Shows the full itinerary of one selected flight result, with its price, the city names and codes
 * for each direction, and one inflated card per flight segment. InitControls finds the views and
 * then calls ConfigView, which loads the result with full information, groups its segments by
 * TripNumber and fills the first container and, for a return journey, the second. Each segment
 * card shows times, dates, airport codes, city names, duration, flight number and airline. The buy
 * button's text is bound to the view model, and its click handler, added in SubscribeEvents and
 * removed in UnSubscribeEvents, calls BuyTicket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.CoordinatorLayout.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using JalvaVan.Models;
using JalvaVan.Resources;
using JalvaVan.Services.DataStore;
using JalvaVan.Services.DataStore.AirportDataStore;
using JalvaVan.ViewModels;

namespace JalvaVan.Droid.Views.Fragments.Flight.ResultDetailView
{
    /// <summary>
    /// Presented into content_frame and added to the back stack, so Back returns to the previous
    /// fragment.
    /// </summary>
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("jalvaVan.droid.views.fragments.flight.resultDetailView")]
    public class ResultDetailViewController : BaseFragment<ResultDetailViewModel>
    {
        private LinearLayout _firstContainer;
        private LinearLayout _secondContainer;

        private TextView _cityLabel;
        private TextView _cityCodeLabel;

        private TextView _cityLabel1;
        private TextView _cityCodeLabel1;

        /// <summary>
        /// The result store supplies the segments with full information, and the query store
        /// supplies the city names and codes for each direction.
        /// </summary>
        private FlightResultStore _flightResultStore = new FlightResultStore();
        private FlightQueryStore _flightQueryStore = new FlightQueryStore();

        #region Properties

        #region buttons

        protected Button BuyButtonTicket { get; set; }
        #endregion


        protected CoordinatorLayout ViewLayout { get; set; }


        protected TextView Price { get; set; }

        #endregion

        #region BaseFragmentClass

        protected override int FragmentId => Resource.Layout.fragment_view_result_detail;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;

            var view = base.OnCreateView(inflater, container, savedInstanceState);

            Title = ViewModel.Title;

            return view;
        }

        protected override void BindControls()
        {
            base.BindControls();
            var set = this.CreateBindingSet<ResultDetailViewController, ResultDetailViewModel>();

            // Only the button text is bound; the rest of the screen is filled once in ConfigView.
            set.Bind(BuyButtonTicket).For(v => v.Text).To(vm => vm.TextBuyTicket);

            set.Apply();
        }

        #region Init

        protected override void InitControls(View view)
        {
            base.InitControls(view);

            _firstContainer = view.FindViewById<LinearLayout>(Resource.Id.first_container);
            _secondContainer = view.FindViewById<LinearLayout>(Resource.Id.second_container);

            _cityLabel = view.FindViewById<TextView>(Resource.Id.cityLabel);
            _cityCodeLabel = view.FindViewById<TextView>(Resource.Id.cityCodeLabel);

            _cityLabel1 = view.FindViewById<TextView>(Resource.Id.cityLabel1);
            _cityCodeLabel1 = view.FindViewById<TextView>(Resource.Id.cityCodeLabel1);

            BuyButtonTicket = view.FindViewById<Button>(Resource.Id.button_buy_ticket);
            ViewLayout = view.FindViewById<CoordinatorLayout>(Resource.Id.View_Layout);
            Price = view.FindViewById<TextView>(Resource.Id.textViewPrice);

            ConfigView(view);
        }

        private void ConfigView(View view)
        {
            // The segments come from the store's full-info copy of the result, while the price is
            // read from ViewModel.Result itself.
            var result = _flightResultStore.GetResultWithFullInfo(ViewModel.Result);

            Price.Text = ViewModel.Result.PriceFormat;

            // The count is the number of distinct TripNumber values; for example, segments
            // numbered 1, 1 and 2 form two groups, so the second container is shown.
            var group = result.Trips.GroupBy(t => t.TripNumber).ToList();
            var count = group.Count;

            var roundTripItemFirst = result.Trips.Where(t => t.TripNumber == 1).ToList();
            // The second container starts hidden and is shown only when a second group exists.
            _secondContainer.Visibility = ViewStates.Gone;

            AddTripView(_firstContainer, roundTripItemFirst);

            // Index 0 asks the query store for the outbound direction's cities and codes; index 1
            // below asks for the return direction's.
            _cityLabel.Text = _flightQueryStore.GetCitiesTrip(result.QueryId, 0);
            _cityCodeLabel.Text = _flightQueryStore.GetCodesTrip(result.QueryId, 0);

            if (count > 1)
            {
                _cityLabel1.Text = _flightQueryStore.GetCitiesTrip(result.QueryId, 1);
                _cityCodeLabel1.Text = _flightQueryStore.GetCodesTrip(result.QueryId, 1);
                // The second container takes only the segments with TripNumber 2.
                var roundTripItemSecond = result.Trips.Where(t => t.TripNumber == 2).ToList();

                _secondContainer.Visibility = ViewStates.Visible;

                AddTripView(_secondContainer, roundTripItemSecond);
            }
        }

        /// <summary>
        /// Adds one card per segment, with a separator between consecutive cards but none before
        /// the first; three segments give two separators.
        /// </summary>
        private void AddTripView(LinearLayout container, List<TripInfo> roundTripItems)
        {
            var count = 0;

            foreach (var trip in roundTripItems)
            {
                if (count > 0)
                {
                    var separate = new LinearLayout(Context);
                    // Each separator is 5 pixels high, matches the parent's width, and has margins
                    // of 80 at the sides and 20 above and below.
                    var layoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams
                        .MatchParent, 5);
                    layoutParams.SetMargins(80, 20, 80, 20);
                    separate.LayoutParameters = layoutParams;
                    container.AddView(separate);
                }

                var inflater = LayoutInflater.From(Context);
                // Inflating with a null root and no attachment leaves the card detached until
                // container.AddView adds it.
                var layout = (LinearLayout)inflater.Inflate(
                    Resource.Layout.cell_detail_flight, null, false);
                // Each card reuses the background of the fragment's root layout.
                layout.Background = ViewLayout.Background;
                UpdateFlightTrip(layout, trip);
                container.AddView(layout);

                count++;
            }
        }

        /// <summary>
        /// Fills one segment card; each airport label has three lines: the date, the airport code
        /// and the city name looked up from that code.
        /// </summary>
        private void UpdateFlightTrip(LinearLayout layout, TripInfo trip)
        {
            var departureDate = DateTime.Parse(trip.DepartureDateTime);
            var arrivalDate = DateTime.Parse(trip.ArrivalDateTime);

            var departureTimerLabel = layout.FindViewById<TextView>(Resource.Id.departure_time);
            var arrivalTimerLabel = layout.FindViewById<TextView>(Resource.Id.arrival_time);

            departureTimerLabel.Text = GetTime(departureDate);
            arrivalTimerLabel.Text = GetTime(arrivalDate);

            var departureAirportLabel = layout.FindViewById<TextView>(Resource.Id.departure_airport);
            var arrivalAirportLabel = layout.FindViewById<TextView>(Resource.Id.arrival_airport);

            departureAirportLabel.Text = GetDate(departureDate) + "\n"
                + trip.DepartureAirport + "\n" +
                GetCityNameFromAirportCode(trip.DepartureAirport);
            arrivalAirportLabel.Text = GetDate(arrivalDate) + "\n" +
                trip.ArrivalAirport + "\n" +
                GetCityNameFromAirportCode(trip.ArrivalAirport);

            var durationTimerLabel = layout.FindViewById<TextView>(Resource.Id.timeLabel);
            var flightNumberTimerLabel = layout.FindViewById<TextView>(Resource.Id.aircraftNumberLabel);

            durationTimerLabel.Text = ViewModel.TextDuration + ": " + trip.DurationFormat;
            flightNumberTimerLabel.Text = ViewModel.TextFlightNumber + ": " + trip.FlightNumber;

            var airline = layout.FindViewById<TextView>(Resource.Id.airlineLabel);
            // An empty string is shown when the segment has no carrier.
            airline.Text = trip.Carrier?.AirlineName ?? "";
        }

        private string GetDate(DateTime dateTime)
        {
            return ViewModel.GetShortDateFormat(dateTime);
        }

        private string GetTime(DateTime dateTime)
        {
            return ViewModel.GetTimeFormat(dateTime);
        }

        /// <summary>
        /// A new AirportStore is created for each lookup, so every segment card creates two stores.
        /// </summary>
        private string GetCityNameFromAirportCode(string airportCode)
        {
            var dataStore = new AirportStore();
            return dataStore.GetCityNameByAirportCode(airportCode);
        }
        #endregion

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            BuyButtonTicket.Click += OnBuyTicketClick;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            BuyButtonTicket.Click -= OnBuyTicketClick;
        }

        private void OnBuyTicketClick(object sender, EventArgs e)
        {
            ViewModel.BuyTicket();
        }

        #endregion
    }
}
