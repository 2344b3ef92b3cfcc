/*
 * Builds the rental-car travel-assistant query form: a location field with autocomplete, pick-up
 * and return dates and times, a driver-age checkbox, a price limit, a reminder checkbox and a
 * start button. InitControls finds every view. BindControls ties them to view-model properties
 * through a MvvmCross fluent binding set. SubscribeEvents also copies date, time and location
 * changes straight into the view model. BindControls and SubscribeEvents use fields that only
 * InitControls assigns, so they must run after it.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Binding.BindingContext;
using JalvaVan.Droid.Controls;
using JalvaVan.Droid.Helpers;
using JalvaVan.ViewModels;
using View = Android.Views.View;
using System.Linq;
using JalvaVan.ViewModels.RentalCar;
using System.ComponentModel;
using MvvmCrossLib.Helper.Logs;

namespace JalvaVan.Droid.Views.Fragments.RentalCar.TravelAssistant
{
    [Register("jalvaVan.droid.views.fragments.rentalCar.travelAssistant")]
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.content_frame, true)]
    public class TravelAssistantViewController : BaseFragment<RentalCarAsistantQueryViewModel>
    {
        /// <summary>
        /// Root layout of the form; a tap on it hides the soft keyboard.
        /// </summary>
        private LinearLayout ViewLayout { get; set; }

        private DateTextField _pickUpDate;

        private DateTextField _returnDate;

        private TimeField _pickUpTime;

        private TimeField _returnTime;

        private CheckBox _driverAgeCheckBox;

        private CheckBoxWithLink _remindCheckBox;

        private TextView _priceNoGreaterLabel;

        private EditText _priceEditText;

        private TextView _newAssignmentLabel;

        private TextView _allAttentionLabel;

        protected Button StartButton { get; set; }

        protected override int FragmentId => Resource.Layout.fragment_car_travel_assistant;

        /// <summary>
        /// Its PlaceTextView is bound below, and its hint is set in InitLocationControl.
        /// </summary>
        private AutoCompleteTextControl _carAutoCompleteControl { get; set; }

        public override View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            base.ShowHamburgerMenu = false;
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            Title = base.ViewModel.Title;
            return view;
        }

        protected override void BindControls()
        {
            base.BindControls();

            MvxFluentBindingDescriptionSet<TravelAssistantViewController, RentalCarAsistantQueryViewModel> set = this.CreateBindingSet<TravelAssistantViewController, RentalCarAsistantQueryViewModel>();

            // String names such as CodeAirport and LocationAirport are resolved by MvvmCross at
            // run time, so a misspelled name fails without any compile error.
            set.Bind(_carAutoCompleteControl.PlaceTextView).For("CodeAirport").To("LocationAirport");

            // Besides this binding, PickUpDateOnPropertyChanged also writes the field's Date into
            // PickUpDate.
            set.Bind(_pickUpDate).For("Date").To("PickUpDate");
            // OneWay: the view model's limits flow to the field and are never written back.
            set.Bind(_pickUpDate).For(v => v.MinDate).To(vm => vm.MinDatePickUp).OneWay();
            set.Bind(_pickUpDate).For(v => v.MaxDate).To(vm => vm.MaxDatePickUp).OneWay();

            set.Bind(_returnDate).For("Date").To("ReturnDate");
            set.Bind(_returnDate).For(v => v.MinDate).To(vm => vm.MinDateReturn).OneWay();
            set.Bind(_returnDate).For(v => v.MaxDate).To(vm => vm.MaxDateReturn).OneWay();

            set.Bind(_pickUpTime).For("Date").To("PickUpTime");
            set.Bind(_returnTime).For("Date").To("ReturnTime");

            set.Bind(_driverAgeCheckBox).For("Text").To("TextDriverAge");
            set.Bind(_driverAgeCheckBox).For("Checked").To("IsCheckOldAges");

            set.Bind(_priceEditText).For("Text").To("LimitPrice");

            set.Bind(_remindCheckBox).For("Checked").To("IsRemindTwice");

            set.Bind(_priceNoGreaterLabel).For("Text").To("TextPriceNoGreater");
	        set.Bind(_newAssignmentLabel).For("Text").To("TextNewAssignmentLabel");
	        set.Bind(_allAttentionLabel).For("Text").To("TextAllAtantionLabel");

            // With no For, MvvmCross binds the command to the button's default target, its click.
            set.Bind(StartButton).To("StartCommand");
            set.Bind(StartButton).For("Text").To("TextStartButton");

            // None of the bindings above take effect until Apply is called.
            set.Apply();

            // Assigned once, without a binding, so later changes to TextRemindMe or to the link
            // source do not reach the checkbox.
            _remindCheckBox.Text = base.ViewModel.TextRemindMe;
            // ToList takes a snapshot of the link source at this moment.
            _remindCheckBox.Source = base.ViewModel.GetRemindLinkSource().ToList();
        }

        protected override void InitControls(View view)
        {
            // Every field assigned here is dereferenced without null checks in BindControls and
            // SubscribeEvents, so each id must exist in the layout.
            ViewLayout = view.FindViewById<LinearLayout>(Resource.Id.viewBaseLayout);

            _carAutoCompleteControl = view.FindViewById<AutoCompleteTextControl>(Resource.Id.autoCompleteTextView);

            _pickUpDate = view.FindViewById<DateTextField>(Resource.Id.pickUpDate);
            _returnDate = view.FindViewById<DateTextField>(Resource.Id.returnDate);
            _newAssignmentLabel = view.FindViewById<TextView>(Resource.Id.newAssignmentLabel);

            _allAttentionLabel = view.FindViewById<TextView>(Resource.Id.allAttentionLabel);

            _pickUpTime = view.FindViewById<TimeField>(Resource.Id.pickUpTime);
            _returnTime = view.FindViewById<TimeField>(Resource.Id.returnTime);

            _driverAgeCheckBox = view.FindViewById<CheckBox>(Resource.Id.driverAgeCheckBox);

            _remindCheckBox = view.FindViewById<CheckBoxWithLink>(Resource.Id.remindCheckBox);

            _priceNoGreaterLabel = view.FindViewById<TextView>(Resource.Id.priceNoGreaterLabel);
            _priceEditText = view.FindViewById<EditText>(Resource.Id.priceEditText);

            StartButton = view.FindViewById<Button>(Resource.Id.startButton);

            InitLocationControl(view);
        }

        private void InitLocationControl(View view)
        {
            // A failure while setting the hint, such as a null control or view model, is logged
            // under this class's name instead of stopping view creation.
            try
            {
                var contentPlace = _carAutoCompleteControl.PlaceTextView;
                contentPlace.Hint = ViewModel.LocationText;
            }
            catch (Exception ex)
            {
                ex.LogEx(GetType().Name);
            }
        }

        /// <summary>
        /// Each of these subscriptions runs once per call, so repeated calls without
        /// UnSubscribeEvents in between add duplicate handlers.
        /// </summary>
        protected override void SubscribeEvents()
        {
            ViewLayout.Click += OnClickView;

            _pickUpDate.PropertyChanged += PickUpDateOnPropertyChanged;
            _returnDate.PropertyChanged += ReturnDateOnPropertyChanged;
            _pickUpTime.PropertyChanged += PickUpTimeOnPropertyChanged;
            _returnTime.PropertyChanged += ReturnTimeOnPropertyChanged;


            _carAutoCompleteControl.TextChangedAction += OnLocationTextChanged;
            _carAutoCompleteControl.PropertyChangedAction += OnLocationPropertyChanged;
        }

        /// <summary>
        /// Removes the layout click handler and the four date and time handlers.
        /// </summary>
        protected override void UnSubscribeEvents()
        {
            ViewLayout.Click -= OnClickView;

            _pickUpDate.PropertyChanged -= PickUpDateOnPropertyChanged;
            _returnDate.PropertyChanged -= ReturnDateOnPropertyChanged;
            _pickUpTime.PropertyChanged -= PickUpTimeOnPropertyChanged;
            _returnTime.PropertyChanged -= ReturnTimeOnPropertyChanged;
        }

        private void OnClickView(object sender, EventArgs e)
        {
            Utils.HideKeyboard(Activity);
        }

        /// <summary>
        /// Text still being typed goes only to OriginAirportTmp; LocationAirport changes when the
        /// control reports a property change.
        /// </summary>
        private void OnLocationTextChanged(string place)
        {
            this.ViewModel.OriginAirportTmp = place;
        }

        private void OnLocationPropertyChanged(string place)
        {
            // LocationAirport is the same property that is bound to the control's CodeAirport
            // above.
            this.ViewModel.LocationAirport = place;
        }

        /// <summary>
        /// The event's property name is ignored, so any property change on the field copies its
        /// current Date into PickUpDate.
        /// </summary>
        private void PickUpDateOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ViewModel.PickUpDate = _pickUpDate.Date;
        }

        private void ReturnDateOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ViewModel.ReturnDate = _returnDate.Date;
        }

        private void PickUpTimeOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Time fields also expose their value through Date, and that value is what PickUpTime
            // receives.
            ViewModel.PickUpTime = _pickUpTime.Date;
        }

        private void ReturnTimeOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ViewModel.ReturnTime = _returnTime.Date;
        }
    }
}
