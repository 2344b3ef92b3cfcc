// Stand-in for Android's android.location.Geocoder and Address (Mono.Android). The device's geocoding
// backend is a small list of places of its own (landmarks and towns: name, town, region, country, position);
// a name is looked up by the words it starts, in the order of the list.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;

namespace Android.Locations
{
    public sealed class Geocoder : Java.Lang.Object
    {
        // name | town | region | country code | latitude longitude
        static readonly string[] Places =
        {
            "Times Square|New York|New York|US|40.7580 -73.9855",
            "Central Park|New York|New York|US|40.7829 -73.9654",
            "Eiffel Tower|Paris|Ile-de-France|FR|48.8584 2.2945",
            "Louvre Museum|Paris|Ile-de-France|FR|48.8606 2.3376",
            "Montmartre|Paris|Ile-de-France|FR|48.8867 2.3431",
            "Tower Bridge|London|England|GB|51.5055 -0.0754",
            "Westminster Abbey|London|England|GB|51.4993 -0.1273",
            "Brandenburg Gate|Berlin|Berlin|DE|52.5163 13.3777",
            "Versailles|Versailles|Ile-de-France|FR|48.8049 2.1204",
            "Reykjavik|Reykjavik|Capital Region|IS|64.1466 -21.9426",
            "Cusco|Cusco|Cusco|PE|-13.5319 -71.9675",
        };

        readonly Java.Util.Locale locale;

        public Geocoder(Context context, Java.Util.Locale locale) => this.locale = locale;

        public static bool IsPresent => true;

        /// <summary>The places whose name, or town, has a word starting with the given text (case ignored).</summary>
        public IList<Address> GetFromLocationName(string locationName, int maxResults)
        {
            var search = (locationName ?? "").Trim();
            bool Matches(string text) => search.Length > 0 && (" " + text).IndexOf(" " + search, StringComparison.OrdinalIgnoreCase) >= 0;
            return Places.Select(p => p.Split('|'))
                .Where(p => Matches(p[0]) || Matches(p[1]))
                .Take(maxResults)
                .Select(p => new Address(locale, p))
                .ToList();
        }
    }

    public sealed class Address : Java.Lang.Object
    {
        readonly string line;

        internal Address(Java.Util.Locale locale, string[] place)
        {
            Locale = locale;
            var position = place[4].Split(' ');
            Latitude = double.Parse(position[0], CultureInfo.InvariantCulture);
            Longitude = double.Parse(position[1], CultureInfo.InvariantCulture);
            Locality = place[1];
            AdminArea = place[2];
            CountryCode = place[3];
            line = place[0] == place[1] ? $"{place[0]}, {place[2]}, {place[3]}" : $"{place[0]}, {place[1]}, {place[3]}";
        }

        /// <summary>The locale the geocoder was asked in (not the place's country).</summary>
        public Java.Util.Locale Locale { get; }
        public double Latitude { get; }
        public double Longitude { get; }
        public string Locality { get; }
        public string AdminArea { get; }
        public string CountryCode { get; }
        public string GetAddressLine(int index) => index == 0 ? line : null;
    }
}
