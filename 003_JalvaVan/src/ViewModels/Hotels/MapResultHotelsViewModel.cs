/*
 * Supplies the hotel results shown on a map screen, where each hotel's distance is measured from a
 * map point kept in Query. If Query has no point, one is built from the searched city's
 * coordinates and stored; if there is no city either, the base distance calculation is used.
 * Applying a filter runs the base handling first and then calls the OnChangeFilter callback. The
 * filter screen offers stars, distance from point, price and rating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCrossLib.EventFirer;
using JalvaVan.Enums;
using JalvaVan.Helpers;
using JalvaVan.Models.Hotels;
using JalvaVan.Models.Map;
using JalvaVan.Resources.Language;
using JalvaVan.Models.Hotels.HotelResultFilter;

namespace JalvaVan.ViewModels.Hotels
{
    public class MapResultHotelsViewModel : ResultHotelsViewModel
    {
        public delegate void ChangeFilterDelegate();
        /// <summary>
        /// Callback the view can assign to hear about filter changes; the null-conditional call
        /// means no subscriber is needed.
        /// </summary>
        public ChangeFilterDelegate OnChangeFilter;
        

        public string TextSearch => AppResource.SearchText;
        public string TextList => AppResource.List;
        public string TextNotFound => AppResource.NotFound;
        public string FilterText => AppResource.FiltersText;
        public string SearchText => AppResource.SearchText;
        /// <summary>
        /// Reads and writes go through Query, so a point set here is the one
        /// GetDistanceHotelsFromPoint measures from.
        /// </summary>
        public MapItem MapPoint { get => Query.MapPoint; set => Query.MapPoint = value; }

        /// <summary>
        /// Shows a distance bound only when the filter has been narrowed inside the range (a bound
        /// of 0 is none); DistanceRange must not be empty or First() throws.
        /// </summary>
        public bool IsShowMinDistance => Filter.DistanceFrom > Filter.DistanceRange.First();
        /// <summary>
        /// Requires a set upper bound (above 0) that sits below the range's last value; e.g. with a
        /// range ending at 50, DistanceTo 20 shows and 50 does not.
        /// </summary>
        public bool IsShowMaxDistance => Filter.DistanceTo > 0 && Filter.DistanceTo < Filter.DistanceRange.Last();

        public double MinDistance => Filter.DistanceFrom;
        public double MaxDistance => Filter.DistanceTo;

        public MapResultHotelsViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(
            logger, navigationService)
        {
        }

        /// <summary>
        /// Yields each hotel's distance from the point, rounded to 2 decimals and sorted ascending;
        /// e.g. raw 3.456 and 1.2 give [1.2, 3.46].
        /// </summary>
        protected override List<double> GetDistanceHotelsFromPoint()
        {
            if (Query.MapPoint == null)
            {
                // The derived point is stored in Query, so later calls skip this step.
                Query.MapPoint = CreateMapPointByQuery();
                if (Query.MapPoint == null)
                {
                    // With neither a map point nor a city there is nothing to measure from here.
                    return base.GetDistanceHotelsFromPoint();
                }
            }
            
            return _allHotelsResults.Select(r => Math.Round(MapHelper.GetDistanceBetweenPoints(r.Lat, r.Lon, Query.MapPoint.Lat, Query.MapPoint.Lon), 
                2)).OrderBy(r => r).ToList();
        }
        
        /// <summary>
        /// Returns null when no city is in the query; otherwise a CITY-type item at the city's
        /// coordinates.
        /// </summary>
        private MapItem CreateMapPointByQuery()
        {
            if (QueryCity == null)
            {
                return null;
            }
            return new MapItem
            {
                Lat = QueryCity.Lat,
                Lon = QueryCity.Lon,
                Name = QueryCity.Name,
                Type = TypeMapItem.CITY
                
            };
        }

        protected override void OnFilterApply(object sender, EventArgs<object> evt)
        {
            // Base handling runs first so the filter state is updated before the callback's
            // handler reads it.
            base.OnFilterApply(sender, evt);
            OnChangeFilter?.Invoke();
        }

        protected override HotelFilterStyle GetFilterStyle()
        {
            // Flags combine with bitwise OR into one style value.
            return HotelFilterStyle.STAR | HotelFilterStyle.DISTANCE_FROM_POINT | HotelFilterStyle.PRICE | 
                   HotelFilterStyle.RATING;
        }
    }
}
