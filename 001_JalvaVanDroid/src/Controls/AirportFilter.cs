using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Newtonsoft.Json;
using JalvaVan.Models;
using JalvaVan.Services.DataStore.AirportDataStore;

namespace JalvaVan.Droid.Controls
{
    /// <summary>
    /// Turns typed text into airport suggestions for AirportAdapter. PerformFiltering asks
    /// AirportStore for up to 10 matches and returns them as a JSON string. PublishResults hands
    /// that string to the adapter, or clears the list when nothing is returned. A single match can
    /// also be chosen directly through the adapter's callback.
    /// </summary>
    public class AirportFilter : Filter
    {
        private readonly AirportAdapter _airportAdapter;

        public AirportFilter(AirportAdapter airportAdapter)
        {
            _airportAdapter = airportAdapter;
        }

        /// <summary>
        /// A null constraint gives empty results, which PublishResults turns into a cleared list.
        /// </summary>
        protected override FilterResults PerformFiltering(ICharSequence constraint)
        {
            FilterResults results = new FilterResults();
            if (constraint == null) return results;
            var airportStore = new AirportStore();

            List<Airport> airports = airportStore.FilterAirports(constraint.ToString(), 10);
            if (airports.Count > 0)
            {
                // Autofill needs three or more characters, exactly one match and the flag enabled.
                // The match must also differ from the last autofilled id and from the text of the
                // last clicked item. Example: typing three letters that match one airport records
                // its id, fires the callback and returns empty results, which clears the list.
                // Further filtering to that same airport skips this branch and lists it normally.
                if (constraint.ToString().Length >= 3 && airports.Count == 1 && _airportAdapter.EnableAutofillOnCodeMatch)
                    if (_airportAdapter.SingleAirportId != airports[0].Id && _airportAdapter.ClickedText != airportStore.FormatAirport(airports[0].Code, airports[0].Name))
                    {
                        _airportAdapter.SingleAirportId = airports[0].Id;
                        _airportAdapter.FilterResultSingleItem?.Invoke(airports[0]);
                        return results;
                    }
                // More than one match resets the remembered id, so a later single match can
                // autofill again.
                if (airports.Count > 1) _airportAdapter.SingleAirportId = null;


                var t = JsonConvert.SerializeObject(airports);
                // The airport list is carried across as a Java string because FilterResults.Values
                // holds a Java object.
                results.Values = new String(t);
            }
            return results;
        }

        protected override void PublishResults(ICharSequence constraint, FilterResults results)
        {
            if (results?.Values != null)
            {
                _airportAdapter.SetObjects(results.Values.ToString());
                _airportAdapter.NotifyDataSetChanged();
            }
            else
            {
                _airportAdapter.SetObjects(null);
                _airportAdapter.NotifyDataSetInvalidated();
            }
        }
    }
}
