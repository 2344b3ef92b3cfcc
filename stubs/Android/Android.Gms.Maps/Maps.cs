// Stand-in for Google Play services maps (Xamarin.GooglePlayServices.Maps): a map held as data (markers,
// circles, camera), shown by SupportMapFragment in a MapView. Nothing is drawn; a touch on the map view is a
// tap on the map at the camera's target, and the device taps a marker with TapMarker.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback : IJavaObject
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public sealed class GoogleMap : Java.Lang.Object
    {
        readonly List<Marker> markers = new List<Marker>();
        readonly List<Circle> circles = new List<Circle>();
        IOnMarkerClickListener markerClick;
        IOnMapClickListener mapClick;

        /// <summary>The markers on the map (stand-in data for the device).</summary>
        public IReadOnlyList<Marker> Markers => markers;
        /// <summary>The circles on the map (stand-in data for the device).</summary>
        public IReadOnlyList<Circle> Circles => circles;
        public CameraPosition CameraPosition { get; private set; }

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(options);
            markers.Add(marker);
            return marker;
        }

        public Circle AddCircle(CircleOptions options)
        {
            var circle = new Circle(options);
            circles.Add(circle);
            return circle;
        }

        public void AnimateCamera(CameraUpdate update) => CameraPosition = update.Position;

        public void Clear()
        {
            markers.Clear();
            circles.Clear();
        }

        public void SetOnMarkerClickListener(IOnMarkerClickListener listener) => markerClick = listener;
        public void SetOnMapClickListener(IOnMapClickListener listener) => mapClick = listener;

        /// <summary>A finger on a marker (stand-in API for the device): the marker listener gets it, and when it
        /// does not take the tap the map shows the marker's info window and moves the camera to it.</summary>
        public void TapMarker(Marker marker)
        {
            if (markerClick != null && markerClick.OnMarkerClick(marker))
                return;
            marker.ShowInfoWindow();
            CameraPosition = new CameraPosition.Builder().Target(marker.Position).Zoom(CameraPosition?.Zoom ?? 0).Build();
        }

        /// <summary>A finger on the map away from the markers (stand-in API for the device).</summary>
        public void TapAt(LatLng point) => mapClick?.OnMapClick(point);

        public interface IOnMarkerClickListener : IJavaObject
        {
            bool OnMarkerClick(Marker marker);
        }

        public interface IOnMapClickListener : IJavaObject
        {
            void OnMapClick(LatLng point);
        }
    }

    public sealed class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(CameraPosition position) => Position = position;
        internal CameraPosition Position { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewCameraPosition(CameraPosition cameraPosition) => new CameraUpdate(cameraPosition);
    }

    /// <summary>The view showing a map; <see cref="Map"/> is the map it shows (stand-in data for the device).</summary>
    public class MapView : FrameLayout
    {
        public MapView(Context context) : base(context) { }

        public GoogleMap Map { get; } = new GoogleMap();

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Up)
                Map.TapAt(Map.CameraPosition?.Target ?? new LatLng(0, 0));
            return true;
        }

        public void GetMapAsync(IOnMapReadyCallback callback) => Looper.MainLooper.Post(() => callback.OnMapReady(Map));
    }

    public class SupportMapFragment : AndroidX.Fragment.App.Fragment
    {
        readonly List<IOnMapReadyCallback> waiting = new List<IOnMapReadyCallback>();
        MapView mapView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            mapView = new MapView(inflater.Context);
            foreach (var callback in waiting)
                mapView.GetMapAsync(callback);
            waiting.Clear();
            return mapView;
        }

        public override void OnDestroyView()
        {
            mapView = null;
            base.OnDestroyView();
        }

        /// <summary>The callback gets the map once the fragment's view exists (at once if it does).</summary>
        public void GetMapAsync(IOnMapReadyCallback callback)
        {
            if (mapView != null)
                mapView.GetMapAsync(callback);
            else
                waiting.Add(callback);
        }
    }
}

namespace Android.Gms.Maps.Model
{
    public sealed class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude) => (Latitude, Longitude) = (latitude, longitude);
        public double Latitude { get; }
        public double Longitude { get; }
        public override string ToString() => FormattableString.Invariant($"lat/lng: ({Latitude},{Longitude})");
    }

    public sealed class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(Android.Graphics.Bitmap bitmap) => Bitmap = bitmap;
        /// <summary>The image (stand-in data for the device).</summary>
        public Android.Graphics.Bitmap Bitmap { get; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromBitmap(Android.Graphics.Bitmap image) => new BitmapDescriptor(image);
    }

    public sealed class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }
        public string Title { get; private set; }
        public BitmapDescriptor Icon { get; private set; }

        public MarkerOptions SetPosition(LatLng latlng) { Position = latlng; return this; }
        public MarkerOptions SetTitle(string title) { Title = title; return this; }
        public MarkerOptions SetIcon(BitmapDescriptor icon) { Icon = icon; return this; }
    }

    public sealed class Marker : Java.Lang.Object
    {
        internal Marker(MarkerOptions options) => (Position, Title, Icon) = (options.Position, options.Title, options.Icon);

        public LatLng Position { get; set; }
        public string Title { get; set; }
        /// <summary>The marker's image (stand-in data for the device).</summary>
        public BitmapDescriptor Icon { get; }
        public Java.Lang.Object Tag { get; set; }
        public bool IsInfoWindowShown { get; private set; }
        public void ShowInfoWindow() => IsInfoWindowShown = true;
    }

    public sealed class CircleOptions : Java.Lang.Object
    {
        public LatLng Center { get; private set; }
        public double Radius { get; private set; }
        public int FillColor { get; private set; }
        public int StrokeColor { get; private set; }

        public CircleOptions InvokeCenter(LatLng center) { Center = center; return this; }
        public CircleOptions InvokeRadius(double radius) { Radius = radius; return this; }
        public CircleOptions InvokeFillColor(int color) { FillColor = color; return this; }
        public CircleOptions InvokeStrokeColor(int color) { StrokeColor = color; return this; }
    }

    public sealed class Circle : Java.Lang.Object
    {
        internal Circle(CircleOptions o) => (Center, Radius, FillColor, StrokeColor) = (o.Center, o.Radius, o.FillColor, o.StrokeColor);
        public LatLng Center { get; }
        public double Radius { get; }
        public int FillColor { get; }
        public int StrokeColor { get; }
    }

    public sealed class CameraPosition : Java.Lang.Object
    {
        CameraPosition(LatLng target, float zoom) => (Target, Zoom) = (target, zoom);
        public LatLng Target { get; }
        public float Zoom { get; }

        public sealed class Builder : Java.Lang.Object
        {
            LatLng target;
            float zoom;
            public Builder Target(LatLng location) { target = location; return this; }
            public Builder Zoom(float zoom) { this.zoom = zoom; return this; }
            public CameraPosition Build() => new CameraPosition(target, zoom);
        }
    }
}
