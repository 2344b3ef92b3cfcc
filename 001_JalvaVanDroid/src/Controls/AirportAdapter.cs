/*
 * Backs an airport autocomplete list attached to a FlightAutoCompleteTextView. AirportFilter
 * produces matches as a JSON string and passes them to SetObjects. SetObjects deserializes the
 * list and records the string's hash on the text view. GetView shows each airport as a formatted
 * code and name. A tap on a row raises OnItemClick with its position. The filter reads the
 * autofill settings from here: EnableAutofillOnCodeMatch, FilterResultSingleItem, SingleAirportId
 * and ClickedText.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using JalvaVan.Droid.Controls;
using JalvaVan.Models;
using JalvaVan.Services.DataStore.AirportDataStore;
using static Android.Widget.AdapterView;

namespace JalvaVan.Droid.Controls
{
    public class AirportAdapter : BaseAdapter, IFilterable 
    {
        private readonly Context _context;
        private readonly FlightAutoCompleteTextView _tv;

        private List<Airport> _objects = new List<Airport>();
        public delegate void ItemClickDelegate(int position);
        public event ItemClickDelegate OnItemClick;

        public bool EnableAutofillOnCodeMatch { get; set; }
        public Action<Airport> FilterResultSingleItem { get; set; }
        public int? SingleAirportId { get; set; }
        public string ClickedText { get; set; }

        public AirportAdapter(Context context, FlightAutoCompleteTextView tv)
        {
            this._context = context;
            this._tv = tv;
            // With a threshold of 2, the text view starts filtering only after two characters are
            // typed.
            this._tv.Threshold = 2;
        }

        public override int Count => _objects?.Count ?? 0;

        /// <summary>
        /// Each read creates a new AirportFilter bound to this adapter.
        /// </summary>
        public Filter Filter => new AirportFilter(this);

        /// <summary>
        /// Returns null while there is no list. GetItem always returns null, so callers read
        /// airports through this method.
        /// </summary>
        public Airport GetAirport(int position) => _objects?[position];

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
            {
                convertView = LayoutInflater.From(_context)
                .Inflate(Resource.Layout.airport_suggestion_item, parent, false);
            }

            if (_objects == null)
                return convertView;

            var airport = GetAirport(position);
            var txt = convertView.FindViewById<TextView>(Resource.Id.suggestion_txt);
            var linearLayout = convertView.FindViewById<LinearLayout>(Resource.Id.searchInput);
            txt.Visibility = ViewStates.Visible;
            var airportStore = new AirportStore();
            var formatAirport = airportStore.FormatAirport(airport.Code, airport.Name);
            linearLayout.Click -= OnClickItem;
            linearLayout.Click += OnClickItem;
            // The row position is stored in the tag so the shared click handler can tell which row
            // was tapped.
            linearLayout.Tag = position;
            txt.Text = formatAirport;

            return convertView;
        }

        private void OnClickItem(object sender, EventArgs e)
        {
            var navigationButton = (LinearLayout)sender;
            var position = (int)navigationButton.Tag;
            OnItemClick?.Invoke(position);
        }

        /// <summary>
        /// A null string clears the list and sets the hash to 0. Otherwise the JSON list of
        /// airports replaces the current list. Callers must still notify the list view, as
        /// PublishResults does.
        /// </summary>
        public void SetObjects(string resultsValues)
        {
            _tv.ObjectsHash = resultsValues?.GetHashCode() ?? 0;
            if (resultsValues != null)
            {
                var airports = JsonConvert.DeserializeObject<List<Airport>>(resultsValues);
                _objects = airports;
            }
            else
            {
                _objects = null;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }
    }


}
