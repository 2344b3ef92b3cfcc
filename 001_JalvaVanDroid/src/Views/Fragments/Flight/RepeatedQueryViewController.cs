/*
 * Shows a form for setting up a repeated flight query: origin and destination airports, departure
 * and return dates, optional time windows, nonstop flags, a price limit, passengers, cabin class,
 * a reminder option and a start button. InitControls looks up every control and sets hints from
 * the view model. BindControls then joins controls to view-model properties in one MvvmCross
 * binding set. SubscribeEvents adds handlers that push airport text, airport codes and dates into
 * the view model and show or hide the time-window and return sections, and UnSubscribeEvents
 * removes them. InitControls must have filled the fields before BindControls or SubscribeEvents
 * run, because both use them without null checks.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using JalvaVan.Droid.Controls;
using JalvaVan.Droid.Helpers;
using JalvaVan.Droid.Views.Fragments.Flight.AdditionQueryView;
using JalvaVan.ViewModels;

namespace JalvaVan.Droid.Views.Fragments.Flight
{
	/// <summary>
	/// MvvmCross places this fragment in content_frame of the host tied to StartViewModel, and the
	/// true argument adds it to the back stack. Register fixes the Java-side type name Android uses
	/// for this class.
	/// </summary>
	[MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.content_frame, true)]
	[Register("jalvaVan.droid.views.fragments.flight.repeatedQueryViewController")]
	public class RepeatedQueryViewController : BaseFragment<RepeatedQueryViewModel>
	{
		#region Controls

		/// <summary>
		/// Root layout of the form; a tap on it hides the soft keyboard through OnClickView.
		/// </summary>
		protected LinearLayout ViewLayout { get; set; }

		/// <summary>
		/// Airport pickers. Their PlaceTextView is bound to the airport codes, and typed text and
		/// chosen codes also reach the view model through the pickers' TextChangedAction and
		/// PropertyChangedAction.
		/// </summary>
		private AutoCompleteTextControl _autoCompleteControlFrom;
		private AutoCompleteTextControl _autoCompleteControlTo;

		/// <summary>
		/// The Date of each date field is bound to the view model and also copied back by a
		/// PropertyChanged handler, so a new date reaches the view model by two paths.
		/// </summary>
		private DateTextField _departureDate { get; set; }
		private DateTextField _returnDate { get; set; }
		private CheckBox _roundTripCheckBox;
		private RelativeLayout _passengerLayout;

		/// <summary>
		/// Sections whose Visibility is switched in code, not by binding: the four time-window rows
		/// follow their "between" checkboxes and the return section follows the round-trip
		/// checkbox.
		/// </summary>
		private LinearLayout _departureTimeLayout;
		private LinearLayout _arrivalTimeLayout;
		private LinearLayout _returnDepartureTimeLayout;
		private LinearLayout _returnArrivalTimeLayout;
		private LinearLayout _returnLayout;

		/// <summary>
		/// The "between" checkboxes have only their Text bound, and their checked state only
		/// toggles the time rows. The nonstop checkboxes have Checked bound to view-model flags.
		/// </summary>
		private CheckBox _departureTimeBetweenCheckBox;
		private CheckBox _arrivalTimeBetweenCheckBox;
		private CheckBox _departureNonStopCheckBox;

		private CheckBox _returnDepartureTimeBetweenCheckBox;
		private CheckBox _returnArrivalTimeBetweenCheckBox;
		private CheckBox _returnNonStopCheckBox;

		private CheckBoxWithLink _remindCheckBox;
		private TextView _departureTimeAndLabel;
		private TextView _arrivalTimeAndLabel;
		private TextView _returnDepartureTimeAndLabel;
		private TextView _returnArrivalTimeAndLabel;

		private TextView _newAssignmentLabel;
		private TextView _allAttentionLabel;
		private TextView _priceNoGreaterLabel;
		private TextView _departureLabel;
		private TextView _returnLabel;
		private TextView _passengerLabel;
		private TextView _adultsLabel;
		private TextView _childrenLabel;
		private TextView _seniorsLabel;
		private TextView _cabinClassLabel;
		private TextView _cabinClassValue;
		private EditText _priceEditText;

		/// <summary>
		/// From/to pairs that set each time window; all eight share one hint text.
		/// </summary>
		private TimeField _departureTimeFrom;
		private TimeField _departureTimeTo;
		private TimeField _arrivalTimeFrom;
		private TimeField _arrivalTimeTo;

		private TimeField _returnDepartureTimeFrom;
		private TimeField _returnDepartureTimeTo;
		private TimeField _returnArrivalTimeFrom;
		private TimeField _returnArrivalTimeTo;
		private Button StartButton { get; set; }
		#endregion

		/// <summary>
		/// Layout resource that holds this fragment's view.
		/// </summary>
		protected override int FragmentId => Resource.Layout.RepeatedQueryView;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Set before the base call so the flag already holds while the base builds the view.
			ShowHamburgerMenu = false;

			var view = base.OnCreateView(inflater, container, savedInstanceState);

			// Title is read once here and is not bound, so later changes to ViewModel.Title do not
			// reach the screen.
			Title = ViewModel.Title;

			return view;
		}

		protected override void BindControls()
		{
			base.BindControls();

			// All bindings go into this one set and only take effect when Apply runs at the end of
			// the method.
			var set = this.CreateBindingSet<RepeatedQueryViewController, RepeatedQueryViewModel>();

			// CodeAirport is a custom target property on the picker's text view. It keeps the
			// airport code, not the shown text, in step with the view model.
			set.Bind(_autoCompleteControlFrom.PlaceTextView).For("CodeAirport").To("CodeOriginAirport");
			set.Bind(_autoCompleteControlTo.PlaceTextView).For("CodeAirport").To("CodeDestinationAirport");

			set.Bind(_cabinClassValue).For("Text").To("CabinClassType");
			set.Bind(_priceEditText).For("Text").To("LimitPrice");
			set.Bind(_remindCheckBox).For("Checked").To("IsRemindTwice");

			set.Bind(_departureNonStopCheckBox).For("Checked").To("OneWayNonStopTimeCheck");
			set.Bind(_returnNonStopCheckBox).For("Checked").To("RoundTripNonStopTimeCheck");

			// The button gets two bindings: its Text, and the default click target, which runs
			// StartCommand.
			set.Bind(StartButton).For("Text").To("TextStartButton");
			set.Bind(StartButton).To("StartCommand");

			SetBindingDateControls(set);
			SetBindingPassengers(set);
			SetBindingTimeInterval(set);
			SetBindingTextLabel(set);

			set.Apply();
			// The reminder text and link source are set directly after Apply, not bound, so they
			// are read only once. ToList turns the link source into a list before it is handed to
			// the control.
			_remindCheckBox.Text = ViewModel.TextRemindMe;
			_remindCheckBox.Source = ViewModel.GetRemindLinkSource().ToList();
		}

		/// <summary>
		/// Date uses the default binding mode. Min and max dates are OneWay, so the view model sets
		/// the allowed range and the control never writes a limit back.
		/// </summary>
		private void SetBindingDateControls(MvxFluentBindingDescriptionSet<RepeatedQueryViewController, RepeatedQueryViewModel> set)
		{
			set.Bind(_departureDate).For("Date").To("DepartureDate");
			set.Bind(_departureDate).For("MinDate").To("MinDepartureDate").OneWay();
			set.Bind(_departureDate).For("MaxDate").To("MaxDepartureDate").OneWay();

			set.Bind(_returnDate).For("Date").To("ReturnDate");
			set.Bind(_returnDate).For("MinDate").To("MinReturnDate").OneWay();
			set.Bind(_returnDate).For("MaxDate").To("MaxReturnDate").OneWay();
		}

		/// <summary>
		/// The labels only show the counts. The counts are edited in the AdditionFlightQueryView
		/// dialog opened from the passenger layout, which shares this view model.
		/// </summary>
		private void SetBindingPassengers(MvxFluentBindingDescriptionSet<RepeatedQueryViewController, RepeatedQueryViewModel> set)
		{
			set.Bind(_adultsLabel).For("Text").To("AdultsCount");
			set.Bind(_seniorsLabel).For("Text").To("SeniorsCount");
			set.Bind(_childrenLabel).For("Text").To("ChildrenCount");
		}

		/// <summary>
		/// Each time field binds Text to its own view-model property and Hint to the shared
		/// TextTime, so all eight fields show the same placeholder.
		/// </summary>
		private void SetBindingTimeInterval(MvxFluentBindingDescriptionSet<RepeatedQueryViewController, RepeatedQueryViewModel> set)
		{
			set.Bind(_departureTimeFrom).For("Text").To("OneWayDepartureTimeFrom");
			set.Bind(_departureTimeFrom).For("Hint").To("TextTime");

			set.Bind(_departureTimeTo).For("Text").To("OneWayDepartureTimeTo");
			set.Bind(_departureTimeTo).For("Hint").To("TextTime");

			set.Bind(_arrivalTimeFrom).For("Text").To("OneWayArrivalTimeFrom");
			set.Bind(_arrivalTimeFrom).For("Hint").To("TextTime");

			set.Bind(_arrivalTimeTo).For("Text").To("OneWayArrivalTimeTo");
			set.Bind(_arrivalTimeTo).For("Hint").To("TextTime");

			set.Bind(_returnDepartureTimeFrom).For("Text").To("RoundtripDepartureTimeFrom");
			set.Bind(_returnDepartureTimeFrom).For("Hint").To("TextTime");

			set.Bind(_returnDepartureTimeTo).For("Text").To("RoundtripDepartureTimeTo");
			set.Bind(_returnDepartureTimeTo).For("Hint").To("TextTime");

			set.Bind(_returnArrivalTimeFrom).For("Text").To("RoundtripArrivalTimeFrom");
			set.Bind(_returnArrivalTimeFrom).For("Hint").To("TextTime");

			set.Bind(_returnArrivalTimeTo).For("Text").To("RoundtripArrivalTimeTo");
			set.Bind(_returnArrivalTimeTo).For("Hint").To("TextTime");
		}

		private void SetBindingTextLabel(MvxFluentBindingDescriptionSet<RepeatedQueryViewController, RepeatedQueryViewModel> set)
		{
			// Checked is bound to IsCheckRoundTrip, but the return section's visibility is set by
			// the CheckedChange handler and OnStart, not by this binding.
			set.Bind(_roundTripCheckBox).For("Text").To("TextRoundtrip");
			set.Bind(_roundTripCheckBox).For("Checked").To("IsCheckRoundTrip");

			set.Bind(_newAssignmentLabel).For("Text").To("TextNewAssignmentLabel");
			set.Bind(_allAttentionLabel).For("Text").To("TextAllAtantionLabel");
			set.Bind(_priceNoGreaterLabel).For("Text").To("TextPriceNoGreater");
			set.Bind(_departureLabel).For("Text").To("TextDepartureFlight");

			// The outbound and return checkboxes and "and" labels read the same text properties,
			// so one change in the view model relabels both legs.
			set.Bind(_departureTimeBetweenCheckBox).For("Text").To("TextDepartureTimeBetween");
			set.Bind(_arrivalTimeBetweenCheckBox).For("Text").To("TextArrivalTimeBetween");
			set.Bind(_returnDepartureTimeBetweenCheckBox).For("Text").To("TextDepartureTimeBetween");
			set.Bind(_returnArrivalTimeBetweenCheckBox).For("Text").To("TextArrivalTimeBetween");

			set.Bind(_departureNonStopCheckBox).For("Text").To("TextNonStopOnly");
			set.Bind(_returnNonStopCheckBox).For("Text").To("TextNonStopOnly");

			set.Bind(_departureTimeAndLabel).For("Text").To("TextAnd");
			set.Bind(_arrivalTimeAndLabel).For("Text").To("TextAnd");
			set.Bind(_returnDepartureTimeAndLabel).For("Text").To("TextAnd");
			set.Bind(_returnArrivalTimeAndLabel).For("Text").To("TextAnd");

			set.Bind(_returnLabel).For("Text").To("TextReturnFlight");
			set.Bind(_passengerLabel).For("Text").To("TextPassengers");
			set.Bind(_cabinClassLabel).For("Text").To("TextCabinClass");
		}

		/// <summary>
		/// FindViewById returns null when an id is missing from the layout. A missing control then
		/// throws later, when BindControls or SubscribeEvents uses it.
		/// </summary>
		protected override void InitControls(View view)
		{
			ViewLayout = view.FindViewById<LinearLayout>(Resource.Id.root_main);

			_autoCompleteControlFrom = view.FindViewById<AutoCompleteTextControl>(Resource.Id.autocomplete_control_from);
			_autoCompleteControlTo = view.FindViewById<AutoCompleteTextControl>(Resource.Id.autocomplete_control_to);
			_departureDate = view.FindViewById<DateTextField>(Resource.Id.edit_departure_date);
			_returnDate = view.FindViewById<DateTextField>(Resource.Id.edit_return_date);
			_roundTripCheckBox = view.FindViewById<CheckBox>(Resource.Id.checkbox_round_trip);
			_newAssignmentLabel = view.FindViewById<TextView>(Resource.Id.text_new_assignment);
			_allAttentionLabel = view.FindViewById<TextView>(Resource.Id.text_all_attention);
			_priceNoGreaterLabel = view.FindViewById<TextView>(Resource.Id.text_price_no_greater);
			_priceEditText = view.FindViewById<EditText>(Resource.Id.edit_price);
			_departureLabel = view.FindViewById<TextView>(Resource.Id.text_departure);
			_returnLabel = view.FindViewById<TextView>(Resource.Id.text_return);

			_departureTimeLayout = view.FindViewById<LinearLayout>(Resource.Id.layout_departure_time);
			_arrivalTimeLayout = view.FindViewById<LinearLayout>(Resource.Id.layout_arrival_time);
			_returnDepartureTimeLayout = view.FindViewById<LinearLayout>(Resource.Id.layout_return_departure_time);
			_returnArrivalTimeLayout = view.FindViewById<LinearLayout>(Resource.Id.layout_return_arrival_time);
			_returnLayout = view.FindViewById<LinearLayout>(Resource.Id.layout_return);

			_departureTimeBetweenCheckBox = view.FindViewById<CheckBox>(Resource.Id.checkbox_departure_time_between);
			_arrivalTimeBetweenCheckBox = view.FindViewById<CheckBox>(Resource.Id.checkbox_arrival_time_between);
			_departureNonStopCheckBox = view.FindViewById<CheckBox>(Resource.Id.checkbox_departure_non_stop);
			_returnDepartureTimeBetweenCheckBox = view.FindViewById<CheckBox>(Resource.Id.checkbox_return_departure_time_between);
			_returnArrivalTimeBetweenCheckBox = view.FindViewById<CheckBox>(Resource.Id.checkbox_return_arrival_time_between);
			_returnNonStopCheckBox = view.FindViewById<CheckBox>(Resource.Id.checkbox_return_non_stop);

			_departureTimeFrom = view.FindViewById<TimeField>(Resource.Id.edit_departure_time_from);
			_departureTimeTo = view.FindViewById<TimeField>(Resource.Id.edit_departure_time_to);
			_arrivalTimeFrom = view.FindViewById<TimeField>(Resource.Id.edit_arrival_time_from);
			_arrivalTimeTo = view.FindViewById<TimeField>(Resource.Id.edit_arrival_time_to);

			_returnDepartureTimeFrom = view.FindViewById<TimeField>(Resource.Id.edit_return_departure_time_from);
			_returnDepartureTimeTo = view.FindViewById<TimeField>(Resource.Id.edit_return_departure_time_to);
			_returnArrivalTimeFrom = view.FindViewById<TimeField>(Resource.Id.edit_return_arrival_time_from);
			_returnArrivalTimeTo = view.FindViewById<TimeField>(Resource.Id.edit_return_arrival_time_to);

			_passengerLayout = view.FindViewById<RelativeLayout>(Resource.Id.layout_passenger);
			_passengerLabel = view.FindViewById<TextView>(Resource.Id.text_passenger);
			_adultsLabel = view.FindViewById<TextView>(Resource.Id.text_adult);
			_childrenLabel = view.FindViewById<TextView>(Resource.Id.text_children);
			_seniorsLabel = view.FindViewById<TextView>(Resource.Id.text_senior);
			_cabinClassLabel = view.FindViewById<TextView>(Resource.Id.text_cabin_class);
			_cabinClassValue = view.FindViewById<TextView>(Resource.Id.text_cabin_class_value);

			_departureTimeAndLabel = view.FindViewById<TextView>(Resource.Id.text_departure_time_and);
			_arrivalTimeAndLabel = view.FindViewById<TextView>(Resource.Id.text_arrival_time_and);
			_returnDepartureTimeAndLabel = view.FindViewById<TextView>(Resource.Id.text_return_departure_time_and);
			_returnArrivalTimeAndLabel = view.FindViewById<TextView>(Resource.Id.text_return_arrival_time_and);

			_remindCheckBox = view.FindViewById<CheckBoxWithLink>(Resource.Id.remind_checkbox_with_link);

			StartButton = view.FindViewById<Button>(Resource.Id.button_choose);
			// Runs last because it writes hints into the fields found above.
			InitControlPropertiesFromViewModel(view);
		}

		/// <summary>
		/// Hints are copied once from the view model and are not bound, so they do not follow later
		/// changes.
		/// </summary>
		protected void InitControlPropertiesFromViewModel(View view)
		{
			_priceEditText.Hint = ViewModel.TextPrice;
			InitEditFrom(view);
			InitEditTo(view);
		}

		private void InitEditFrom(View view)
		{
			// A failure while setting the hint is logged and swallowed, so the rest of the view
			// setup still runs with the hint unset.
			try
			{
				_autoCompleteControlFrom.PlaceTextView.Hint = ViewModel.TextFlyingFrom;
			}
			catch (Exception ex)
			{
				MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, GetType().Name);
			}
		}

		/// <summary>
		/// Matches the Android TextChanged event signature and copies the raw text into
		/// OriginAirportTmp, the same property OnTextChangedFrom writes.
		/// </summary>
		private void OnTextChangedEditFrom(object o, TextChangedEventArgs textChangedEventArgs)
		{
			ViewModel.OriginAirportTmp = textChangedEventArgs.Text.ToString();
		}

		/// <summary>
		/// Same as OnTextChangedEditFrom, but for the destination, writing DestinationAirportTmp.
		/// </summary>
		private void OnTextChangedEditTo(object o, TextChangedEventArgs textChangedEventArgs)
		{
			ViewModel.DestinationAirportTmp = textChangedEventArgs.Text.ToString();
		}

		private void InitEditTo(View view)
		{
			// As in InitEditFrom, a failure here is logged and the view setup goes on without the
			// hint.
			try
			{
				_autoCompleteControlTo.PlaceTextView.Hint = ViewModel.TextFlyingTo;
			}
			catch (Exception ex)
			{
				MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, GetType().Name);
			}
		}

		/// <summary>
		/// Each handler added here is removed in UnSubscribeEvents with the same method. A handler
		/// added here without a matching removal would be attached again on every resubscribe and
		/// run more than once per event.
		/// </summary>
		protected override void SubscribeEvents()
		{
			base.SubscribeEvents();

			// Only later changes of these checkboxes switch the time rows. Until the first change,
			// the rows keep the visibility set in the layout.
			_departureTimeBetweenCheckBox.CheckedChange += OnDepartureTimeCheckChange;
			_arrivalTimeBetweenCheckBox.CheckedChange += OnArrivalTimeCheckChange;
			_returnDepartureTimeBetweenCheckBox.CheckedChange += OnReturnDepartureTimeCheckChange;
			_returnArrivalTimeBetweenCheckBox.CheckedChange += OnReturnArrivalTimeCheckChange;

			// The handlers ignore the property name, so any property change raised by a date field
			// writes its current Date into the view model.
			_departureDate.PropertyChanged += DepartureTextFieldOnPropertyChanged;
			_returnDate.PropertyChanged += ReturnTextFieldOnPropertyChanged;

			// Typed text goes to OriginAirportTmp, while a chosen airport's code goes to
			// CodeOriginAirport, the same property bound to PlaceTextView.
			_autoCompleteControlFrom.TextChangedAction += OnTextChangedFrom;
			_autoCompleteControlFrom.PropertyChangedAction += OnPropertyChangedFrom;

			_autoCompleteControlTo.TextChangedAction += OnTextChangedTo;
			_autoCompleteControlTo.PropertyChangedAction += OnPropertyChangedTo;

            ViewLayout.Click += OnClickView;
			_passengerLayout.Click += OnClickPassengerLayout;
			_roundTripCheckBox.CheckedChange += OnRoundTripClick;
		}

		protected override void UnSubscribeEvents()
		{
			base.UnSubscribeEvents();

			_departureTimeBetweenCheckBox.CheckedChange -= OnDepartureTimeCheckChange;
			_arrivalTimeBetweenCheckBox.CheckedChange -= OnArrivalTimeCheckChange;
			_returnDepartureTimeBetweenCheckBox.CheckedChange -= OnReturnDepartureTimeCheckChange;
			_returnArrivalTimeBetweenCheckBox.CheckedChange -= OnReturnArrivalTimeCheckChange;

			_departureDate.PropertyChanged -= DepartureTextFieldOnPropertyChanged;
			_returnDate.PropertyChanged -= ReturnTextFieldOnPropertyChanged;

			_autoCompleteControlFrom.TextChangedAction -= OnTextChangedFrom;
			_autoCompleteControlFrom.PropertyChangedAction -= OnPropertyChangedFrom;

			_autoCompleteControlTo.TextChangedAction -= OnTextChangedTo;
			_autoCompleteControlTo.PropertyChangedAction -= OnPropertyChangedTo;

			// The removals mirror the additions one for one, including the two layout Click
			// handlers and the round-trip checkbox.
			ViewLayout.Click -= OnClickView;
			_passengerLayout.Click -= OnClickPassengerLayout;
			_roundTripCheckBox.CheckedChange -= OnRoundTripClick;
		}

		/// <summary>
		/// Keeps the view model's temporary origin text in step with what the user types, before
		/// any airport is chosen.
		/// </summary>
		private void OnTextChangedFrom(string airportName)
		{
			ViewModel.OriginAirportTmp = airportName;
		}

		private void OnTextChangedTo(string airportName)
		{
			ViewModel.DestinationAirportTmp = airportName;
		}

		/// <summary>
		/// Receives the picker's selected value and stores it as the origin airport code.
		/// </summary>
		private void OnPropertyChangedFrom(string airportName)
		{
			ViewModel.CodeOriginAirport = airportName;
		}

		private void OnPropertyChangedTo(string airportName)
		{
			ViewModel.CodeDestinationAirport = airportName;
		}

		/// <summary>
		/// Shows the outbound departure time row while its checkbox is checked and removes it when
		/// unchecked.
		/// </summary>
		private void OnDepartureTimeCheckChange(object sender, CompoundButton.CheckedChangeEventArgs evt)
		{
			ShowLayout(_departureTimeLayout, evt.IsChecked);
		}

		private void OnArrivalTimeCheckChange(object sender, CompoundButton.CheckedChangeEventArgs evt)
		{
			ShowLayout(_arrivalTimeLayout, evt.IsChecked);
		}

		private void OnReturnDepartureTimeCheckChange(object sender, CompoundButton.CheckedChangeEventArgs evt)
		{
			ShowLayout(_returnDepartureTimeLayout, evt.IsChecked);
		}

		private void OnReturnArrivalTimeCheckChange(object sender, CompoundButton.CheckedChangeEventArgs evt)
		{
			ShowLayout(_returnArrivalTimeLayout, evt.IsChecked);
		}
		/// <summary>
		/// Gone, unlike Invisible, also gives up the row's space, so the form closes up around a
		/// hidden time row.
		/// </summary>
		private void ShowLayout(LinearLayout layout, bool isShow)
		{
			if (isShow)
			{
				layout.Visibility = ViewStates.Visible;
				return;
			}

			layout.Visibility = ViewStates.Gone;
		}

		private void DepartureTextFieldOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Copies the field's current Date rather than anything from the event arguments.
			ViewModel.DepartureDate = _departureDate.Date;
		}

		private void ReturnTextFieldOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			ViewModel.ReturnDate = _returnDate.Date;
		}

		/// <summary>
		/// Any tap on the root layout that no child consumes hides the keyboard for the hosting
		/// activity.
		/// </summary>
		private void OnClickView(object sender, EventArgs e)
		{
			Utils.HideKeyboard(Activity);
		}

		private void OnClickPassengerLayout(object sender, EventArgs e)
		{
			// The dialog gets the same ViewModel instance, so counts changed there appear in the
			// passenger labels through their bindings. It is shown through the activity's support
			// fragment manager, tagged with its class name.
			var context = Utils.GetActivity(View);
			var view = new AdditionFlightQueryView(context, ViewModel);
			view.Show(context.SupportFragmentManager, nameof(AdditionFlightQueryView));
		}

		private void OnRoundTripClick(object sender, CompoundButton.CheckedChangeEventArgs evt)
		{
			SetRoundTripLayout(evt.IsChecked);
		}

		/// <summary>
		/// A checked box shows the return section. For example, an unchecked box sets it to Gone
		/// and hides the return dates and return time options.
		/// </summary>
		private void SetRoundTripLayout(bool isRoundTrip)
		{
			_returnLayout.Visibility = isRoundTrip ? ViewStates.Visible : ViewStates.Gone;
		}

        /// <summary>
        /// CheckedChange only fires on a change. OnStart therefore syncs the return section with
        /// IsCheckRoundTrip on each start; if the view model already holds true when the fragment
        /// starts, the section is shown even though the checkbox never changed.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();

			SetRoundTripLayout(ViewModel.IsCheckRoundTrip);
        }
    }
}
