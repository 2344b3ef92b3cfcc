/*
 * Backs the city suggestion dropdown of a CityAutoCompleteTextView. CityFilter finds the matches
 * and hands them over as a JSON string, and SetObjects deserializes that string into the list that
 * Count, GetCity and GetView read. Each row shows the city as formatted by CityStore, and a row
 * tap is passed to OnItemClick as a position. SetObjects also records the string's hash on the
 * text view, so the view can tell whether new results differ from what the adapter already holds.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using System.Collections.Generic;
using JalvaVan.Droid.Controls;
using JalvaVan.Models.Flight.AirportModels;
using Object = Java.Lang.Object;

namespace JalvaVan.Droid.Adapters
{
    public class CityAdapter : BaseAdapter, IFilterable
    {
        public bool EnableAutofillOnCodeMatch;

        public ItemClickDelegate OnItemClick;

        public System.Action<City> FilterResultSingleItem;

        private readonly Context _context;
        private readonly CityAutoCompleteTextView _tv;

        private List<City> _objects;
        /// <summary>
        /// CityFilter resets this to null whenever it produces a non-empty match list.
        /// </summary>
        public int? SingleCityId;
        public string ClickedText;

        public CityAdapter(Context context, CityAutoCompleteTextView tv)
        {
            _context = context;
            _objects = new List<City>();
            _tv = tv;
            // Suggestions start once the text view holds at least two characters.
            _tv.Threshold = 2;
        }

        public override int Count
        {
            get { return _objects?.Count ?? 0; }
        }

        public Filter Filter
        {
            // A new CityFilter is built on each access; it keeps a reference to this adapter and
            // writes its results back through SetObjects.
            get{ return new CityFilter(_context, this); }
        }

        public City GetCity(int position)
        {
            // Returns null while no results are loaded; an index beyond the list still throws.
            return _objects?[position];
        }

        //Note: This function is not used by autocomplete, but would ideally return a City object
        //GetCity(position) is being used as a replacement
        public override Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Rows are recycled, so a layout is inflated only when the list passes no view to
            // reuse.
            if (convertView == null)
            {
                convertView = LayoutInflater.From(_context).Inflate(Resource.Layout.InputFlightDropdownItem, parent, false);
            }

            if (_objects == null)
            {
                return convertView;
            }
            
            var city = GetCity(position);
            var tvName = convertView.FindViewById<TextView>(Resource.Id.tvName);
            var ckLayout = convertView.FindViewById<LinearLayout>(Resource.Id.ckLayout);

            tvName.Visibility = ViewStates.Visible;
            var cityStore = new JalvaVan.Services.DataStore.AirportDataStore.CityStore();
            var str = cityStore.FormatCity(city);

            // Removing the handler before adding it keeps a recycled row from calling OnClickItem
            // more than once per tap.
            ckLayout.Click -= OnClickItem;
            ckLayout.Click += OnClickItem;
            // The tag holds the row's current position, which OnClickItem reads back, because a
            // recycled view may have shown another position before.
            ckLayout.Tag = position;

            tvName.Text = str;
            return convertView;
        }

        private void OnClickItem(object sender, System.EventArgs e)
        {
            var position = (int)(sender as LinearLayout).Tag;
            OnItemClick?.Invoke(position);
        }

        public void SetObjects(string resultsValues)
        {
            // A null result string stores hash 0 and clears the list.
            _tv.ObjectsHash = resultsValues != null ? resultsValues.GetHashCode() : 0;
            if (resultsValues != null)
            {
                var filteredCities = JsonConvert.DeserializeObject<List<Models.Flight.AirportModels.City>>(resultsValues);
                _objects = filteredCities;
            }
            else
            {
                _objects = null;
            }
        }

        public delegate void ItemClickDelegate(int position);
    }
}
