using System.Collections.Generic;
using JalvaVan.Models.Map;

namespace JalvaVan.Models.Hotels.HotelResultFilter
{
    /// <summary>
    /// The hotel filter: the ranges found in the results, and the chosen limits, where 0 means
    /// no limit (Stars 0: any).
    /// </summary>
    public class HotelFilterItem
    {
        public int Stars { get; set; }
        public List<double> PriceRange { get; set; }
        public List<double> DistanceRange { get; set; }
        public List<double> RatingRange { get; set; }
        public double PriceFrom { get; set; }
        public double PriceTo { get; set; }
        public double DistanceFrom { get; set; }
        public double DistanceTo { get; set; }
        public double RatingFrom { get; set; }
        public double RatingTo { get; set; }
        public MapItem MapPoint { get; set; }

        public void Clear()
        {
            Stars = 0;
            PriceFrom = PriceTo = 0;
            DistanceFrom = DistanceTo = 0;
            RatingFrom = RatingTo = 0;
        }
    }
}
