/*
 * Drives the flight search form: it finds the form's controls, binds them to the view model and
 * feeds user input back through event handlers. BindControls links airports, dates with their
 * limits, passenger counts, cabin class, labels and the four buttons. The airport controls and
 * date fields also write into the view model directly through their own events. Attaching and
 * detaching handlers is paired between SubscribeEvents and UnSubscribeEvents, and both are guarded
 * by a non-null view model. Tapping the passenger area opens a separate view that works on the
 * same view model, and the round-trip box shows or removes the return date field.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using JalvaVan.ViewModels;
using JalvaVan.Droid.Controls;
using JalvaVan.Droid.Helpers;
using JalvaVan.Droid.Views.Fragments.Flight.AdditionQueryView;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Presenters;
using AndroidX.Fragment.App;
using MvvmCrossLib.Helper.Logs;
using System;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AndroidX.AppCompat.App;
using System.Collections.Generic;

namespace JalvaVan.Droid.Views.Fragments
{
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.content_frame)]
    [Register("jalvaVan.droid.views.fragments.FlightQueryViewController")]
    public class FlightQueryViewController : BaseFragment<FlightQueryViewModel>
    {
        #region Override methods and properties

        protected override int FragmentId => Resource.Layout.flight_query_view;
        /// <summary>
        /// Indices 2 and 3, handed out through NavigationButtonIndex; how they are used is decided
        /// by the base class.
        /// </summary>
        private List<int> _navigationButtonIndex = new List<int>() { 2, 3 };

        protected override List<int> NavigationButtonIndex => _navigationButtonIndex;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            // Set before base.OnCreateView, so the flag already holds while the base builds the
            // view.
            ShowHamburgerMenu = true;
            var view = base.OnCreateView(inflater, container, savedInstanceState);
			Utils.HideKeyboard(Activity);
            // The title is read from the view model once, when the view is created.
            this.Title = ViewModel.TextTitleFlight;
            return view;
        }

        /// <summary>
        /// Uses _departureDate, _returnDate and the other controls, so it assumes InitControls has
        /// already run; without a view model nothing is attached.
        /// </summary>
        protected override void SubscribeEvents()
        {
            if (ViewModel != null)
            {
                SetEventHandlers();
                _departureDate.PropertyChanged += DepartureTextFieldOnPropertyChanged;
                _returnDate.PropertyChanged += ReturnTextFieldOnPropertyChanged;
            }
        }

        protected override void UnSubscribeEvents()
        {
            if (ViewModel != null)
            {
                UnsetEventHandlers();
                _departureDate.PropertyChanged -= DepartureTextFieldOnPropertyChanged;
                _returnDate.PropertyChanged -= ReturnTextFieldOnPropertyChanged;
            }
        }

        /// <summary>
        /// Any property change on the field copies its Date into the view model, whatever property
        /// changed, so a change of a limit also rewrites the same date.
        /// </summary>
        private void DepartureTextFieldOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            ViewModel.DepartureDate = _departureDate.Date;
        }

        /// <summary>
        /// Works like the departure handler, but for the return date; the value is copied even
        /// while the field is hidden for one-way trips.
        /// </summary>
        private void ReturnTextFieldOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            ViewModel.ReturnDate = _returnDate.Date;
        }

        #endregion

        #region Bind Controls

        protected override void BindControls()
        {
            base.BindControls();
            // Bindings without a mode use the set's defaults; the MinDate and MaxDate limits are
            // OneWay, so the fields never write them back to the view model.
            var set = this.CreateBindingSet<FlightQueryViewController, FlightQueryViewModel>();

            // airports
            set.Bind(_autoCompleteTextControlFrom.PlaceTextView).For(v => v.CodeAirport)
                .To(vm => vm.CodeOriginAirport);
            set.Bind(_autoCompleteTextControlTo.PlaceTextView).For(v => v.CodeAirport)
                .To(vm => vm.CodeDestinationAirport);
            // dates
            set.Bind(_departureDate).For(v => v.Date).To(vm => vm.DepartureDate);
            set.Bind(_departureDate).For(v => v.MinDate).To(vm => vm.MinDepartureDate).OneWay();
            set.Bind(_departureDate).For(v => v.MaxDate).To(vm => vm.MaxDepartureDate).OneWay();
            set.Bind(_returnDate).For(v => v.Date).To(vm => vm.ReturnDate);
            set.Bind(_returnDate).For(v => v.MinDate).To(vm => vm.MinReturnDate).OneWay();
            set.Bind(_returnDate).For(v => v.MaxDate).To(vm => vm.MaxReturnDate).OneWay();
            //nonstop
            set.Bind(_nonStopCheck).For(v => v.Text).To(vm => vm.TextNonStop);
            //roundtrip
            set.Bind(_roundTripCheck).For(v => v.Text).To(vm => vm.TextRoundtrip);
            //passengers
            set.Bind(_passengersLabel).For(v => v.Text).To(vm => vm.TextPassengers);
            //cabin class
            set.Bind(_cabinClassLabel).For(v => v.Text).To(vm => vm.TextCabinClass);
            // Counts and cabin class have no editing control on this form; they are only shown as
            // text.
            set.Bind(_adultsCount).For(v => v.Text).To(vm => vm.AdultsCount);
            set.Bind(_seniorsCount).For(v => v.Text).To(vm => vm.SeniorsCount);
            set.Bind(_childrenCount).For(v => v.Text).To(vm => vm.ChildrenCount);
            // IsNonStop follows the box's check state, while the round-trip box has only its text
            // bound and drives the return field through OnRoundTripClick.
            set.Bind(_nonStopCheck).For(v => v.Checked).To(vm => vm.IsNonStop);
            set.Bind(_cabinClass).For(v => v.Text).To(vm => vm.CabinClassType);
            //buttons
            set.Bind(SearchButton).To(vm => vm.SearchCommand);
            set.Bind(LastResultsButton).To(vm => vm.OpenLastResultsCommand);
            set.Bind(PreviousResultsButton).To(vm => vm.OpenPreviousResultsCommand);
            set.Bind(NoticePriceButton).To(vm => vm.NoticePriceCommand);
            set.Bind(SearchButton).For(v => v.Text).To(vm => vm.TextSearchButtonWithoutSpace);
            set.Bind(LastResultsButton).For(v => v.Text).To(vm => vm.TextLastResultButtonWithoutSpace);
            set.Bind(PreviousResultsButton).For(v => v.Text).To(vm => vm.TextPreviousResultButtonWithoutSpace);
            set.Bind(NoticePriceButton).For(v => v.Text).To(vm => vm.TextAssistantButtonWithoutSpace);

            // None of the bindings above reach the controls until Apply runs.
            set.Apply();
        }

        protected override void InitControls(View view)
        {
            base.InitControls(view);
            // The fields set here are the ones that BindControls, SetEventHandlers and the date
            // handlers read.
            ViewLayout = view.FindViewById<LinearLayout>(Resource.Id.view);
            _passengerMainLayout = view.FindViewById<RelativeLayout>(Resource.Id.passengerMainLayout);
            _autoCompleteTextControlFrom = view.FindViewById<AutoCompleteTextControl>(Resource.Id.airportFrom);
            _autoCompleteTextControlTo = view.FindViewById<AutoCompleteTextControl>(Resource.Id.airportTo);
            _departureDate = view.FindViewById<DateTextField>(Resource.Id.departureDate);
            _returnDate = view.FindViewById<DateTextField>(Resource.Id.returnDate);
            _roundTripCheck = view.FindViewById<CheckBox>(Resource.Id.roundTripCheck);
            _nonStopCheck = view.FindViewById<CheckBox>(Resource.Id.nonStopCheck);
            _passengersLabel = view.FindViewById<TextView>(Resource.Id.passengersLabel);
            _cabinClassLabel = view.FindViewById<TextView>(Resource.Id.cabinClassLabel);
            _adultsCount = view.FindViewById<TextView>(Resource.Id.adultsCount);
            _seniorsCount = view.FindViewById<TextView>(Resource.Id.seniorsCount);
            _childrenCount = view.FindViewById<TextView>(Resource.Id.childrenCount);
            _cabinClass = view.FindViewById<TextView>(Resource.Id.cabinClass);
            SearchButton = view.FindViewById<Button>(Resource.Id.searchButton);
            NoticePriceButton = view.FindViewById<Button>(Resource.Id.noticePriceButton);
            LastResultsButton = view.FindViewById<Button>(Resource.Id.lastResultsButton);
            PreviousResultsButton = view.FindViewById<Button>(Resource.Id.previousResultsButton);

            // Hints are filled only after every control is found, since both hint setters read the
            // airport controls.
            InitControlPropertiesFromViewModel(view);
        }

        protected void InitControlPropertiesFromViewModel(View view)
        {
            InitEditFrom(view);
            InitEditTo(view);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Every handler attached here has a matching removal in UnsetEventHandlers; keep the two
        /// lists in step so that a resubscribe does not attach a handler twice.
        /// </summary>
        private void SetEventHandlers()
        {
            ViewLayout.Click += OnClickView;
            _passengerMainLayout.Click += OnClickPassengerLayout;
            _autoCompleteTextControlFrom.PropertyChangedAction += OnPropertyChangedActionFrom;
            _autoCompleteTextControlTo.PropertyChangedAction += OnPropertyChangedActionTo;
            _autoCompleteTextControlFrom.TextChangedAction += OnTextChangedActionFrom;
            _autoCompleteTextControlTo.TextChangedAction += OnTextChangedActionTo;
            _roundTripCheck.CheckedChange += OnRoundTripClick;
            // The box may have changed while no handler was attached, so the return date follows
            // its current state first.
            SetRoundTripDate(_roundTripCheck.Checked);
        }

        private void UnsetEventHandlers()
        {
            ViewLayout.Click -= OnClickView;
            _passengerMainLayout.Click -= OnClickPassengerLayout;
            _autoCompleteTextControlFrom.PropertyChangedAction -= OnPropertyChangedActionFrom;
            _autoCompleteTextControlTo.PropertyChangedAction -= OnPropertyChangedActionTo;
            _autoCompleteTextControlFrom.TextChangedAction -= OnTextChangedActionFrom;
            _autoCompleteTextControlTo.TextChangedAction -= OnTextChangedActionTo;
            _roundTripCheck.CheckedChange -= OnRoundTripClick;


        }

        /// <summary>
        /// Typed text goes to OriginAirportTmp on each change, separate from the code that
        /// OnPropertyChangedActionFrom stores.
        /// </summary>
        private void OnTextChangedActionFrom(string airportName)
        {
            ViewModel.OriginAirportTmp = airportName;
        }

        private void OnTextChangedActionTo(string airportName)
        {
            ViewModel.DestinationAirportTmp = airportName;
        }

        /// <summary>
        /// The string passed in is stored as the origin code, the same view model value that the
        /// CodeAirport binding carries.
        /// </summary>
        private void OnPropertyChangedActionFrom(string airportName)
        {
            ViewModel.CodeOriginAirport = airportName;
        }

        private void OnPropertyChangedActionTo(string airportName)
        {
            ViewModel.CodeDestinationAirport = airportName;
        }

        /// <summary>
        /// Tapping the form's background closes the soft keyboard.
        /// </summary>
        private void OnClickView(object sender, EventArgs e)
        {
            Utils.HideKeyboard(Activity);
        }

        private void OnRoundTripClick(object sender, CompoundButton.CheckedChangeEventArgs evt)
        {
            SetRoundTripDate(evt.IsChecked);
        }

        /// <summary>
        /// Gone rather than Invisible removes the field from the layout, so the fields below move
        /// up when round trip is unchecked.
        /// </summary>
        private void SetRoundTripDate(bool isRoundTrip)
        {
            _returnDate.Visibility = isRoundTrip ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Any exception while setting the hint is logged under this class's name and swallowed,
        /// which leaves the layout's hint in place and lets InitControls go on.
        /// </summary>
        private void InitEditFrom(View view)
        {
            try
            {
                _autoCompleteTextControlFrom.PlaceTextView.Hint = ViewModel.TextFlyingFrom;
            }
            catch (Exception e)
            {
                e.LogEx(GetType().Name);
            }
        }

        private void InitEditTo(View view)
        {
            try
            {
                _autoCompleteTextControlTo.PlaceTextView.Hint = ViewModel.TextFlyingTo;
            }
            catch (Exception e)
            {
                e.LogEx(GetType().Name);
            }
        }

        /// <summary>
        /// Each tap builds a new view bound to this fragment's view model and shows it through the
        /// activity's support fragment manager, tagged with the class name.
        /// </summary>
        private void OnClickPassengerLayout(object sender, EventArgs e)
        {
            AppCompatActivity activity = Utils.GetActivity(View);
            AdditionFlightQueryView additionFlightQueryView = new AdditionFlightQueryView(activity, ViewModel);
            additionFlightQueryView.Show(activity.SupportFragmentManager, nameof(AdditionFlightQueryView));
        }

        #endregion

        #region Controls

        /// <summary>
        /// Null until InitControls fills them.
        /// </summary>
        protected RelativeLayout _passengerMainLayout { get; set; }
        protected LinearLayout ViewLayout { get; set; }
        protected DateTextField _departureDate { get; set; }
        protected DateTextField _returnDate { get; set; }
        protected CheckBox _roundTripCheck { get; set; }
        protected CheckBox _nonStopCheck { get; set; }
        protected TextView _passengersLabel { get; set; }
        protected TextView _cabinClassLabel { get; set; }
        protected TextView _adultsCount { get; set; }
        protected TextView _seniorsCount { get; set; }
        protected TextView _childrenCount { get; set; }
        protected TextView _cabinClass { get; set; }
        protected Button SearchButton { get; set; }
        protected Button NoticePriceButton { get; set; }
        protected Button LastResultsButton { get; set; }
        protected Button PreviousResultsButton { get; set; }
        private AutoCompleteTextControl _autoCompleteTextControlFrom;
        private AutoCompleteTextControl _autoCompleteTextControlTo;

        #endregion

    }
}
