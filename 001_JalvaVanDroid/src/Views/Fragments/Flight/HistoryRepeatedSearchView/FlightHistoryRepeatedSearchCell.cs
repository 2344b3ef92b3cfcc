/*
 * Builds one row of the repeated flight search history list. The row inflates its own layout into
 * this LinearLayout, fills the labels from a FlightRepeatedTask, and forwards its delete,
 * enable-switch and last-results actions to delegates set by the owner. The constructor runs Init,
 * which inflates the layout, finds every view and then calls SetResultInCell. That method fills
 * the summary fields and hands the query's trips to InitTripInfo, which fills the outbound block
 * and, for a two-trip query, the return block. Control events are subscribed only while the row is
 * attached to a window. The delete and switch events report the task Id stored in the controls'
 * Tags.
 */
using Android;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using JalvaVan.Droid.Views.Fragments.Base.TravellAssistant;
using JalvaVan.Models.RepeatedTask;

namespace JalvaVan.Droid.Views.Fragments.Flight.HistoryRepeatedSearchView
{
    public class FlightHistoryRepeatedSearchCell : LinearLayout, IBaseHistoryRepeatedSearchCell
    {
        private TextView _airportTrip, _priceLabel, _passagersLabel, _cabinClassLabel;
        private TextView _priceValue, _passagersValue, _cabinClassValue;
        private TextView _departureLabel, _departureTimeLabel, _arrivalTimeLabel;
        private TextView _departureDateValue, _departureTimeValue, _arrivalTimeValue, _departureNonStopLabel;
        private TextView _returnLabel, _returnDepartureTimeLabel, _returnArrivalTimeLabel;
        private TextView _returnValue, _returnDepartureTimeValue, _returnArrivalTimeValue, _returnNonStopLabel;
        private TextView _bestPriceLabel, _lastRequestLabel;
        private TextView _bestPriceValue, _lastRequestDateValue;
        private Switch _taskOffSwitch;
        private ImageView _deleteButton;
        private Button _lastResultsButton;
        /// <summary>
        /// The task shown by this row. It is also passed whole to OnShowResults.
        /// </summary>
        private FlightRepeatedTask _result;
        private Context _context;
        /// <summary>
        /// Row position given by the owner; it is stored and passed on to SetResultInCell.
        /// </summary>
        private int _position;

        /// <summary>
        /// Возвращает или задает делегат для удаления данных из табличного представления
        /// </summary>
        public DeleteActionDelegate OnDeleteAction { get; set; }
        /// <summary>
        /// Возвращает или задает делегат для включения повторного поиска по данным задачи
        /// </summary>
        public EnableDelegate OnEnable { get; set; }
        /// <summary>
        /// Возвращает или задает делегат с указанием какие результаты нужно показать 
        /// </summary>
        public ShowResultsDelegate OnShowResults { get; set; }

        /// <summary>
        /// _result and _position are assigned before Init, because SetResultInCell reads them
        /// during construction.
        /// </summary>
        public FlightHistoryRepeatedSearchCell(Context context, FlightRepeatedTask result, int position) : base(context)
        {
            _result = result;
            _position = position;
            Init(context);
        }

        /// <summary>
        /// Действие со следующими параметрами
        /// Context context - контекст окна
        /// </summary>
        private void Init(Context context)
        {
            _context = context;
            // Inflating with this as root attaches the layout's views as children of the cell. The
            // returned view is the cell itself, so the FindViewById calls on it find those
            // children.
            LayoutInflater inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            var parentView = inflater.Inflate(Resource.Layout.custom_flight_history_repeated_search_view, this);
            InitControls(parentView);
            UpdateTheme(context);
            SetResultInCell(_result, _position);
        }

        /// <summary>
        /// Настройка контролов
        /// </summary>
        private void InitControls(View view)
        {
            _airportTrip = view.FindViewById<TextView>(Resource.Id.airport_trip);
            _priceLabel = view.FindViewById<TextView>(Resource.Id.price_label);
            _passagersLabel = view.FindViewById<TextView>(Resource.Id.passagers_label);
            _cabinClassLabel = view.FindViewById<TextView>(Resource.Id.cabin_class_label);
            _priceValue = view.FindViewById<TextView>(Resource.Id.price_value);
            _passagersValue = view.FindViewById<TextView>(Resource.Id.passagers_value);
            _cabinClassValue = view.FindViewById<TextView>(Resource.Id.cabin_class_value);
            _bestPriceLabel = view.FindViewById<TextView>(Resource.Id.best_price_label);
            _lastRequestLabel = view.FindViewById<TextView>(Resource.Id.last_request_label);
            _bestPriceValue = view.FindViewById<TextView>(Resource.Id.best_price_value);
            _lastRequestDateValue = view.FindViewById<TextView>(Resource.Id.last_request_value);
            _taskOffSwitch = view.FindViewById<Switch>(Resource.Id.switch_task_off);
            _deleteButton = view.FindViewById<ImageView>(Resource.Id.delete_button);
            _lastResultsButton = view.FindViewById<Button>(Resource.Id.last_results_button);
            // The outbound and return controls are found in separate helpers. All of them must be
            // found before SetResultInCell writes to them.
            InitDepartureLayout(view);
            InitReturnLayout(view);
        }

        /// <summary>
        /// Настройка контролов отбытия
        /// </summary>
        private void InitDepartureLayout(View view)
        {
            _departureLabel = view.FindViewById<TextView>(Resource.Id.departure_label);
            _departureTimeLabel = view.FindViewById<TextView>(Resource.Id.departure_time_label);
            _arrivalTimeLabel = view.FindViewById<TextView>(Resource.Id.arrival_time_label);
            _departureDateValue = view.FindViewById<TextView>(Resource.Id.departure_date_value);
            _departureTimeValue = view.FindViewById<TextView>(Resource.Id.departure_time_value);
            _arrivalTimeValue = view.FindViewById<TextView>(Resource.Id.arrival_time_value);
            _departureNonStopLabel = view.FindViewById<TextView>(Resource.Id.departure_non_stop_label);
        }

        /// <summary>
        /// Настройка контролов возвращения
        /// </summary>
        private void InitReturnLayout(View view)
        {
            _returnLabel = view.FindViewById<TextView>(Resource.Id.return_label);
            _returnDepartureTimeLabel = view.FindViewById<TextView>(Resource.Id.return_departure_time_label);
            _returnArrivalTimeLabel = view.FindViewById<TextView>(Resource.Id.return_arrival_time_label);
            _returnValue = view.FindViewById<TextView>(Resource.Id.return_value);
            _returnDepartureTimeValue = view.FindViewById<TextView>(Resource.Id.return_departure_time_value);
            _returnArrivalTimeValue = view.FindViewById<TextView>(Resource.Id.return_arrival_time_value);
            _returnNonStopLabel = view.FindViewById<TextView>(Resource.Id.return_non_stop_label);
        }

        /// <summary>
        /// Обновление стилей на вью
        /// </summary>
        private void UpdateTheme(Context context)
        {}

        /// <summary>
        /// Получить значения результата поиска для проставления в данное представление
        /// </summary>
        private void SetResultInCell(FlightRepeatedTask result, int position)
        {
            // The labels come from _result while the button text comes from the result parameter.
            // Init passes _result, so both refer to the same task.
            _passagersLabel.Text = _result.TextPassengers;
            _cabinClassLabel.Text = _result.TextCabinClass;
            _priceLabel.Text = _result.TextPrice;
            _airportTrip.Text = _result.TripAirportInfo;
            _cabinClassValue.Text = _result.CabinClass;
            _priceValue.Text = _result.LimitPrice;
            _passagersValue.Text = _result.Passengers;
            _lastResultsButton.Text = result.TextLastResults;
            // The last-results button takes no space when the task has no stored results, so
            // OnClickLastResult can fire only for tasks that have them.
            _lastResultsButton.Visibility = result.IsExistResults() ? ViewStates.Visible : ViewStates.Gone;
            // The task Id rides on the switch and delete-button Tags and is read back by
            // OnCheckEnable and OnDeleteClick.
            _taskOffSwitch.Tag = _result.Id;
            // Checked is set while no CheckedChange handler is attached yet (that happens in
            // OnAttachedToWindow), so showing the stored state does not call OnEnable.
            _taskOffSwitch.Checked = _result.Enable;
            _deleteButton.Tag = _result.Id;
            InitTripInfo(result);
        }

        /// <summary>
        /// Инициализация информации о маршруте
        /// </summary>
        private void InitTripInfo(FlightRepeatedTask result)
        {
            // The query is cast to the repeated-search query type to reach its trip list.
            var query = (Models.Flight.RepeatedSearch.FlightRepeatedQuery)result.Query;
            var trips = query.FlightTrips;
            // Exactly two trips marks a round trip, with the second trip as the return leg. With
            // any other count only trips[0] is shown, and the return views are not touched here.
            if (trips.Count == 2)
            {
                var returnTrip = trips[1];
                SetRountripValue(returnTrip);
            }
            // The first trip fills the outbound block whether or not a return trip exists.
            var departuteTrip = trips[0];
            SetOneWayValue(departuteTrip);
        }

        /// <summary>
         /// Устанавливает данные для трипа в одну строну
         /// </summary>
        private void SetOneWayValue(Models.FlightQueryTrip trip)
        {
            _departureLabel.Text = trip.DisplayName;
            _departureDateValue.Text = trip.DateFormat;
            // The label and value are shown together only when the period string has text.
            // Otherwise both are set to Gone, so they take no space in the row.
            if (!string.IsNullOrEmpty(trip.DepartureTimePeriod))
            {
                _departureTimeLabel.Visibility = ViewStates.Visible;
                _departureTimeValue.Visibility = ViewStates.Visible;
                _departureTimeLabel.Text = trip.TextDepartureTime;
                _departureTimeValue.Text = trip.DepartureTimePeriod;
            }
            else
            {
                _departureTimeLabel.Visibility = ViewStates.Gone;
                _departureTimeValue.Visibility = ViewStates.Gone;
            }

            // Arrival time follows the same rule independently, so a trip can show either period,
            // both or neither.
            if (!string.IsNullOrEmpty(trip.ArrivalTimePeriod))
            {
                _arrivalTimeLabel.Visibility = ViewStates.Visible;
                _arrivalTimeValue.Visibility = ViewStates.Visible;
                _arrivalTimeLabel.Text = trip.TextArrivalTime;
                _arrivalTimeValue.Text = trip.ArrivalTimePeriod;
            }
            else
            {
                _arrivalTimeLabel.Visibility = ViewStates.Gone;
                _arrivalTimeValue.Visibility = ViewStates.Gone;
            }

            // The non-stop label appears only for non-stop trips.
            if (trip.IsNonStop)
            {
                _departureNonStopLabel.Visibility = ViewStates.Visible;
                _departureNonStopLabel.Text = trip.TextNonStop;
            }
            else
            {
                _departureNonStopLabel.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Устанавливает данные для трипа туда-обратно
        /// </summary>
        private void SetRountripValue(Models.FlightQueryTrip trip)
        {
            // The return label and date are made visible here, since this method runs only for
            // two-trip queries.
            _returnLabel.Visibility = ViewStates.Visible;
            _returnLabel.Text = trip.DisplayName;
            _returnValue.Visibility = ViewStates.Visible;
            _returnValue.Text = trip.DateFormat;

            // Return time periods use the same show-or-collapse rule as the outbound ones, keyed
            // on null or empty strings.
            if (!string.IsNullOrEmpty(trip.DepartureTimePeriod))
            {
                _returnDepartureTimeLabel.Visibility = ViewStates.Visible;
                _returnDepartureTimeValue.Visibility = ViewStates.Visible;
                _returnDepartureTimeLabel.Text = trip.TextDepartureTime;
                _returnDepartureTimeValue.Text = trip.DepartureTimePeriod;
            }
            else
            {
                _returnDepartureTimeLabel.Visibility = ViewStates.Gone;
                _returnDepartureTimeValue.Visibility = ViewStates.Gone;
            }

            if (!string.IsNullOrEmpty(trip.ArrivalTimePeriod))
            {
                _returnArrivalTimeLabel.Visibility = ViewStates.Visible;
                _returnArrivalTimeValue.Visibility = ViewStates.Visible;
                _returnArrivalTimeLabel.Text = trip.TextArrivalTime;
                _returnArrivalTimeValue.Text = trip.ArrivalTimePeriod;
            }
            else
            {
                _returnArrivalTimeLabel.Visibility = ViewStates.Gone;
                _returnArrivalTimeValue.Visibility = ViewStates.Gone;
            }

            if (trip.IsNonStop)
            {
                _returnNonStopLabel.Visibility = ViewStates.Visible;
                _returnNonStopLabel.Text = trip.TextNonStop;
            }
            else
            {
                _returnNonStopLabel.Visibility = ViewStates.Gone;
            }
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            // Handlers are added on attach and removed on detach, so each attach adds exactly one
            // subscription. A row that is detached and attached again still calls each delegate
            // once per event.
            _deleteButton.Click += OnDeleteClick;
            _taskOffSwitch.CheckedChange += OnCheckEnable;
            _lastResultsButton.Click += OnClickLastResult;
        }

        protected override void OnDetachedFromWindow()
        {
            _deleteButton.Click -= OnDeleteClick;
            _taskOffSwitch.CheckedChange -= OnCheckEnable;
            _lastResultsButton.Click -= OnClickLastResult;
            // Handlers are removed before the base call, which pairs them with the subscriptions
            // made in OnAttachedToWindow.
            base.OnDetachedFromWindow();
        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            // The delegate is optional; with none set, the click does nothing. The Tag is cast
            // back to int to give the task Id.
            if (OnDeleteAction != null)
                OnDeleteAction((int)_deleteButton.Tag);
        }

        private void OnCheckEnable(object sender, CompoundButton.CheckedChangeEventArgs evt)
        {
            // Passes the new checked state together with the task Id from the switch Tag.
            if (OnEnable != null)
                OnEnable(evt.IsChecked, (int)_taskOffSwitch.Tag);
        }

        private void OnClickLastResult(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one passes the whole task rather than its Id.
            if (OnShowResults != null)
                OnShowResults(_result);
        }
    }
}
