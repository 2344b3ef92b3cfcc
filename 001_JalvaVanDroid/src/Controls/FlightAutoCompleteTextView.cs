/*
 * Airport search box that delays searching until typing pauses. PerformFiltering posts the text to
 * FlightAutoCompleteTextViewHandler after a delay. When the message arrives,
 * ExecutePerformFiltering queries AirportStore, picks a sole match on its own, and either runs the
 * base filtering or only reopens the dropdown when the result hash equals ObjectsHash. Choosing an
 * airport, from the list or by setting CodeAirport, writes its code and formatted name into the
 * field and raises PropertyChanged. A loading indicator and a clear icon can be attached from
 * outside; they are shown or hidden as filtering runs and the text changes.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Java.Lang;
using Newtonsoft.Json;
using JalvaVan.Droid.Adapters;
using JalvaVan.Models;
using JalvaVan.Services.DataStore.AirportDataStore;
using AlertDialog = Android.App.AlertDialog;

namespace JalvaVan.Droid.Controls
{
    public class FlightAutoCompleteTextView : AutoCompleteTextView,
                                            TextView.IOnEditorActionListener
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Message code for the delayed search, so queued searches can be cancelled with
        /// RemoveMessages.
        /// </summary>
        private const int MESSAGE_TEXT_CHANGED = 100;
        private const int DEFAULT_AUTOCOMPLETE_DELAY = 500;
        /// <summary>
        /// Searches need at least three characters; shorter text cancels any queued search.
        /// </summary>
        private const int LIMIT_TEXT = 3;

        private int _autoCompleteDelay = DEFAULT_AUTOCOMPLETE_DELAY;
        private FlightAutoCompleteTextViewHandler _flightHandler;
        private AirportStore _airportStore = new AirportStore();
        private ProgressBar _loadingIndicator;
        private ImageView _clearIcon;

        private string _codeAirport;

        public bool FilteringDisabled;

        /// <summary>
        /// Setting a new code looks up that airport and fills the text from it; setting the same
        /// value does nothing.
        /// </summary>
        public string CodeAirport
        {
            get => _codeAirport;
            set
            {
                if (_codeAirport != value)
                {
                    _codeAirport = value;
                    SetCodeAirport(_codeAirport);
                    OnPropertyChanged();
                }
            }
        }

        public override IListAdapter Adapter
        {
            get => base.Adapter;
            set
            {
                base.Adapter = value;
                // Only an AirportAdapter reports row taps, and they are routed to OnItemSelected.
                if (value is AirportAdapter)
                {
                    (value as AirportAdapter).OnItemClick += OnItemSelected;
                }
            }
        }

        /// <summary>
        /// Created on first use. A Handler built without a Looper delivers its messages on the
        /// thread that created it.
        /// </summary>
        public FlightAutoCompleteTextViewHandler FlightHandler => _flightHandler ?? (_flightHandler = new FlightAutoCompleteTextViewHandler(this));

        /// <summary>
        /// Hash of the JSON of the last result set. ExecutePerformFiltering compares a fresh
        /// result's hash against it to skip filtering again when the data is unchanged.
        /// </summary>
        public int ObjectsHash { get; set; }

        public FlightAutoCompleteTextView(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init(null);
        }

        public FlightAutoCompleteTextView(Context context) : base(context)
        {
            Init(context);
        }

        public FlightAutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public FlightAutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init(context);
        }

        public FlightAutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Init(context);
        }

        public FlightAutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes, Android.Content.Res.Resources.Theme popupTheme) : base(context, attrs, defStyleAttr, defStyleRes, popupTheme)
        {
            Init(context);
        }

        private void Init(Context context)
        {
            // The JNI constructor passes null, so single-line mode and the Done action are applied
            // only when a context is given.
            if (context != null)
            {
                SetSingleLine(true);

                ImeOptions = ImeAction.Done;
            }
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            SetClearIcon();
            // Subscribing on attach and unsubscribing on detach keeps exactly one handler across
            // repeated attaches.
            AfterTextChanged += OnAfterTextChange;
        }

        protected override void OnDetachedFromWindow()
        {
            AfterTextChanged -= OnAfterTextChange;
            base.OnDetachedFromWindow();
        }

        private void OnAfterTextChange(object sender, AfterTextChangedEventArgs e)
        {
            SetClearIcon();
        }

        private void SetClearIcon()
        {
            if (_clearIcon == null)
            {
                return;
            }

            // Empty text hides the clear icon; any text shows it.
            if (string.IsNullOrEmpty(Text.ToString()))
            {
                _clearIcon.Visibility = ViewStates.Gone;
            }
            else
            {
                _clearIcon.Visibility = ViewStates.Visible;
            }
        }

        private void OnItemSelected(int position)
        {
            // Relies on the adapter being an AirportAdapter, the only type whose taps reach this
            // method.
            var adapter = Adapter as AirportAdapter;
            var airport = adapter.GetAirport(position);
            SetAirport(airport);
            NextFocus();
        }

        private void SetAirport(Airport airport)
        {
            // Setting CodeAirport already fills Text from the store's first match for that code;
            // the next line then overwrites it with this airport's own code and name.
            CodeAirport = airport.Code;
            var airportStore = new AirportStore();
            Text = airportStore.FormatAirport(airport.Code, airport.Name);
        }

        public void SetLoadingIndicator(ProgressBar progressBar)
        {
            if (progressBar == null)
            {
                return;
            }

            _loadingIndicator = progressBar;
        }

        public void SetClearIcon(ImageView clearIcon)
        {
            if (clearIcon == null)
            {
                return;
            }

            _clearIcon = clearIcon;
            // Clearing the text raises AfterTextChanged, which hides the icon again.
            _clearIcon.Click += OnClearClick;
        }

        private void OnClearClick(object sender, System.EventArgs e)
        {
            Text = "";
        }

        public void SetAutoCompleteDelay(int autoCompleteDelay)
        {
            _autoCompleteDelay = autoCompleteDelay;
        }

        protected override void PerformFiltering(ICharSequence text, int keyCode)
        {
            // Short text drops any queued search and hides the loading indicator, so no stale
            // result arrives later.
            if (text.ToString().Length < LIMIT_TEXT)
            {
                FlightHandler.RemoveMessages(MESSAGE_TEXT_CHANGED);
                HideLoadingIndicator();
                return;
            }

            // The disabled flag is checked after the length test, so short text still cancels a
            // queued search.
            if (FilteringDisabled)
            {
                return;
            }

            if (_loadingIndicator != null)
            {
                _loadingIndicator.Visibility = ViewStates.Visible;
            }

            // Each keystroke cancels the previously queued search. With the default 500 ms delay,
            // only text left unchanged for half a second is searched.
            FlightHandler.RemoveMessages(MESSAGE_TEXT_CHANGED);
            var msg = FlightHandler.ObtainMessage(MESSAGE_TEXT_CHANGED, text.ToString());
            FlightHandler.SendMessageDelayed(msg, _autoCompleteDelay);
        }

        public void ExecutePerformFiltering(Message msg)
        {
            var searchText = msg.Obj.ToString();

            if (searchText.Length < LIMIT_TEXT)
            {
                // can happen when user removes text too fast
                return;
            }
            // At most ten airports are fetched.
            var airportList = _airportStore.FilterAirports(msg.Obj.ToString(), 10);

            var values = airportList == null ? string.Empty : JsonConvert.SerializeObject(airportList);
            // A null list maps to hash 0, the same value ObjectsHash has before any results are
            // stored.
            var hashCode = airportList == null ? 0 : values.GetHashCode();

            // A single match goes straight into the field and focus moves on, without waiting for
            // a tap.
            if (airportList != null && airportList.Count == 1)
            {
                SetAirport(airportList[0]);
                NextFocus(); 
            }

            // Different results go through the base filtering with the original text. The message
            // was obtained without arg1, so the key code passed is 0. Identical results only
            // reopen the dropdown and hide the loading indicator, because the list already shows
            // them.
            if (hashCode != ObjectsHash)
            {
                base.PerformFiltering((ICharSequence)msg.Obj, msg.Arg1);
            }
            else
            {
                ShowDropDown();
                HideLoadingIndicator();
            }
        }

        private void NextFocus()
        {
            // Moves focus to the next view below. If there is none, or it is not an EditText, the
            // keyboard is hidden, using this view's window when no view was found.
            var view = this.FocusSearch(FocusSearchDirection.Down);
            view?.RequestFocus();

            if (!(view is EditText))
            {
                HideKeyboard(view ?? this);
            }   
        }

        private void HideKeyboard(View view)
        {
            var imm = (InputMethodManager)view.Context.GetSystemService(Context.InputMethodService);
            imm.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
        }

        /// <summary>
        /// Runs when the base filtering finishes, so the loading indicator disappears once results
        /// are published.
        /// </summary>
        public override void OnFilterComplete(int count)
        {
            HideLoadingIndicator();
            base.OnFilterComplete(count);
        }

        private void HideLoadingIndicator()
        {
            if (_loadingIndicator != null)
            {
                _loadingIndicator.Visibility = ViewStates.Gone;
            }
        }

        private void SetCodeAirport(string codeAirport)
        {
            // Only the first airport matching the code is used; an unknown code leaves the text as
            // it was.
            var ariports = _airportStore.FilterAirportsByCode(codeAirport, 1);
            if (ariports.Count() > 0)
            {
                var airport = ariports.First();
                // Passing false stops FillDataFromAirport from writing CodeAirport back, since the
                // setter that called this has already set it.
                FillDataFromAirport(airport, false);
            }
        }

        private void FillDataFromAirport(Airport airport, bool isChangeCode = true)
        {
            Text = _airportStore.FormatAirport(airport.Code, airport.Name);

            if (isChangeCode)
            {
                CodeAirport = airport.Code;
            }
        }

        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override void Draw(Android.Graphics.Canvas canvas)
        {
            base.Draw(canvas);

            // The white underline spans the padded width, one pixel above the bottom padding. The
            // paint colour is then restored so later drawing with the shared paint keeps its
            // colour.
            var width = Width - PaddingRight - PaddingLeft;
            var left = PaddingLeft;
            var bottom = Height - PaddingBottom - 1;

            var originalColor = Paint.Color;

            Paint.Color = Android.Graphics.Color.White;

            canvas.DrawLine(left, bottom, left + width, bottom, Paint);
            Paint.Color = originalColor;
        }

        public bool OnEditorAction(TextView v, [GeneratedEnum] ImeAction actionId, KeyEvent e)
        {
            // Returning false leaves the editor action to default handling.
            return false;
        }
    }

    /// <summary>
    /// Delivers the delayed search messages back to the text view; every message, whatever its
    /// code, triggers ExecutePerformFiltering.
    /// </summary>
    public class FlightAutoCompleteTextViewHandler : Handler
    {
        private readonly FlightAutoCompleteTextView _flightAutoCompleteTextView;

        public FlightAutoCompleteTextViewHandler(FlightAutoCompleteTextView flightAutoCompleteTextView)
        {
            _flightAutoCompleteTextView = flightAutoCompleteTextView;
        }

        public override void HandleMessage(Message msg)
        {
            _flightAutoCompleteTextView.ExecutePerformFiltering(msg);
        }
    }
}
