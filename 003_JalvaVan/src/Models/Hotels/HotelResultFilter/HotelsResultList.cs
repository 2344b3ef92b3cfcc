using System.Collections.Generic;
using System.Linq;
using JalvaVan.Models.Map;

namespace JalvaVan.Models.Hotels.HotelResultFilter
{
    /// <summary>
    /// Applies the limits of a filter, for the kinds named in the style, to a list of results; the
    /// stars chosen are the fewest a hotel may have (the filter screen's "all" button is 1).
    /// DISTANCE_FROM_POINT measures from the filter's map point, rounded as the map screen does.
    /// </summary>
    public class HotelsResultList
    {
        private readonly HotelFilterStyle _style;
        private readonly HotelFilterItem _filter;
        private readonly List<HotelSearchResult> _results = new List<HotelSearchResult>();

        public HotelsResultList(HotelFilterStyle style, HotelFilterItem filter)
        {
            _style = style;
            _filter = filter;
        }

        public void AddRange(List<HotelSearchResult> results)
        {
            _results.AddRange(results);
        }

        public IEnumerable<HotelSearchResult> GetFilterResults()
        {
            return _results.Where(IsValid);
        }

        private bool IsValid(HotelSearchResult result)
        {
            if (_style.HasFlag(HotelFilterStyle.STAR) && _filter.Stars > 0 && result.Stars < _filter.Stars)
                return false;
            if (_style.HasFlag(HotelFilterStyle.PRICE) && !InRange(result.Price, _filter.PriceFrom, _filter.PriceTo))
                return false;
            if (_style.HasFlag(HotelFilterStyle.RATING) && !InRange(result.Rating, _filter.RatingFrom, _filter.RatingTo))
                return false;
            if (_style.HasFlag(HotelFilterStyle.DISTANCE) && !InRange(result.Distance, _filter.DistanceFrom, _filter.DistanceTo))
                return false;
            if (_style.HasFlag(HotelFilterStyle.DISTANCE_FROM_POINT) && _filter.MapPoint != null)
            {
                var distance = System.Math.Round(MapHelper.GetDistanceBetweenPoints(result.Lat, result.Lon, _filter.MapPoint.Lat, _filter.MapPoint.Lon), 2);
                if (!InRange(distance, _filter.DistanceFrom, _filter.DistanceTo))
                    return false;
            }
            return true;
        }

        private static bool InRange(double value, double from, double to)
        {
            return (from <= 0 || value >= from) && (to <= 0 || value <= to);
        }
    }
}
