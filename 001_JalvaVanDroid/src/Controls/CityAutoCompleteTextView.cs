/*
 * An AutoCompleteTextView for picking a city, kept in CityValue. Typing at least LIMIT_TEXT
 * characters lets PerformFiltering cancel any earlier pending search and start
 * ExecutePerformFiltering on the thread pool. That method waits for the delay, runs the city
 * filter, and compares a hash of the results with ObjectsHash. If the hashes differ, base
 * filtering refreshes the list; if they match, the existing drop-down is shown on the main thread.
 * Picking an item through the CityAdapter sets CityValue, which writes the formatted city while
 * filtering is off and raises PropertyChanged. The clear icon is hidden while the text is empty;
 * clicking it empties both the text and CityValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using Android.Views.InputMethods;
using Microsoft.Extensions.Logging;
using JalvaVan.Droid.Adapters;
using Newtonsoft.Json;
using JalvaVan.Models.Flight.AirportModels;
using JalvaVan.Services.DataStore.AirportDataStore;
using City = JalvaVan.Models.Flight.AirportModels.City;
using JString = Java.Lang.String;
using Log = Android.Util.Log;
using Task = System.Threading.Tasks.Task;

namespace JalvaVan.Droid.Controls
{
    public class CityAutoCompleteTextView : AutoCompleteTextView
    {
        /// <summary>
        /// Delay in milliseconds before a search runs; SetAutoCompleteDelay can change it.
        /// </summary>
        const int DEFAULT_AUTOCOMPLETE_DELAY = 500;
        /// <summary>
        /// Minimum length for a search. "Pa" clears CityValue and stops; "Par" goes on to search.
        /// </summary>
        const int LIMIT_TEXT = 3;
        int _autoCompleteDelay = DEFAULT_AUTOCOMPLETE_DELAY;
        ProgressBar _loadingIndicator;
        ImageView _clearIcon;
        /// <summary>
        /// Raised around writes to Text made in code, so that PerformFiltering returns at once and
        /// the formatted city does not start a new search.
        /// </summary>
        public bool FilteringDisabled;
        
        CitySourceManager _cityStore;
        City _cityValue;
        /// <summary>
        /// Setting null leaves Text as it is but still raises PropertyChanged, with the name
        /// "CityValue" from CallerMemberName.
        /// </summary>
        public City CityValue
        {
            get => _cityValue;
            set
            {
                _cityValue = value;
                if (_cityValue != null)
                {
                    FilteringDisabled = true;
                    var cityStore = new CityStore();
                    Text = cityStore.FormatCity(_cityValue);
                    FilteringDisabled = false;
                }
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only a CityAdapter gets its OnItemClick hooked to OnItemSelected.
        /// </summary>
        public override IListAdapter Adapter
        {
            get => base.Adapter;
            set
            {
                base.Adapter = value;
                if (value is CityAdapter adapter)
                {
                    adapter.OnItemClick += OnItemSelected;
                }
            }
        }

        /// <summary>
        /// The hash that each new result list is compared with; this class reads it but never
        /// assigns it.
        /// </summary>
        public int ObjectsHash { get; set; }

        public CityAutoCompleteTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init(null);
        }

        public CityAutoCompleteTextView(Context context) : base(context)
        {
            Init(context);
        }

        public CityAutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public CityAutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs,
            defStyleAttr)
        {
            Init(context);
        }

        public CityAutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(
            context, attrs, defStyleAttr, defStyleRes)
        {
            Init(context);
        }

        public CityAutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes,
    Android.Content.Res.Resources.Theme popupTheme) : base(context, attrs, defStyleAttr, defStyleRes, popupTheme)
        {
            Init(context);
        }

        /// <summary>
        /// The context argument is not used, so the JNI constructor's null is harmless here.
        /// </summary>
        void Init(Context context)
        {
            _cityStore = new CitySourceManager();
            AfterTextChanged += OnAfterTextChange;
        }

        /// <summary>
        /// Does nothing until SetClearIcon has supplied an icon.
        /// </summary>
        void OnAfterTextChange(object sender, AfterTextChangedEventArgs e)
        {
            if (_clearIcon == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(Text.ToString()))
            {
                _clearIcon.Visibility = ViewStates.Gone;
            }
            else
            {
                _clearIcon.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Turns a list position into a City through the adapter, then shows it by setting
        /// CityValue before closing the list.
        /// </summary>
        void OnItemSelected(int position)
        {
            var adapter = Adapter as CityAdapter;
            var city = adapter.GetCity(position);
            SetCity(city);

            DismissDropDown();
        }

        void SetCity(City city)
        {
            CityValue = city;
        }
        
        /// <summary>
        /// Chooses the first match; with no matches, CityValue keeps its old value.
        /// </summary>
        public async Task SearchCities(string text)
        {
            var matchedCities = await _cityStore.FilterCitiesAsync(Context, text);

            if (matchedCities.Count > 0)
            {
                CityValue = matchedCities[0];
            }
        }

        /// <summary>
        /// A result count of zero clears the selected city, which also raises PropertyChanged.
        /// </summary>
        public override void OnFilterComplete(int count)
        {
            if (count == 0)
            {
                CityValue = null;
            }
            HideLoadingIndicator();
            base.OnFilterComplete(count);
        }

        void HideLoadingIndicator()
        {
            if (_loadingIndicator != null)
            {
                _loadingIndicator.Visibility = ViewStates.Gone;
            }
        }

        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// For example, with width 300 and 16 px padding on each side, the line runs from x 16 to x
        /// 284, one pixel above the bottom padding.
        /// </summary>
        public override void Draw(Canvas canvas)
        {
            base.Draw(canvas);
            
            int combinedPaddings = Width - PaddingRight - PaddingLeft;
            int startX = PaddingLeft;
            int y = Height - PaddingBottom - 1;
            // The view's own text paint is borrowed, so its colour is restored afterwards to keep
            // later text drawing unchanged.
            var oldColor = Paint.Color;
            Paint.Color = Color.White;
            canvas.DrawLine(startX, y, startX + combinedPaddings, y, Paint);
            Paint.Color = oldColor;
        }

        /// <summary>
        /// Null arguments are ignored, so an earlier indicator stays in place.
        /// </summary>
        public void SetLoadingIndicator(ProgressBar progressBar)
        {
            if (progressBar == null)
            {
                return;
            }

            _loadingIndicator = progressBar;
        }

        /// <summary>
        /// Each non-null call adds another Click handler to the icon it is given.
        /// </summary>
        public void SetClearIcon(ImageView clearIcon)
        {
            if (clearIcon == null)
            {
                return;
            }

            _clearIcon = clearIcon;
            _clearIcon.Click += OnClearClick;
        }

        /// <summary>
        /// Emptying Text fires AfterTextChanged, which hides the icon again.
        /// </summary>
        void OnClearClick(object sender, EventArgs e)
        {
            Text = "";
            CityValue = null;
        }
        
        /// <summary>
        /// Read when the next ExecutePerformFiltering reaches its delay.
        /// </summary>
        public void SetAutoCompleteDelay(int autoCompleteDelay)
        {
            _autoCompleteDelay = autoCompleteDelay;
        }

        /// <summary>
        /// Holds the source for the newest search; each call to PerformFiltering replaces it.
        /// </summary>
        System.Threading.CancellationTokenSource _cancellationTokenSource;
        bool isTokenDisposed = false;
        protected override void PerformFiltering(Java.Lang.ICharSequence text, int keyCode)
        {
            // True only while CityValue writes the formatted city.
            if (FilteringDisabled)
            {
                return;
            }
            
            string msg = text.ToString();
            if (msg.Length < LIMIT_TEXT)
            {
                CityValue = null;
                return;
            }
            if (_loadingIndicator != null)
            {
                _loadingIndicator.Visibility = ViewStates.Visible;
            }

            // An earlier pending search is cancelled here, so only the newest search goes on.
            if (_cancellationTokenSource != null)
            {
                try
                {
                    // ExecutePerformFiltering disposes the source when it finishes, so cancelling
                    // an older one can throw ObjectDisposedException; that exception is ignored.
                    _cancellationTokenSource.Cancel();
                }
                catch (ObjectDisposedException)
                {
                }
            }
            _cancellationTokenSource = new System.Threading.CancellationTokenSource();
            // The background work gets its own reference, so it disposes its own source even after
            // the field has moved on to a newer one.
            var tokenSource = _cancellationTokenSource;
            isTokenDisposed = false;

            // The text is passed unchanged; ExecutePerformFiltering checks it again on the worker
            // thread.
            Task.Run(() => { ExecutePerformFiltering(text, keyCode, tokenSource); });
        }

        /// <summary>
        /// Runs on a thread-pool thread. Every exit path disposes the token source it was given.
        /// </summary>
        public async void ExecutePerformFiltering(Java.Lang.ICharSequence msg, int keyCode,
            System.Threading.CancellationTokenSource cancellationToken)
        {
            if (msg == null)
            {
                CityValue = null;
                isTokenDisposed = true;
                cancellationToken.Dispose();
                return;
            }
            string text = msg.ToString();
            if (text.Length < LIMIT_TEXT)
            {
                CityValue = null;
                isTokenDisposed = true;
                cancellationToken.Dispose();
                return;
            }

            // Waits _autoCompleteDelay (500 ms by default) so each keystroke does not search right
            // away; cancelling during the wait ends the wait early.
            try
            {
                await Task.Delay(_autoCompleteDelay, cancellationToken.Token);
            }
            catch (OperationCanceledException)
            {
            }
            // New search is made.
            if (cancellationToken.Token.IsCancellationRequested)
            {
                CityValue = null;
                isTokenDisposed = true;
                cancellationToken.Dispose();
                return;
            }

            // If FilterCities throws, the list stays null, the serialized list is empty and the
            // hash is 0.
            List<City> matchedCities = null;

            try
            {
                matchedCities = _cityStore.FilterCities(Context, text);
            }
            catch (Exception)
            {
            }

            string serializedList = matchedCities == null ? string.Empty : JsonConvert.SerializeObject(matchedCities);
            int listHash = matchedCities == null ? 0 : serializedList.GetHashCode();

            // With a hash of 0 (null list) and an ObjectsHash that is still 0, the dropdown is
            // reshown rather than filtered again.
            if (listHash != ObjectsHash)
            {
                // Base filtering goes through the adapter's filter, and OnFilterComplete later
                // hides the indicator.
                base.PerformFiltering(msg, keyCode);
            }
            else
            {
                // ShowDropDown and the visibility change touch views, so they are posted to the
                // main looper instead of running on this worker thread.
                new Handler(Looper.MainLooper).Post(() =>
                {
                    ShowDropDown();
                    HideLoadingIndicator();
                });
            }

            isTokenDisposed = true;
            cancellationToken.Dispose();
        }
    }
}
