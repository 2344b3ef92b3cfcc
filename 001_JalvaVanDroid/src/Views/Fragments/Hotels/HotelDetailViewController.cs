/*
 * Shows one hotel's details from ResultDetailHotelsViewModel. Text views are bound to view-model
 * strings, and a Google map child fragment marks the hotel's coordinates. A star image is picked
 * from the star count, and a paged photo slider with a circle indicator shows the hotel's photos.
 * The slider starts hidden. InitSlider fills it when SubscribeEvents finds photos already loaded,
 * or when the "hotel_load_photo_finish" event fires. OnResume shows the slider again if its
 * adapter already holds images. Views found in InitControls are used by every later step,
 * including OnCreateView's hiding of the slider.
 */
using Android.App;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCrossLib.Droid.Views.Fragments;
using MvvmCrossLib.EventFirer;
using System;
using JalvaVan.Droid.Adapters;
using JalvaVan.Droid.Helpers;
using JalvaVan.ViewModels;
using JalvaVan.ViewModels.Hotels;
using Android.Gms.Maps;

using EventArgs = System.EventArgs;

namespace JalvaVan.Droid.Views.Fragments.Hotels
{
    /// <summary>
    /// Implements IOnMapReadyCallback so that the map fragment hands the loaded GoogleMap back
    /// through OnMapReady.
    /// </summary>
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.content_frame, true)]
    [Register("jalvaVan.droid.views.fragments.hotels.HotelDetailViewController")]
    public class HotelDetailViewController : BaseFragment<ResultDetailHotelsViewModel>, IOnMapReadyCallback
    {
        GoogleMap _map;
        SupportMapFragment _mapFragment;
        /// <summary>
        /// Bound to VisitSiteCommand in BindControls instead of having a click handler.
        /// </summary>
        Button VisitSiteButton { get; set; }

        protected override int FragmentId => Resource.Layout.hotel_details;
        
        ViewPager _sliderView;
        /// <summary>
        /// Stays null until InitSlider runs, so OnResume can use it to tell whether a photo slider
        /// has been built.
        /// </summary>
        SliderAdapter _sliderAdapter;
        CirclePageIndicator _titleIndicator;
        RelativeLayout _addressLayout;
        TextView _hotelName;
        TextView _priceLabel;
        TextView _queryInfo;
        TextView _pricePerNight;
        TextView _rating;
        TextView _ratingLabel;
        TextView _descriptionLabel;
        TextView _locationLabel;
        TextView _amenitiesLabel;
        TextView _addressTextLabel;
        ImageView _hotelStarsImage;
        EditText _descriptionEditText;
        FrameLayout _mapFrame;
        EditText _amenitiesEditText;

        /// <summary>
        /// _sliderView must already be set here, so InitControls has to run within
        /// base.OnCreateView. The slider is hidden until photos are known to exist.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;
            var root = base.OnCreateView(inflater, container, savedInstanceState);
            Title = ViewModel.Title;

            _sliderView.Visibility = ViewStates.Gone;
            
            return root;
        }

        /// <summary>
        /// When the fragment comes back, the slider is shown only if a slider with at least one
        /// image was already built. The pager gets that existing adapter back if it has none, so no
        /// new adapter is made here.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            if (_sliderAdapter != null && _sliderAdapter.Images.Count > 0)
            {
                if (_sliderView.Adapter == null)
                {
                    _sliderView.Adapter = _sliderAdapter;
                }

                _sliderView.Visibility = ViewStates.Visible;
            }
            
        }

        protected override void BindControls()
        {
            base.BindControls();

            var set = this.CreateBindingSet<HotelDetailViewController, ResultDetailHotelsViewModel>();
            set.Bind(_queryInfo).For("Text").To(viewModel => viewModel.HotelDateAndGuest);
            set.Bind(_priceLabel).For("Text").To(viewModel => viewModel.PriceText);
            set.Bind(_pricePerNight).For("Text").To(viewModel => viewModel.HotelPrice);
            set.Bind(_descriptionEditText).For("Text").To(viewModel => viewModel.HotelDescription);
            set.Bind(_amenitiesEditText).For("Text").To(viewModel => viewModel.HotelAmenities);
            set.Bind(_descriptionLabel).For("Text").To(vm => vm.TextDescriptions);
            set.Bind(_locationLabel).For("Text").To(vm => vm.TextLocation);
            set.Bind(_amenitiesLabel).For("Text").To(vm => vm.TextAmenities);
            set.Bind(_addressTextLabel).For("Text").To(viewModel => viewModel.HotelAdress);
            set.Bind(_hotelName).For("Text").To(viewModel => viewModel.HotelName);
            set.Bind(_rating).For("Text").To(viewModel => viewModel.HotelRating);
            set.Bind(_ratingLabel).For("Text").To(viewModel => viewModel.GuestRatingText);
            // With no For, the binding uses the button's default target, so tapping the button
            // runs VisitSiteCommand.
            set.Bind(VisitSiteButton).To(vm => vm.VisitSiteCommand);
            set.Apply();
        }

        protected override void InitControls(View view)
        {
            base.InitControls(view);

            _hotelName = view.FindViewById<TextView>(Resource.Id.HotelName);
            _priceLabel = view.FindViewById<TextView>(Resource.Id.PriceText);
            _queryInfo = view.FindViewById<TextView>(Resource.Id.HotelDateAndGuest);
            _pricePerNight = view.FindViewById<TextView>(Resource.Id.HotelPrice);
            _rating = view.FindViewById<TextView>(Resource.Id.HotelRating);
            _ratingLabel = view.FindViewById<TextView>(Resource.Id.GuestRatingText);
            _descriptionLabel = view.FindViewById<TextView>(Resource.Id.TextDescriptions);
            _locationLabel = view.FindViewById<TextView>(Resource.Id.TextLocation);
            _amenitiesLabel = view.FindViewById<TextView>(Resource.Id.TextAmenities);
            _addressTextLabel = view.FindViewById<TextView>(Resource.Id.HotelAdress);
            _hotelStarsImage = view.FindViewById<ImageView>(Resource.Id.HotelIconStar);
            VisitSiteButton = view.FindViewById<Button>(Resource.Id.VisitSiteButton);
            _descriptionEditText = view.FindViewById<EditText>(Resource.Id.HotelDescription);
            _mapFrame = view.FindViewById<FrameLayout>(Resource.Id.map);
            _amenitiesEditText = view.FindViewById<EditText>(Resource.Id.HotelAmenities);
            _sliderView = view.FindViewById<ViewPager>(Resource.Id.hotelSlider);
            _titleIndicator = view.FindViewById<CirclePageIndicator>(Resource.Id.titleIndicator);
            _addressLayout = view.FindViewById<RelativeLayout>(Resource.Id.hotelAddressLayout);

            // Both steps run right after the lookups because SetImageStars needs _hotelStarsImage
            // from above.
            SetUpMap();

            SetImageStars();
        }

        /// <summary>
        /// Creates the map fragment at most once per instance and reuses it if InitControls runs
        /// again. It asks for the map asynchronously, then places the fragment in the map
        /// container, and OnMapReady receives the map once it is loaded.
        /// </summary>
        void SetUpMap()
        {
            // Try to get map.
            if (_mapFragment == null)
            {
                _mapFragment = new SupportMapFragment();
            }
            // Asynchronously load map.
            _mapFragment.GetMapAsync(this);

            // Embed it in the _mapFrame view.
            ChildFragmentManager.BeginTransaction().Replace(Resource.Id.map, _mapFragment).Commit();

        }

        /// <summary>
        /// Adds one marker, titled with the hotel name, at the hotel's Lat/Lon and animates the
        /// camera there at zoom 13. ViewModel.Hotel must be set by the time the map finishes
        /// loading.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            _map = googleMap;

            var hotel = ViewModel.Hotel;

            var markerOptions = new MarkerOptions();
            markerOptions.SetTitle(ViewModel.HotelName);
            markerOptions.SetPosition(new LatLng(hotel.Lat, hotel.Lon));
            googleMap.AddMarker(markerOptions);

            // zoom to the marker
            CameraPosition cameraPosition = new CameraPosition.Builder()
                .Target(new LatLng(hotel.Lat, hotel.Lon))      // Sets the location to the hotel
                .Zoom(13)                   // Sets the zoom
                .Build();                   // Creates a CameraPosition from the builder
            googleMap.AnimateCamera(CameraUpdateFactory.NewCameraPosition(cameraPosition));
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            // The event key must match the one in UnSubscribeEvents exactly, or the handler stays
            // registered.
            SafePartnerEventFirer.Instance.Subscribe("hotel_load_photo_finish", FinishLoadPhoto);
            // Photos that finished loading before this view listened are shown now.
            if (!ViewModel.IsLoadPhoto && ViewModel.Photos.Count > 0)
                InitSlider(_sliderView);
            // Tapping the address area hands off to the view model's map action.
            _addressLayout.Click += OnAddressClick;
        }

        /// <summary>
        /// Mirrors SubscribeEvents with the same key and handlers, so the fragment stops receiving
        /// photo events and address taps.
        /// </summary>
        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            SafePartnerEventFirer.Instance.UnSubscribe("hotel_load_photo_finish", FinishLoadPhoto);
            _addressLayout.Click -= OnAddressClick;
        }

        void OnAddressClick(object sender, EventArgs e)
        {
            ViewModel.ShowMapExecute();
        }

        void FinishLoadPhoto(object sender, EventArgs e)
        {
            InitSlider(_sliderView);
        }

        /// <summary>
        /// The work goes through RunOnUiThread so it runs on the UI thread whichever thread raised
        /// the photo-finish event. Callers pass _sliderView, so the parameter and the field are the
        /// same pager.
        /// </summary>
        void InitSlider(ViewPager sliderView) 
        {
            var ui = Context as Activity;

            ui.RunOnUiThread(() =>
            {
                _sliderView.Visibility = ViewStates.Visible;
                // Each call builds a new adapter over ViewModel.Photos, replacing any earlier one.
                _sliderAdapter = new SliderAdapter(Context, ViewModel.Photos);
                sliderView.Adapter = _sliderAdapter;
                // The indicator is attached after the adapter is set because it reads its pages
                // from the pager's adapter.
                _titleIndicator.SetViewPager(sliderView);
            });
        }

        /// <summary>
        /// Builds a mipmap resource name from HotelStart and shows that image. Counts above 1 use
        /// the plural prefix, so 3 gives "stars3", while 1 gives "star1" and 0 gives "star0".
        /// </summary>
        void SetImageStars() 
        {
            string resourceName = "";

            if (ViewModel.HotelStart > 1)
            {
                resourceName = $"stars{ViewModel.HotelStart}";
            }
            else
            {
                resourceName = $"star{ViewModel.HotelStart}";
            }

            var image = Utils.GetResourceId(Context, resourceName, "mipmap", "JalvaVan.Droid");
            _hotelStarsImage.SetImageResource(image);

        }
    }
}
