// Stand-in for Android's android.location.Geocoder and Address (Mono.Android): no geocoding backend
// exists on this device, so none is present and lookups find nothing.
using System.Collections.Generic;
using Android.Content;

namespace Android.Locations
{
    public sealed class Geocoder : Java.Lang.Object
    {
        public Geocoder(Context context, Java.Util.Locale locale) { }

        public static bool IsPresent => false;

        public IList<Address> GetFromLocationName(string locationName, int maxResults) => new List<Address>();
    }

    public sealed class Address : Java.Lang.Object
    {
        public Java.Util.Locale Locale { get; }
        public double Latitude { get; }
        public double Longitude { get; }
        public string Locality { get; }
        public string AdminArea { get; }
        public string GetAddressLine(int index) => null;
    }
}
