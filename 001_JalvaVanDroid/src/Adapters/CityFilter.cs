/*
 * Android Filter for CityAdapter. PerformFiltering looks up cities matching the typed text through
 * CitySourceManager and packs them as a JSON string. PublishResults passes that string to the
 * adapter and notifies its observers.
 */
using Android.Content;
using System.Collections.Generic;
using JalvaVan.Models.Flight.AirportModels;
using Java.Lang;
using Newtonsoft.Json;

namespace JalvaVan.Droid.Adapters
{
    public class CityFilter : Android.Widget.Filter
    {
        private Context _context;

        private readonly CityAdapter _cityAdapter;

        public CityFilter(Context context, CityAdapter cityAdapter)
        {
            _context = context;
            _cityAdapter = cityAdapter;
        }

        protected override FilterResults PerformFiltering(ICharSequence constraint)
        {
            FilterResults filterResults = new FilterResults();

            // A null constraint or an empty match list returns results whose Values stay null,
            // which PublishResults treats as no data.
            if (constraint == null)
            {
                return filterResults;
            }

            var citySourceManager = new CitySourceManager();

            List<City> filteredCities = citySourceManager.FilterCities(_context, constraint.ToString());
            if (filteredCities.Count <= 0)
            {
                return filterResults;
            }

            _cityAdapter.SingleCityId = null;
            var resultsValues = JsonConvert.SerializeObject(filteredCities);
            // The list crosses into the Java FilterResults as a Java string, and PublishResults
            // casts it back to a .NET string.
            filterResults.Values = new Java.Lang.String(resultsValues);
            filterResults.Count = filteredCities.Count;
            return filterResults;
        }

        protected override void PublishResults(ICharSequence constraint, FilterResults results)
        {
            if (results?.Values != null)
            {
                _cityAdapter.SetObjects((string) results.Values);
                _cityAdapter.NotifyDataSetChanged();
            }
            else
            {
                // Clearing the list and invalidating, rather than only notifying a change, tells
                // observers the data is no longer valid.
                _cityAdapter.SetObjects(null);
                _cityAdapter.NotifyDataSetInvalidated();
            }
        }
    }
}
