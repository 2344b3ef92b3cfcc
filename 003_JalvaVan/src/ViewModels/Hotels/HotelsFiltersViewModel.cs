/*
 * Edits the hotel result filter handed over in Prepare. Each Filter* property and SelectedStar
 * reads and writes the filter item directly, and none of them raises a change notification. Slider
 * bounds come from the first and last entries of the item's price, distance and rating ranges. The
 * Selected* properties show the stored value when it is positive and otherwise the matching range
 * bound. Prepare must run first, because these properties all read from Filter, which only Prepare
 * assigns. CloseView publishes the filter under the event name hotel_filter_apply and then closes
 * the screen.
 */
using System;
using System.Linq;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Hotels;
using JalvaVan.Models.Hotels.HotelResultFilter;
using JalvaVan.Resources.Language;

namespace JalvaVan.ViewModels.Hotels
{
    public class HotelsFiltersViewModel : BaseViewModel<HotelFilterItem>
    {
        public HotelFilterItem Filter { get; set; }

        public int SelectedStar
        {
            get => Filter.Stars;
            set => Filter.Stars = value;
        }

        /// <summary>
        /// The first entry is treated as the minimum and the last as the maximum, so each range
        /// must be in ascending order. An empty range makes First and Last throw
        /// InvalidOperationException.
        /// </summary>
        public float PriceMinValue => (float) Filter.PriceRange.First();
        public float PriceMaxValue => (float) Filter.PriceRange.Last();

        public float DistanceMinValue => (float) Filter.DistanceRange.First();
        public float DistanceMaxValue => (float) Filter.DistanceRange.Last();

        public double FilterPriceFrom
        {
            get => Filter.PriceFrom;
            set => Filter.PriceFrom = value;
        }

        public double FilterPriceTo
        {
            get => Filter.PriceTo;
            set => Filter.PriceTo = value;
        }

        public double FilterDistanceFrom
        {
            get => Filter.DistanceFrom;
            set => Filter.DistanceFrom = value;
        }

        public double FilterDistanceTo
        {
            get => Filter.DistanceTo;
            set => Filter.DistanceTo = value;
        }

        public double SelectedPriceMin
        {
            get
            {
                // A stored bound of zero or less counts as unset and reads back as the range end:
                // with PriceFrom 0 and a price range running from 20 to 500, this returns 20. The
                // distance and rating getters below follow the same rule.
                double from = 0;
                if (Filter.PriceFrom > 0)
                    from = Filter.PriceFrom;
                else
                    from = PriceMinValue;
                return from;
            }
        }

        public double SelectedPriceMax
        {
            get
            {
                double to = 0;
                if (Filter.PriceTo > 0)
                    to = Filter.PriceTo;
                else
                    to = PriceMaxValue;
                return to;
            }
        }

        public double SelectedDistanceMin
        {
            get
            {
                double from = 0;
                if (Filter.DistanceFrom > 0)
                    from = Filter.DistanceFrom;
                else
                    from = DistanceMinValue;
                return from;
            }
        }

        public double SelectedDistanceMax
        {
            get
            {
                double to = 0;
                if (Filter.DistanceTo > 0)
                    to = Filter.DistanceTo;
                else
                    to = DistanceMaxValue;
                return to;
            }
        }

        public string ClearFilterText
        {
            get { return AppResource.ClearFilterText; }
        }

        /// <summary>
        /// Unlike the price and distance bounds, the rating bounds are returned as double without a
        /// float cast.
        /// </summary>
        public double RatingMinValue => Filter.RatingRange.First();
        public double RatingMaxValue => Filter.RatingRange.Last();

        public double SelectedRatingMin
        {
            get
            {
                double from = 0;
                if (Filter.RatingFrom > 0)
                    from = Filter.RatingFrom;
                else
                    from = RatingMinValue;
                return from;
            }
        }

        public double SelectedRatingMax
        {
            get
            {
                double to = 0;
                if (Filter.RatingTo > 0)
                    to = Filter.RatingTo;
                else
                    to = this.RatingMaxValue;
                return to;
            }
        }

        public double FilterRatingFrom
        {
            get => Filter.RatingFrom;
            set => Filter.RatingFrom = value;
        }

        public double FilterRatingTo
        {
            get => Filter.RatingTo;
            set => Filter.RatingTo = value;
        }

        public string DoneText
        {
            get { return AppResource.Done; }
        }

        public string StarsText
        {
            get { return AppResource.Stars; }
        }

        public string DistanceText
        {
            get { return AppResource.DistanceText; }
        }

        public string PriceText
        {
            get { return AppResource.Price; }
        }

        public string RatingText
        {
            get { return AppResource.RatingText; }
        }

        public HotelsFiltersViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : 
            base(logger, navigationService)
        {
        }

        public override void Prepare(HotelFilterItem parameter)
        {
            try
            {
                // Filter is assigned first, so it is set even if building the title below throws.
                Filter = parameter;

                var filterText = AppResource.FiltersText.ToLower();
                // The text is lowercased and its first letter capitalized, so FILTERS becomes
                // Filters. An empty resource string makes filterText[0] throw, which is caught and
                // logged.
                Title = char.ToUpper(filterText[0]) + filterText.Substring(1);
            }
            catch (Exception ex)
            {
                MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "HotelsFiltersViewModel Prepare is failed", false);
            }
        }

        public void ClearFilter()
        {
            // Resets the item in place. No property changes are raised here, so bound controls do
            // not refresh through this class.
            Filter.Clear();
        }

        public void CloseView()
        {
            // The filter is published to listeners of this event name before the view model
            // closes.
            MvvmCrossLib.EventFirer.SafePartnerEventFirer.Instance.RaiseEvent("hotel_filter_apply", Filter);
            Close(this);
        }
    }
}
