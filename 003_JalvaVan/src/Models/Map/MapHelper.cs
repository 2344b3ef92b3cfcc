using System;

namespace JalvaVan.Models.Map
{
    public static class MapHelper
    {
        private const double EARTH_RADIUS_MILES = 3958.8;

        /// <summary>
        /// Great-circle distance in miles between two points given in degrees.
        /// </summary>
        public static double GetDistanceBetweenPoints(double lat1, double lon1, double lat2, double lon2)
        {
            var dLat = ToRadians(lat2 - lat1);
            var dLon = ToRadians(lon2 - lon1);
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                    Math.Cos(ToRadians(lat1)) * Math.Cos(ToRadians(lat2)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return EARTH_RADIUS_MILES * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        private static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }
    }
}
