/*
 * Lets the user set adult, senior, child and room counts for a hotel search in a dialog. The
 * caller builds it with a context and the hotel query view model. OnCreateDialog inflates the
 * layout, caps each counter, and copies the counts and label texts from the view model into the
 * controls. Pressing done writes the four counts back to the view model and closes the dialog. An
 * instance recreated by the system has no view model and dismisses itself at once.
 */
using System.Timers;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using MvvmCross.Platforms.Android.Binding.Views;
using Timer = System.Timers.Timer;
using JalvaVan.Droid.Adapters;
using JalvaVan.Droid.Controls;
using JalvaVan.ViewModels.Hotels;

namespace JalvaVan.Droid.Views.Fragments.Hotels.AdditionQueryView
{
    [Register("AdditionHotelQueryView")]
    public class AdditionHotelQueryView : AndroidX.Fragment.App.DialogFragment, View.IOnClickListener
    {
        /// <summary>
        /// Both the source and the target of the counts; it is null only after the parameterless
        /// constructor, and OnCreateDialog treats that as the signal to close.
        /// </summary>
        private HotelsQueryViewModel _hotelViewModel = null;
        private Context _context = null;

        private CountView _adultsCount = null;
        private CountView _seniorsCount = null;
        private CountView _childrenCount = null;
        private CountView _roomsCount = null;
        private TextView _travellersLabel = null;
        private Button _doneButton = null;

        public AdditionHotelQueryView(Context context, HotelsQueryViewModel viewModel)
        {
            _context = context;
            _hotelViewModel = viewModel;
        }

        /// <summary>
        /// Used by the system when it recreates the fragment; such an instance closes itself.
        /// </summary>
        public AdditionHotelQueryView()
        {
        }
        
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // A recreated instance has nothing to read or write, so it dismisses without a state
            // check and returns a plain base dialog instead of inflating the layout.
            if (_hotelViewModel == null)
            {
                DismissAllowingStateLoss();
                return base.OnCreateDialog(savedInstanceState);
            }

            // Inflates with the context given at construction and no parent, so the window layout
            // set below decides the size and the dialog wraps its content.
            LayoutInflater inflater = LayoutInflater.From(_context);
            var view = inflater.Inflate(Resource.Layout.AdditionQueryView, null);
            InitControls(view);

            Dialog dialog = new Dialog(_context);
            dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            dialog.SetContentView(view);

            return dialog;
        }

        private void InitControls(View view)
        {
            _adultsCount = view.FindViewById<CountView>(Resource.Id.adultsCount);
            _seniorsCount = view.FindViewById<CountView>(Resource.Id.seniorsCount);
            _childrenCount = view.FindViewById<CountView>(Resource.Id.childrensCount);
            _roomsCount = view.FindViewById<CountView>(Resource.Id.roomsCount);
            _travellersLabel = view.FindViewById<TextView>(Resource.Id.travellersLabel);
            _doneButton = view.FindViewById<Button>(Resource.Id.doneButton);
            // The fragment itself is the listener, and OnClick does not check which view was
            // tapped, so any view registered here saves and closes.
            _doneButton.SetOnClickListener(this);

            SetTheme();
            // The caps are set before BindControls assigns the view model counts to the counters.
            SetTravelersMaxValue();
            
            BindControls();
        }

        private void SetTheme()
        {

        }

        private void SetTravelersMaxValue()
        {
            // Each traveller type is capped at 9 and rooms at 10.
            _adultsCount.MaxNumber = 9;
            _seniorsCount.MaxNumber = 9;
            _childrenCount.MaxNumber = 9;
            _roomsCount.MaxNumber = 10;
        }

        private void BindControls()
        {
            _adultsCount.Count = _hotelViewModel.AdultsCount;
            _seniorsCount.Count = _hotelViewModel.SeniorsCount;
            _childrenCount.Count = _hotelViewModel.ChildrenCount;
            _roomsCount.Count = _hotelViewModel.RoomsCount;

            _adultsCount.TitleTextView.Text = _hotelViewModel.TextAdults;
            _seniorsCount.TitleTextView.Text = _hotelViewModel.TextSeniors;
            _childrenCount.TitleTextView.Text = _hotelViewModel.TextChildrens;
            _roomsCount.TitleTextView.Text = _hotelViewModel.TextRooms;
            _travellersLabel.Text = _hotelViewModel.TextTravellers;
            _doneButton.Text = _hotelViewModel.TextDoneButton;
        }

        public void OnClick(View v)
        {
            // The counts are saved only here. Closing the dialog any other way leaves the view
            // model unchanged.
            this.SaveValue();
            this.Dismiss();
        }

        private void SaveValue()
        {
            _hotelViewModel.AdultsCount = _adultsCount.Count;
            _hotelViewModel.SeniorsCount = _seniorsCount.Count;
            _hotelViewModel.ChildrenCount = _childrenCount.Count;
            _hotelViewModel.RoomsCount = _roomsCount.Count;
        }
    }
}
