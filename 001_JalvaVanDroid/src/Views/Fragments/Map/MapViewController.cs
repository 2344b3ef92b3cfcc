/*
 * Shows one map pin for the view model's Item and animates the camera to it. SetUpMap, reached
 * through InitControls, creates a SupportMapFragment at most once per fragment instance, asks it
 * for the map with this class as the callback, and puts it into the Resource.Id.map container
 * through the child fragment manager. The pin and camera work happen only in OnMapReady, after the
 * map object arrives.
 */
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using JalvaVan.ViewModels;

namespace JalvaVan.Droid.Views.Fragments.Map
{
    [Register("jalvaVan.droid.views.fragments.map.MapViewController")]
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.content_frame, true)]
    public class MapViewController : BaseFragment<MapViewModel>, IOnMapReadyCallback
    {
        /// <summary>
        /// Null until OnMapReady runs, so code must not use it before the map has been delivered.
        /// </summary>
        GoogleMap _map;

        /// <summary>
        /// Kept across calls to SetUpMap, so a rebuilt view reuses the same map fragment rather
        /// than creating another.
        /// </summary>
        SupportMapFragment _mapFragment;

        protected override int FragmentId => Resource.Layout.fragment_map;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Set before the base call, so the value is already in place while the base builds the
            // view.
            base.ShowHamburgerMenu = false;
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            Title = base.ViewModel.Title;

            return view;
        }

        protected override void InitControls(View view)
        {
            base.InitControls(view);
            SetUpMap();
        }

        private void SetUpMap()
        {
            if (_mapFragment == null)
            {
                _mapFragment = new SupportMapFragment();
            }

            // The callback is registered before the transaction commits, so OnMapReady fires once
            // the fragment has been attached and its map is ready.
            _mapFragment.GetMapAsync((IOnMapReadyCallback)this);
            ChildFragmentManager.BeginTransaction().Replace(Resource.Id.map, _mapFragment).Commit();
        }

        public void OnMapReady(GoogleMap googleMap)
        {
            _map = googleMap;
            var item = ViewModel.Item;

            MarkerOptions markerOptions = new MarkerOptions();
            markerOptions.SetTitle(item.Name);
            // The same Lat and Lon also become the camera target below, so the pin ends up
            // centred.
            markerOptions.SetPosition(new LatLng(item.Lat, item.Lon));
            googleMap.AddMarker(markerOptions);

            CameraUpdate cameraUpdate = CameraUpdateFactory.NewCameraPosition(new CameraPosition.Builder()
                            .Target(new LatLng(item.Lat, item.Lon))
                            .Zoom(13)
                            .Build());

            // Animates from the current camera position rather than jumping straight to the new
            // one.
            googleMap.AnimateCamera(cameraUpdate);
        }
    }
}
