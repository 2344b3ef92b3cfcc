/*
 * Displays one flight search result as a reusable row: the price, the airline logo or name, the
 * airports, dates, times and stops for each trip, and the buy and detail buttons. The constructor
 * inflates cell_flight_result into the cell, finds its controls, sets the button backgrounds and
 * then binds the result. UpdateCell binds the same views to another result, so one cell can be
 * reused for many rows. The logo is loaded on a background task and applied on the UI thread; if
 * no bitmap can be decoded, the carrier name is shown instead. Click handlers are attached while
 * the cell is in a window, and they report the row position through three events.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.IO;
using MvvmCross;
using JalvaVan.Droid.Helpers;
using JalvaVan.Models;
using JalvaVan.Services.DataStore;
using JalvaVan.Services.DataStore.AirportDataStore;
using JalvaVan.ViewModels;

namespace JalvaVan.Droid.Views.Fragments.Flight.ResultByGroupAirlineView
{
    /// <summary>
    /// T is only passed through to the view model's type; the cell itself never uses a T value.
    /// </summary>
    public class ResultTableViewCell<T> : LinearLayout where T : class
    {
        private Context _context;
        private FlightSearchResult _result;
        private int _position;

        /// <summary>
        /// Used only to fill in the carrier of a result that arrives without one.
        /// </summary>
        private FlightResultStore _flightResultStore = new FlightResultStore();

        #region Properties

        /// <summary>
        /// Supplies the button texts, the date and time formats, and the per-result decision on
        /// whether buying is supported.
        /// </summary>
        public BaseFlightResultViewModel<T> ViewModel { get; set; }

        public Button BuyButton { get; set; }
        public Button DetailButton { get; set; }

        public TextView PriceLabel { get; set; }

        public TextView AirlineLabel { get; set; }

        #endregion   //Общие свойства

        /// <summary>
        /// The view model, position and result must be stored before Init runs, because Init ends
        /// by binding _result and _position into the views.
        /// </summary>
        public ResultTableViewCell(Context context, BaseFlightResultViewModel<T> viewModel, FlightSearchResult result,
            int position)
            : base(context)
        {
            ViewModel = viewModel;

            _position = position;

            _result = result;
            Init(context);
        }

        #region Init

        /// <summary>
        /// The order matters here: InitControls must assign the button and label properties before
        /// UpdateTheme and SetResultInCell use them.
        /// </summary>
        private void Init(Context context)
        {
            _context = context;
            var inflater = context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;

            // Passing this as the root attaches the inflated children to the cell itself, so later
            // FindViewById calls on the cell find them; the returned view is not used.
            var view = inflater.Inflate(Resource.Layout.cell_flight_result, this);

            InitControls(this);
            UpdateTheme(context);

            SetCornerRadiusButton();

            SetResultInCell(_result, _position);
        }

        private void InitControls(View view)
        {
            BuyButton = view.FindViewById<Button>(Resource.Id.button_buy_ticket);
            DetailButton = view.FindViewById<Button>(Resource.Id.button_detail);

            PriceLabel = view.FindViewById<TextView>(Resource.Id.textViewPrice);
            AirlineLabel = view.FindViewById<TextView>(Resource.Id.airlineLabel);
        }

        /// <summary>
        /// The context must be an Activity, because the background drawables are applied through
        /// its RunOnUiThread.
        /// </summary>
        public void UpdateTheme(Context context)
        {
            var parentActivity = context as Activity;

            parentActivity.RunOnUiThread(() =>
            {
                BuyButton.SetBackgroundResource(Resource.Drawable.buy_search_button);
                DetailButton.SetBackgroundResource(Resource.Drawable.detail_search_button);
            });
        }

        private void SetCornerRadiusButton()
        {
        }

        #endregion   //Init own view

        #region Override

        /// <summary>
        /// The buy handler is attached only when a view model exists and it supports buying the
        /// result bound at the moment of attachment.
        /// </summary>
        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            DetailButton.Click += OnDetaillClick;
            Click += OnCellViewClick;

            if (ViewModel != null)
                if (ViewModel.IsSupportBuyTicket(_result))
                    BuyButton.Click += OnBuyTicket;
        }

        /// <summary>
        /// Removing the buy handler when it was never added does nothing in C#, so all three
        /// removals can run unconditionally.
        /// </summary>
        protected override void OnDetachedFromWindow()
        {
            DetailButton.Click -= OnDetaillClick;
            BuyButton.Click -= OnBuyTicket;
            Click -= OnCellViewClick;

            base.OnDetachedFromWindow();
        }

        #endregion

        //Set Cell
        public void UpdateCell(FlightSearchResult result, int position)
        {
            // _result is replaced before rebinding, so any pending logo callback for the previous
            // result sees a different reference and drops its update.
            this._result = result;
            this._position = position;

            SetResultInCell(result, position);
        }

        /// <summary>
        /// Fills the row from one result. The price is always set; the logo and name are chosen
        /// from the carrier; the button texts, Tags and buy visibility follow; and trips are filled
        /// only when a view model exists.
        /// </summary>
        private void SetResultInCell(FlightSearchResult result, int position)
        {
            PriceLabel.Text = result.PriceFormat;

            // The store is asked to fill in the carrier; Carrier may still be null afterwards,
            // which the ?. accesses below allow for.
            if (result.Carrier == null)
            {
                _flightResultStore.UpdateCarrierResults(result);
            }

            var airlineIconImage = FindViewById<ImageView>(Resource.Id.imageViewAirlineIcon);

            var urlAirline = result.Carrier?.LogoIconUrl;

            // A non-empty logo URL selects the image path; otherwise the carrier name is shown in
            // text.
            if (!string.IsNullOrEmpty(urlAirline))
            {
                AirlineLabel.Visibility = ViewStates.Gone;
                airlineIconImage.Visibility = ViewStates.Visible;

                // The URI is shown at once; a bitmap decoded from the cached file replaces it when
                // the background task completes.
                airlineIconImage.SetImageURI(Android.Net.Uri.Parse(urlAirline));

                // If the cell is rebound to another result before this finishes, the late
                // callback is ignored so the reused views keep the current airline.
                Task.Run(async () =>
                {
                    // The cache manager resolved from the MvvmCross IoC container returns a local
                    // file path for the logo URL, and the code below decodes that path.
                    var pathIcon = await Mvx.IoCProvider.Resolve<MvvmCrossLib.Net.Cache.ICacheManager>()
                                            .GetPathFileFromUrl(urlAirline, "");
                    (_context as Activity).RunOnUiThread(() =>
                    {
                        if (!ReferenceEquals(_result, result))
                            return;

                        var imagePath = new File(pathIcon);
                        Bitmap bitmap = BitmapFactory.DecodeFile(imagePath.AbsolutePath);

                        // A null bitmap means the cached file could not be decoded, so the cell
                        // falls back to the carrier's name, as the non-URL branch does.
                        if (bitmap == null)
                        {
                            airlineIconImage.Visibility = ViewStates.Gone;
                            AirlineLabel.Visibility = ViewStates.Visible;
                            AirlineLabel.Text = result.Carrier?.Name;

                            return;
                        }

                        airlineIconImage.SetImageBitmap(bitmap);
                    });
                });
            }
            else
            {
                airlineIconImage.Visibility = ViewStates.Gone;
                AirlineLabel.Visibility = ViewStates.Visible;
                AirlineLabel.Text = result.Carrier?.Name;
            }

            DetailButton.Text = ViewModel.TextDetailButton;
            // The position is stored on the detail and buy buttons' Tags so the click handlers can
            // report which row was tapped.
            DetailButton.Tag = position;
            BuyButton.Tag = position;

            // Buy button visibility is set in both directions on every bind, because a reused cell
            // may move between results that do and do not support buying.
            if (ViewModel != null)
            {
                BuyButton.Text = ViewModel.TextBuyTicket;

                var button = BuyButton;

                if (!ViewModel.IsSupportBuyTicket(result))
                    button.Visibility = ViewStates.Gone;
                else
                    button.Visibility = ViewStates.Visible;

                SetResultInTrip(result);
            }
        }

        #region Delegates

        /// <summary>
        /// Handlers receive the row position of the cell that raised the event.
        /// </summary>
        public delegate void ClickDelegate(int position);

        public event ClickDelegate OnDetailButtonClick;

        private void OnDetaillClick(object sender, EventArgs e)
        {
            var button = sender as Button;

            // Reads back the position that SetResultInCell stored in the button's Tag.
            OnDetailButtonClick?.Invoke((int)button.Tag);
        }

        public event ClickDelegate OnBuyButtonClick;

        private void OnBuyTicket(object sender, EventArgs e)
        {
            var button = sender as Button;

            OnBuyButtonClick?.Invoke((int)button.Tag);
        }

        public event ClickDelegate OnViewClick;

        private void OnCellViewClick(object sender, EventArgs e)
        {
            // Whole-cell clicks report _position, which UpdateCell keeps current, like the
            // detail button's Tag.
            OnViewClick?.Invoke(_position);
        }

        #endregion Delegates

        /// <summary>
        /// Trip views are found by name and not by a fixed id: for trip index i the ids are
        /// airlineFrom{i}, stops{i}, airlineTo{i}, dateFrom{i}, timeFrom{i}, dateTo{i} and
        /// timeTo{i}. A two-trip result fills the ids ending in 0 and 1, so the layout must define
        /// ids for every index a result can reach.
        /// </summary>
        private void SetResultInTrip(FlightSearchResult result)
        {
            var index = 0;
            foreach (var trip in result.Trips)
            {
                //аэропорт вылета 
                var resIdFrom = Utils.GetResourceId(_context, $"airlineFrom{index}", "id", "JalvaVan.Droid");

                var airportFrom = FindViewById<TextView>(resIdFrom);
                airportFrom.Text = trip.DepartureAirport;

                //пересадочных 
                var resIdStopCount = Utils.GetResourceId(_context, $"stops{index}", "id", "JalvaVan.Droid");

                var stopCount = FindViewById<TextView>(resIdStopCount);
                stopCount.Text = trip.Stops;

                //аэропорт прилета 
                var resIdDateTo = Utils.GetResourceId(_context, $"airlineTo{index}", "id", "JalvaVan.Droid");

                var airportTo = FindViewById<TextView>(resIdDateTo);
                airportTo.Text = trip.ArrivalAirport;

                //дата из строки в DateTime
                var departureDate = DateTime.Parse(trip.DepartureDateTime);

                //дата вылета 
                var resIdDateFrom = Utils.GetResourceId(_context, $"dateFrom{index}", "id", "JalvaVan.Droid");

                var departureDateLabel = FindViewById<TextView>(resIdDateFrom);
                departureDateLabel.Text = GetDate(departureDate);

                //время вылета 
                var resIdTimeFrom = Utils.GetResourceId(_context, $"timeFrom{index}", "id", "JalvaVan.Droid");

                var departureTimeLabel = FindViewById<TextView>(resIdTimeFrom);
                departureTimeLabel.Text = GetTime(departureDate);

                // Only the first trip's duration is shown, in durationFrom0.
                if (index == 0)
                {
                    var resIdDuration = Utils.GetResourceId(_context, $"durationFrom{index}", "id", "JalvaVan.Droid");

                    var durationLabel = FindViewById<TextView>(resIdDuration);
                    durationLabel.Text = trip.Duration;
                }

                // The date strings are parsed with DateTime.Parse under the current culture; a
                // string that cannot be parsed throws and ends the binding of the row.
                var arrivalDate = DateTime.Parse(trip.ArrivalDateTime);
                //дата прилета 
                var resIdDateTo1 = Utils.GetResourceId(_context, $"dateTo{index}", "id", "JalvaVan.Droid");

                var arrivalDateLabel = FindViewById<TextView>(resIdDateTo1);
                arrivalDateLabel.Text = GetDate(arrivalDate);

                //время прилета 
                var resIdTimeTo = Utils.GetResourceId(_context, $"timeTo{index}", "id", "JalvaVan.Droid");

                var arrivalTimeLabel = FindViewById<TextView>(resIdTimeTo);
                arrivalTimeLabel.Text = GetTime(arrivalDate);

                index++;
            }

            var airlineFromRoundTrip = FindViewById<LinearLayout>(Resource.Id.airlineFromRoundTrip);

            // One trip hides the return-trip block and two trips show it; any count other than
            // one, including zero, leaves it visible.
            airlineFromRoundTrip.Visibility = result.Trips.Count == 1 ? ViewStates.Gone : ViewStates.Visible;
        }

        /// <summary>
        /// Uses the very short date format, whereas the detail screen uses the short one.
        /// </summary>
        private string GetDate(DateTime dateTime)
        {
            return ViewModel.GetVeryShortDateFormat(dateTime);
        }

        private string GetTime(DateTime dateTime)
        {
            return ViewModel.GetTimeFormat(dateTime);
        }
    }
}
