/*
 * Drives the rental car search form. It finds the location autocomplete, the pick-up and return
 * date and time fields, the driver age check box and four buttons in the inflated layout, binds
 * them to RentalCarQueryViewModel, and copies user edits back to the view model through event
 * handlers. InitControls fills the control fields, and BindControls and SubscribeEvents then work
 * on those same fields, so they rely on InitControls having run. OnStart decides, each time the
 * fragment starts, whether the last-results and previous-results buttons are shown. The keyboard
 * is hidden when the view is created and whenever the root layout is tapped.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using JalvaVan.ViewModels.RentalCar;
using JalvaVan.Droid.Controls;
using JalvaVan.Droid.Helpers;
using static JalvaVan.Droid.Controls.AutoCompleteTextControl;

namespace JalvaVan.Droid.Views.Fragments.RentalCar
{
    /// <summary>
    /// MvvmCross shows this fragment in the content_frame container of the StartViewModel host.
    /// </summary>
    [MvxFragmentPresentation(typeof(JalvaVan.ViewModels.StartViewModel), Resource.Id.content_frame)]
    public class RentalCarQueryViewController : BaseFragment<RentalCarQueryViewModel>
    {
        /// <summary>
        /// The same list instance is handed out every time NavigationButtonIndex is read.
        /// </summary>
        protected override int FragmentId => Resource.Layout.query_rent_a_car; private readonly List<int> _navigationButtonIndex = new List<int> { 1, 2 };

        private LinearLayout ViewLayout { get; set; }
        protected Button SearchButton { get; set; }
        protected Button TravelAssistantButton { get; set; }
        protected Button LastResultButton { get; set; }
        protected Button PreviousResultButton { get; set; }

        private DateTextField _pickUpDate;
        private DateTextField _returnDate;
        private TimeField _pickUpTime;
        private TimeField _returnTime;
        private CheckBox _driverAgeCheckBox;
        private AutoCompleteTextControl _carAutoCompleteControl;

        protected override List<int> NavigationButtonIndex => _navigationButtonIndex;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Set before the base call, so the flag is already in place while the base builds the
            // view.
            this.ShowHamburgerMenu = true;
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The title is assigned once here and is not bound, so later changes to TextTitleCar
            // do not update it.
            this.Title = ViewModel.TextTitleCar;

            Utils.HideKeyboard(Activity);

            return view;
        }

        protected override void SubscribeEvents()
        {
            ViewLayout.Click += OnClickView;
            // Each date or time handler copies the field's whole Date into the view model,
            // whatever property the field reported as changed.
            _pickUpDate.PropertyChanged += PickUpDateOnPropertyChanged;
            _returnDate.PropertyChanged += ReturnDateOnPropertyChanged;
            _pickUpTime.PropertyChanged += PickUpTimeOnPropertyChanged;
            _returnTime.PropertyChanged += ReturnTimeOnPropertyChanged;
            // Typed text goes to OriginAirportTmp through TextChangedAction, while a chosen place
            // goes to LocationAirport through PropertyChangedAction.
            _carAutoCompleteControl.TextChangedAction += OnLocationTextChanged;
            _carAutoCompleteControl.PropertyChangedAction += OnLocationPropertyChanged;
        }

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

        private void OnLocationTextChanged(string place)
        {
            this.ViewModel.OriginAirportTmp = place;
        }
        private void OnLocationPropertyChanged(string place)
        {
            this.ViewModel.LocationAirport = place;
        }

        private void PickUpDateOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            ViewModel.PickUpDate = _pickUpDate.Date;
        }

        private void ReturnDateOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            ViewModel.ReturnDate = _returnDate.Date;
        }

        private void PickUpTimeOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // TimeField exposes its value through a Date property, and that value is what is
            // copied here.
            ViewModel.PickUpTime = _pickUpTime.Date;
        }

        private void ReturnTimeOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            ViewModel.ReturnTime = _returnTime.Date;
        }

        protected override void BindControls()
        {
            base.BindControls();

            var set = this.CreateBindingSet<RentalCarQueryViewController, RentalCarQueryViewModel>();

            // CodeAirport mirrors LocationAirport, the same view model property that
            // OnLocationPropertyChanged writes.
            set.Bind(_carAutoCompleteControl.PlaceTextView).For(v => v.CodeAirport).To(v => v.LocationAirport);

            set.Bind(_pickUpDate).For(v => v.Date).To(v => v.PickUpDate);
            // OneWay bindings let the allowed date range flow only from the view model to the
            // field, so the field never writes the bounds back.
            set.Bind(_pickUpDate).For(v => v.MinDate).To(v => v.MinDatePickUp).OneWay();
            set.Bind(_pickUpDate).For(v => v.MaxDate).To(v => v.MaxDatePickUp).OneWay();

            set.Bind(_returnDate).For(v => v.Date).To(v => v.ReturnDate);
            set.Bind(_returnDate).For(v => v.MinDate).To(v => v.MinDateReturn).OneWay();
            set.Bind(_returnDate).For(v => v.MaxDate).To(v => v.MaxDateReturn).OneWay();

            set.Bind(_pickUpTime).For(v => v.Date).To(v => v.PickUpTime);
            set.Bind(_returnTime).For(v => v.Date).To(v => v.ReturnTime);

            set.Bind(_driverAgeCheckBox).For(v => v.Text).To(v => v.TextDriverAge);
            set.Bind(_driverAgeCheckBox).For(v => v.Checked).To(v => v.IsCheckOldAges);

            // With no For(), binding a Button to a command attaches the command to its click.
            set.Bind(SearchButton).To(v => v.SearchCommand);
            set.Bind(LastResultButton).To(v => v.OpenLastResultsCommand);
            set.Bind(PreviousResultButton).To(v => v.OpenPreviousResultsCommand);
            set.Bind(TravelAssistantButton).To(v => v.OpenTravelAssistantCommand);

            set.Bind(SearchButton).For(v => v.Text).To(v => v.TextSearchButtonWithoutSpace);
            set.Bind(LastResultButton).For(v => v.Text).To(v => v.TextLastResultButtonWithoutSpace);
            set.Bind(PreviousResultButton).For(v => v.Text).To(v => v.TextPreviousResultButtonWithoutSpace);
            set.Bind(TravelAssistantButton).For(v => v.Text).To(v => v.TextAssistantButtonWithoutSpace);
            // None of the bindings declared above take effect until Apply is called.
            set.Apply();
        }

        public override void OnStart()
        {
            base.OnStart();
            // These are evaluated on each start and are not bound, so a change to
            // IsExistLastResult or IsExistPreviousResult shows only at the next OnStart. Gone
            // removes the button from the layout rather than leaving an empty gap.
            LastResultButton.Visibility = (ViewModel.IsExistLastResult) ? ViewStates.Visible : ViewStates.Gone;
            PreviousResultButton.Visibility = (ViewModel.IsExistPreviousResult) ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Init custom controls, Buttons and more
        /// </summary>
        /// <param name="view">View which contain controls</param>
        protected override void InitControls(View view)
        {
            base.InitControls(view);

            ViewLayout = view.FindViewById<LinearLayout>(Resource.Id.query_root_view);
            _carAutoCompleteControl = view.FindViewById<AutoCompleteTextControl>(Resource.Id.carAutoCompleteControl);
            _pickUpDate = view.FindViewById<DateTextField>(Resource.Id.pickUpDate);
            _returnDate = view.FindViewById<DateTextField>(Resource.Id.returnDate);
            _pickUpTime = view.FindViewById<TimeField>(Resource.Id.pickUpTime);
            _returnTime = view.FindViewById<TimeField>(Resource.Id.returnTime);
            _driverAgeCheckBox = view.FindViewById<CheckBox>(Resource.Id.driverAgeCheckBox);

            SearchButton = view.FindViewById<Button>(Resource.Id.buttonSearch);
            LastResultButton = view.FindViewById<Button>(Resource.Id.buttonLastResults);
            PreviousResultButton = view.FindViewById<Button>(Resource.Id.buttonPreviousResults);
            TravelAssistantButton = view.FindViewById<Button>(Resource.Id.travelAssistant);

            // Runs after the lookups above, because it uses _carAutoCompleteControl.
            InitLocationControl(view);
        }

        private void InitLocationControl(View view)
        {
            try
            {
                // The empty-field hint for the location text comes from the view model's
                // LocationText.
                _carAutoCompleteControl.PlaceTextView.Hint = ViewModel.LocationText;

            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so a failure while setting the hint does
                // not abort InitControls.
                MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, GetType().Name, false);
            }
        }

    }

}
