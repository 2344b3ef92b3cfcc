/*
 * Shows hotel search results on a Google map: a marker for the queried city, optional minimum and
 * maximum distance circles around it, and one marker per hotel result. SetUpMap attaches a
 * SupportMapFragment and asks for the map; OnMapReady then redraws everything, and OnResume clears
 * the map and repeats that request. Each marker's Tag carries an index into
 * ViewModel.HotelsResults, or -1 for a point that is not a hotel. Tapping a marker fills a bottom
 * sheet from that index and stores it in the sheet's Tag so a tap on the sheet can open the
 * hotel's details. A search box with an autocomplete adapter lets the user drop an extra marker on
 * a typed or chosen city.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using JalvaVan.ViewModels.Hotels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using JalvaVan.Models.Flight.AirportModels;
using JalvaVan.ViewModels;
using JalvaVan.Droid.Adapters;
using JalvaVan.Models.Map;
using JalvaVan.Models.Hotels;
using MvvmCross;
using MvvmCrossLib.Net.Cache;
using JalvaVan.Droid.Controls;
using MvvmCrossLib.Helper.Logs;

namespace JalvaVan.Droid.Views.Fragments.Hotels
{
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.content_frame, true)]
    public class MapViewController : BaseFragment<MapResultHotelsViewModel>, IOnMapReadyCallback, GoogleMap.IOnMarkerClickListener, GoogleMap.IOnMapClickListener
    {
        private CityAdapter _cityAdapter;
        /// <summary>
        /// Assigned in OnMapReady; it stays null until the map has loaded at least once.
        /// </summary>
        private GoogleMap _map;
        /// <summary>
        /// Created once and reused, so repeated SetUpMap calls swap the same fragment back into the
        /// container.
        /// </summary>
        private SupportMapFragment _mapFragment;
        /// <summary>
        /// The sheet's Tag holds the index of the hotel it shows, or -1 when it shows a non-hotel
        /// marker.
        /// </summary>
        private RelativeLayout _bottomSheet;
        private TextView _bottomSheetText;
        private ImageView _bottomSheetImage;
        private ImageView _bottomSheetStars;
        private TextView _bottomSheetRate;
        private TextView _bottomSheetPrice;
        private ImageView _searchLocationButton;
        private CityAutoCompleteTextView _cityControl { get; set; }
        private Button FilterButton { get; set; }

        protected override int FragmentId => Resource.Layout.map_hotel_results;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            Title = ViewModel.Title;
            return view;
        }

        /// <summary>
        /// The command goes through the fluent binding set, while the button text uses the
        /// dictionary form, where "Text FilterText" binds the Text property to the view model's
        /// FilterText.
        /// </summary>
        protected override void BindControls()
        {
            base.BindControls();

            var set = this.CreateBindingSet<MapViewController, MapResultHotelsViewModel>();
            set.Bind(FilterButton).To(vm => vm.ShowFilterViewCommand);
            set.Apply();

            this.AddBindings(new Dictionary<object, string>()
            {
                {FilterButton, "Text FilterText" },

            });
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            _bottomSheet.Click += OnHotelInfoClick;
            _searchLocationButton.Click += OnSearchLocationClick;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            _bottomSheet.Click -= OnHotelInfoClick;
            _searchLocationButton.Click -= OnSearchLocationClick;
        }

        /// <summary>
        /// When nothing was picked from the suggestions, a search runs on the typed text and its
        /// result is used; the handler stops if there is still no city.
        /// </summary>
        private async void OnSearchLocationClick(object sender, EventArgs e)
        {
            City city = _cityControl.CityValue;

            if (city == null)
            {
                await _cityControl.SearchCities(_cityControl.Text);

                if (_cityControl.CityValue == null)
                    return;

                city = _cityControl.CityValue;
            }

            // The address, when present, replaces the name as the marker title.
            var title = city.Name ?? "";
            if (city.Address != null)
                title = city.Address ?? "";

            MapItem mapItem = new MapItem()
            {
                Lat = city.Lat,
                Lon = city.Lon,
                Name = title,
                Tag = -1,
            };

            // The marker gets the default blue icon because no hotel result is passed.
            AddPointToMap(mapItem, null);
            CenterToMarkerMap(mapItem);
        }

        /// <summary>
        /// The Tag set by SetViewInfo decides the action: a hotel index opens its detail view, and
        /// -1 does nothing.
        /// </summary>
        private void OnHotelInfoClick(object sender, EventArgs e)
        {
            if ((int)_bottomSheet.Tag > -1)
            {
                ViewModel.ShowDetailView((int)_bottomSheet.Tag);
            }
        }

        /// <summary>
        /// SetUpMap comes last because drawing the map later needs the bottom-sheet and filter
        /// controls found above.
        /// </summary>
        protected override void InitControls(View view)
        {
            base.InitControls(view);

            FilterButton = view.FindViewById<Button>(Resource.Id.filterResultButton);

            _bottomSheet = view.FindViewById<RelativeLayout>(Resource.Id.hotelInfo);
            _bottomSheetText = view.FindViewById<TextView>(Resource.Id.bsHotelName_text);
            _bottomSheetImage = view.FindViewById<ImageView>(Resource.Id.bsHotelImage);
            _bottomSheetStars = view.FindViewById<ImageView>(Resource.Id.bsHotelStars);
            _bottomSheetRate = view.FindViewById<TextView>(Resource.Id.bsHotelRate_text);
            _bottomSheetPrice = view.FindViewById<TextView>(Resource.Id.bsHotelPrice);

            _cityControl = view.FindViewById<CityAutoCompleteTextView>(Resource.Id.map_origin_text);
            _searchLocationButton = view.FindViewById<ImageView>(Resource.Id.search_location);

            InitSearchAddressControl(view);

            SetUpMap();
        }

        /// <summary>
        /// The map object is reused, but clearing it and asking again makes OnMapReady redraw from
        /// the current view model data; markers added through the search box are lost.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            if (_map != null)
            {
                _map.Clear();
                SetUpMap();
            }
        }

        /// <summary>
        /// GetMapAsync calls back into OnMapReady on this fragment; Replace puts the map fragment
        /// into the googleMap container.
        /// </summary>
        private void SetUpMap()
        {
            if (_mapFragment == null)
                _mapFragment = new SupportMapFragment();
            
            _mapFragment.GetMapAsync(this);
            ChildFragmentManager.BeginTransaction().Replace(Resource.Id.googleMap, _mapFragment).Commit();
        }
        public void OnMapReady(GoogleMap googleMap)
        {
            _map = googleMap;
            // Each call draws the whole map again (the view and OnResume both ask for it).
            _map.Clear();

            City queryCity = ViewModel.QueryCity;
            // Without a query city nothing is drawn and the click listeners below are never set.
            if (queryCity == null)
                return;

            if (ViewModel.IsShowMaxDistance)
            {
                var latLng = new LatLng(queryCity.Lat, queryCity.Lon);
                ShowMaxDistance(latLng, ViewModel.MaxDistance);
            }

            if (ViewModel.IsShowMinDistance)
            {
                var latLng = new LatLng(queryCity.Lat, queryCity.Lon);
                ShowMinDistance(latLng, ViewModel.MinDistance);
            }

            // This MapItem's Tag is left at its default value, while the search-box marker sets
            // -1.
            MapItem mapItem = new MapItem()
            {
                Lat = queryCity.Lat,
                Lon = queryCity.Lon,
                Name = queryCity.Name,
            };

            AddPointToMap(mapItem, null);
            CenterToMarkerMap(mapItem);

            // Tag = i ties each marker to its position in HotelsResults, which SetViewInfo uses to
            // find the hotel again.
            for (int i = 0; i < ViewModel.HotelsResults.Count; i++)
            {
                HotelSearchResult item = ViewModel.HotelsResults[i];

                var newMapItem = new MapItem()
                {
                    Lat = item.Lat,
                    Lon = item.Lon,
                    Name = item.HotelName,
                    Subtitle = item.PriceFormat ?? "",
                    Color = item.PinColor,
                    Tag = i
                };
                AddPointToMap(newMapItem, item);
            }

            googleMap.SetOnMapClickListener(this);
            googleMap.SetOnMarkerClickListener(this);
        }

        /// <summary>
        /// Animates the camera to the point at a fixed zoom level of 13.
        /// </summary>
        private void CenterToMarkerMap(MapItem mapItem)
        {
            var position = new CameraPosition.Builder()
                    .Target(new LatLng(mapItem.Lat, mapItem.Lon))
                    .Zoom(13).Build();
            _map.AnimateCamera(CameraUpdateFactory.NewCameraPosition(position));
        }

        /// <summary>
        /// Copies the item's Tag onto the marker so click handlers can read it back.
        /// </summary>
        private void AddPointToMap(MapItem mapItem, HotelSearchResult item)
        {
            MarkerOptions markerOptions = CreateMarkerOptions(mapItem, item);
            Marker marker = _map.AddMarker(markerOptions);
            marker.Tag = mapItem.Tag;
        }

        /// <summary>
        /// Google Maps takes a circle radius in meters; the distance is divided by 0.62137 and
        /// multiplied by 1000, so MaxDistance 5 gives about 8046.7. Outline is blue with a
        /// translucent blue fill (alpha 30).
        /// </summary>
        private void ShowMaxDistance(LatLng latLng, double distance)
        {
            CircleOptions circleOptions = new CircleOptions();
            circleOptions.InvokeCenter(latLng);

            double radius = (distance / 0.62137) * 1000;
            circleOptions.InvokeRadius(radius);

            var blueColor = Android.Graphics.Color.Blue;
            circleOptions.InvokeStrokeColor((int)blueColor);

            var backgroundColor = new Android.Graphics.Color(0, 0, 255, 30);
            circleOptions.InvokeFillColor((int)backgroundColor);

            _map.AddCircle(circleOptions);
        }

        /// <summary>
        /// Same radius math as ShowMaxDistance (MinDistance 2 gives about 3218.7), drawn with a
        /// green outline and translucent green fill.
        /// </summary>
        private void ShowMinDistance(LatLng latLng, double distance)
        {
            CircleOptions circleOptions = new CircleOptions();
            circleOptions.InvokeCenter(latLng);

            double radius = (distance / 0.62137) * 1000;
            circleOptions.InvokeRadius(radius);

            var greenColor = Android.Graphics.Color.Green;
            circleOptions.InvokeStrokeColor((int)greenColor);

            var backgroundColor = new Android.Graphics.Color(0, 255, 0, 30);
            circleOptions.InvokeFillColor((int)backgroundColor);

            _map.AddCircle(circleOptions);
        }

        /// <summary>
        /// The drawable is cast to BitmapDrawable, so each marker resource must be a bitmap; the
        /// SrcIn filter paints its visible pixels red before it becomes the marker icon.
        /// </summary>
        private MarkerOptions CreateMarkerOptions(MapItem item, HotelSearchResult result)
        {
            MarkerOptions markerOptions = new MarkerOptions();
            markerOptions.SetTitle(item.Name);
            markerOptions.SetPosition(new LatLng(item.Lat, item.Lon));

            int colorDrawableId = GetImageByStarHotel(result);
            var bitmap = Context.GetDrawable(colorDrawableId);
            Android.Graphics.PorterDuffColorFilter blackColorFilter = new Android.Graphics.PorterDuffColorFilter(Android.Graphics.Color.Red, Android.Graphics.PorterDuff.Mode.Multiply);
            bitmap.SetColorFilter(new Android.Graphics.PorterDuffColorFilter(Android.Graphics.Color.Red, Android.Graphics.PorterDuff.Mode.SrcIn));

            markerOptions.SetIcon(BitmapDescriptorFactory.FromBitmap(((Android.Graphics.Drawables.BitmapDrawable)bitmap).Bitmap));

            return markerOptions;
        }

        /// <summary>
        /// A null result (the city and search points) gets blue; 3, 4 and 5 stars get orange, pink
        /// and purple, and any other star value, such as 2, stays red.
        /// </summary>
        private int GetImageByStarHotel(HotelSearchResult result)
        {
            if (result == null)
                return Resource.Drawable.markerButton_blue;

            var colorDrawableId = Resource.Drawable.markerButton_red;
            if (result.Stars == 3)
                colorDrawableId = Resource.Drawable.markerButton_orange;
            else if (result.Stars == 4)
                colorDrawableId = Resource.Drawable.markerButton_pink;
            else if (result.Stars == 5)
                colorDrawableId = Resource.Drawable.markerButton_purple;

            return colorDrawableId;
        }

        /// <summary>
        /// Returning true consumes the tap, so the map's default move-and-show behaviour is
        /// skipped; the info window is opened here instead and the bottom sheet replaces the filter
        /// button.
        /// </summary>
        public bool OnMarkerClick(Marker marker)
        {
            marker.ShowInfoWindow();
            SetViewInfo(marker);
            _bottomSheet.Visibility = ViewStates.Visible;
            FilterButton.Visibility = ViewStates.Gone;

            return true;
        }

        /// <summary>
        /// A tap on empty map undoes OnMarkerClick: the filter button returns and the bottom sheet
        /// hides.
        /// </summary>
        public void OnMapClick(LatLng point)
        {
            FilterButton.Visibility = ViewStates.Visible;
            _bottomSheet.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// The sheet's Tag is first reset to -1, so a non-hotel marker can never leave a stale
        /// hotel index behind for OnHotelInfoClick.
        /// </summary>
        private void SetViewInfo(Marker marker)
        {
            var index = (int)marker.Tag;
            _bottomSheet.Tag = -1;
            if (index < 0)
            {

                //Static marker
                _bottomSheetText.Text = marker.Title;

                //hide image
                _bottomSheetImage.Visibility = ViewStates.Gone;
                _bottomSheetPrice.Visibility = ViewStates.Gone;
                _bottomSheetStars.Visibility = ViewStates.Gone;
                _bottomSheetRate.Visibility = ViewStates.Gone;

                return;
            }

            // From here the marker is a hotel: its index is stored for the detail tap and all
            // hotel fields are shown again.
            _bottomSheet.Tag = index;
            _bottomSheetStars.Visibility = ViewStates.Visible;
            _bottomSheetRate.Visibility = ViewStates.Visible;
            _bottomSheetImage.Visibility = ViewStates.Visible;
            _bottomSheetPrice.Visibility = ViewStates.Visible;

            HotelSearchResult hotel = ViewModel.HotelsResults[index];
            _bottomSheetText.Text = hotel.HotelName;
            _bottomSheetImage.SetImageDrawable(Context.GetDrawable(Resource.Drawable.detail_icon_info));
            _bottomSheetPrice.Text = hotel.PriceFormat;
            _bottomSheetRate.Text = hotel.Rating.ToString();

            // Star values outside 1 to 5 match no case and leave the previous star image in place.
            switch (hotel.Stars)
            {
                case 1:
                    _bottomSheetStars.SetImageDrawable(Context.GetDrawable(Resource.Drawable.hotel_star_1));
                    break;
                case 2:
                    _bottomSheetStars.SetImageDrawable(Context.GetDrawable(Resource.Drawable.hotel_star_2));
                    break;
                case 3:
                    _bottomSheetStars.SetImageDrawable(Context.GetDrawable(Resource.Drawable.hotel_star_3));
                    break;
                case 4:
                    _bottomSheetStars.SetImageDrawable(Context.GetDrawable(Resource.Drawable.hotel_star_4));
                    break;
                case 5:
                    _bottomSheetStars.SetImageDrawable(Context.GetDrawable(Resource.Drawable.hotel_star_5));
                    break;
            }

            // The photo URI is set at once; the background task below then replaces it with a
            // bitmap decoded from the cached file.
            _bottomSheetImage.SetImageURI(Android.Net.Uri.Parse(hotel.Photo));

            // The cache lookup runs off the UI thread, and the decoded bitmap is applied through
            // RunOnUiThread because views may only be touched on the UI thread.
            Task.Run(async () => 
            {
                var pathIcon = await Mvx.IoCProvider
                    .Resolve<ICacheManager>()
                    .GetPathFileFromUrl(hotel.Photo, "");

                (this.Context as Android.App.Activity).RunOnUiThread(() =>
                {
                    var file = new Java.IO.File(pathIcon);
                    var bitmap = Android.Graphics.BitmapFactory.DecodeFile(file.AbsolutePath);
                    _bottomSheetImage.SetImageBitmap(bitmap);

                });
            });
        }

        /// <summary>
        /// Connects the search box to its loading indicator, clear icon and city suggestion
        /// adapter; any exception is logged and swallowed so the map still gets set up.
        /// </summary>
        private void InitSearchAddressControl(View view)
        {
            try
            {
                _cityControl.Hint = ViewModel.SearchText;
                _cityControl.SetLoadingIndicator(view.FindViewById<ProgressBar>(Resource.Id.loading_city));
                _cityControl.SetClearIcon(view.FindViewById<ImageView>(Resource.Id.clear_city));

                _cityAdapter = new CityAdapter(this.Activity, _cityControl)
                {
                    EnableAutofillOnCodeMatch = true
                };

                _cityControl.Adapter = _cityAdapter;
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, this.GetType().Name);
            }
        }
    }
}
