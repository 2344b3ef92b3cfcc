/*
 * Runs the hotel search form: it finds the city, date, guest and room controls in the fragment
 * layout and binds them to a HotelsQueryViewModel. The search, last-results and previous-results
 * buttons are bound to view-model commands. Besides the bindings, event handlers push the picked
 * city and both dates into the view model directly, and a tap on the guest area opens an
 * AdditionHotelQueryView dialog that shares the same view model. Setup runs in a fixed order:
 * InitControls looks up every control and sets the city hint, then BindControls and
 * SubscribeEvents use those fields, and UnSubscribeEvents detaches every handler that
 * SubscribeEvents attached.
 */
using System;
using System.Collections.Generic;
using JalvaVan.Models.Flight.AirportModels;
using JalvaVan.ViewModels.Hotels;
using MvvmCross.Base;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AndroidX.AppCompat.App;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using MvvmCross.Binding.BindingContext;
using JalvaVan.Droid.Views.Fragments.Hotels.AdditionQueryView;
using System.ComponentModel;
using MvvmCrossLib.Helper.Logs;
using JalvaVan.Droid.Controls;
using JalvaVan.Droid.Helpers;
using JalvaVan.ViewModels;

namespace JalvaVan.Droid.Views.Fragments.Hotels
{
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.content_frame, false)]
    public class HotelsQueryViewController : BaseFragment<HotelsQueryViewModel>
    {
        private CityAutoCompleteTextControl _cityAutoControl;

        /// <summary>
        /// Handed to the base class through NavigationButtonIndex; the same list instance is
        /// returned on every read.
        /// </summary>
        private List<int> _navigationButtonIndex = new List<int>() { 1, 3};

        protected RelativeLayout _guestMainLayout { get; set; }

        protected LinearLayout ViewLayout { get; set; }

        protected DateTextField _checkInDate { get; set; }
        protected DateTextField _checkOutDate { get; set; }

        protected TextView _guestsLabel, _roomsLabel, _adultsCount, _seniorsCount, _childrenCount, _roomsCount;

        protected Button SearchButton { get; set; }

        protected Button LastResultsButton { get; set; }
        protected Button PreviousResultsButton { get; set; }
        protected override int FragmentId => Resource.Layout.fragment_query_hotels;
        protected override List<int> NavigationButtonIndex => _navigationButtonIndex;

        /// <summary>
        /// The hamburger flag is set before the base call builds the view, and Title is read from
        /// the view model once that view exists.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            ShowHamburgerMenu = true;
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            Title = ViewModel.TextTitleHotels;
            Utils.HideKeyboard(Activity);
            return view;
        }

        /// <summary>
        /// Every handler attached here is detached in UnSubscribeEvents, which keeps repeated
        /// subscribe/unsubscribe cycles from stacking duplicate handlers.
        /// </summary>
        protected override void SubscribeEvents()
        {
            _checkInDate.PropertyChanged += CheckInOnPropertyChanged;
            _checkOutDate.PropertyChanged += CheckOutOnPropertyChanged;
            _cityAutoControl.TextChangedAction += OnTextChangedAction;
            _cityAutoControl.PropertyChangedAction += OnPropertyChangedAction;
            ViewLayout.Click += OnClickView;
            _guestMainLayout.Click += OnClickPassengerLayout;


        }
        protected override void UnSubscribeEvents()
        {
            _checkInDate.PropertyChanged -= CheckInOnPropertyChanged;
            _checkOutDate.PropertyChanged -= CheckOutOnPropertyChanged;
            ViewLayout.Click -= OnClickView;
            _guestMainLayout.Click -= OnClickPassengerLayout;
            _cityAutoControl.TextChangedAction -= OnTextChangedAction;
            _cityAutoControl.PropertyChangedAction -= OnPropertyChangedAction;
        }

        /// <summary>
        /// ViewModel.City is always overwritten, including with null when no city matched; the
        /// location text and keyboard are only touched when a real city was picked.
        /// </summary>
        private void OnPropertyChangedAction(City city, string cityName)
        {
            ViewModel.City = city;
            if (city != null)
            {
                ViewModel.CityLocation = cityName;
                Utils.HideKeyboard(Activity);
            }
        }

        private void OnTextChangedAction(string city)
        {

        }

        private void OnClickView(object sender, EventArgs e)
        {
            Utils.HideKeyboard(Activity);
        }
        /// <summary>
        /// The dialog gets this fragment's ViewModel, so counts changed there show up in the bound
        /// adults, seniors, children and rooms labels without any copying back.
        /// </summary>
        private void OnClickPassengerLayout(object sender, EventArgs e)
        {
            var activity = Utils.GetActivity(View);
            AdditionHotelQueryView view = new AdditionHotelQueryView(activity, ViewModel);
            view.Show(activity.SupportFragmentManager, "AdditionHotelQueryView");
        }

        /// <summary>
        /// The handler ignores e.PropertyName, so any property change on the field, including
        /// MinDate or MaxDate set by the one-way bindings, writes the current Date back to
        /// DateCheckIn.
        /// </summary>
        private void CheckInOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ViewModel.DateCheckIn = _checkInDate.Date;
        }
        private void CheckOutOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ViewModel.DateCheckOut = _checkOutDate.Date;
        }

        /// <summary>
        /// Date uses the binding's default mode, while the min/max limits only flow from the view
        /// model to the fields (OneWay).
        /// </summary>
        protected override void BindControls()
        {
            base.BindControls();
            var set = this.CreateBindingSet<HotelsQueryViewController, HotelsQueryViewModel>();

            set.Bind(_cityAutoControl.PlaceTextView).For(t => t.Text).To(vm => vm.CityLocation);
            // Binds through a custom target named "CityValue" on the place text view, so the
            // selected City object follows the view model as well as the text.
            set.Bind(_cityAutoControl.PlaceTextView).For("CityValue").To(vm => vm.City);

            set.Bind(_checkInDate).For(v => v.Date).To(vm => vm.DateCheckIn);
            set.Bind(_checkInDate).For(v => v.MinDate).To(vm => vm.MinDateCheckIn).OneWay();
            set.Bind(_checkInDate).For(v => v.MaxDate).To(vm => vm.MaxDateCheckIn).OneWay();

            set.Bind(_checkOutDate).For(v => v.Date).To(vm => vm.DateCheckOut);
            set.Bind(_checkOutDate).For(v => v.MinDate).To(vm => vm.MinDateCheckOut).OneWay();
            set.Bind(_checkOutDate).For(v => v.MaxDate).To(vm => vm.MaxDateCheckOut).OneWay();

            set.Bind(_guestsLabel).For(t => t.Text).To(vm => vm.TextGuests);
            set.Bind(_roomsLabel).For(t => t.Text).To(vm => vm.TextRooms);

            set.Bind(_adultsCount).For(t => t.Text).To(vm => vm.AdultsCount);
            set.Bind(_seniorsCount).For(t => t.Text).To(vm => vm.SeniorsCount);
            set.Bind(_childrenCount).For(t => t.Text).To(vm => vm.ChildrenCount);
            
            set.Bind(_roomsCount).For(t => t.Text).To(vm => vm.RoomsCount);

            // Each button has two bindings: the default target wires its click to the command, and
            // the second binding below sets its Text.
            set.Bind(SearchButton).To(vm => vm.SearchCommand);
            set.Bind(LastResultsButton).To(vm => vm.OpenLastResultsCommand);
            set.Bind(PreviousResultsButton).To(vm => vm.OpenPreviousResultsCommand);

            set.Bind(SearchButton).For(t => t.Text).To(vm => vm.TextSearchButton);
            set.Bind(LastResultsButton).For(t => t.Text).To(vm => vm.TextLastResultButton);
            set.Bind(PreviousResultsButton).For(t => t.Text).To(vm => vm.TextPreviousResultButton);
            set.Apply();
        }

        /// <summary>
        /// Visibility is read once per start instead of bound, so a change to IsExistLastResult or
        /// IsExistPreviousResult while the screen is showing appears only after the next OnStart.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();
            LastResultsButton.Visibility = ViewModel.IsExistLastResult ? ViewStates.Visible : ViewStates.Gone;
            PreviousResultsButton.Visibility = ViewModel.IsExistPreviousResult ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Every control field is filled here from the layout ids; an id missing from
        /// fragment_query_hotels leaves that field null.
        /// </summary>
        protected override void InitControls(View view)
        {
            base.InitControls(view);
            ViewLayout = view.FindViewById<LinearLayout>(Resource.Id.view);
            _cityAutoControl = view.FindViewById<CityAutoCompleteTextControl>(Resource.Id.search_location);
            _guestMainLayout = view.FindViewById<RelativeLayout>(Resource.Id.guest_main_layout);
            _checkInDate = view.FindViewById<DateTextField>(Resource.Id.check_in_date);
            _checkOutDate = view.FindViewById<DateTextField>(Resource.Id.check_out_date);

            _guestsLabel = view.FindViewById<TextView>(Resource.Id.guest_field_text);
            _roomsLabel = view.FindViewById<TextView>(Resource.Id.rooms_field_text);

            _adultsCount = view.FindViewById<TextView>(Resource.Id.adults_count);
            _seniorsCount = view.FindViewById<TextView>(Resource.Id.seniors_count);
            _childrenCount = view.FindViewById<TextView>(Resource.Id.children_count);
            _roomsCount = view.FindViewById<TextView>(Resource.Id.rooms_count);

            SearchButton = view.FindViewById<Button>(Resource.Id.search_button);

            LastResultsButton = view.FindViewById<Button>(Resource.Id.last_Result);
            PreviousResultsButton = view.FindViewById<Button>(Resource.Id.preview_result);
            InitControlPropertiesFromViewModel(view);
        }

        /// <summary>
        /// Only the hint is set here; an exception is logged and swallowed so a failure here does
        /// not stop view creation.
        /// </summary>
        private void InitControlPropertiesFromViewModel(View view)
        {
            try
            {
                _cityAutoControl.PlaceTextView.Hint = ViewModel.TextLocation;
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, this.GetType().Name);
            }
        }
    }
}
