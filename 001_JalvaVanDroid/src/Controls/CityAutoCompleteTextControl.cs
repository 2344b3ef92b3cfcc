/*
 * Wraps a CityAutoCompleteTextView that is found in the inflated layout. Init sets its text size,
 * gives it the layout's progress bar and clear icon, and attaches a CityAdapter. While the control
 * is attached to a window, every PropertyChanged event from the box calls PropertyChangedAction
 * with the current City and text.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using Android.Text;
using JalvaVan.Droid.Adapters;
using JalvaVan.Models.Flight.AirportModels;

namespace JalvaVan.Droid.Controls
{
    [Register(nameof(CityAutoCompleteTextControl))]
    class CityAutoCompleteTextControl : FrameLayout
    {
        public CityAutoCompleteTextView PlaceTextView;
        ImageView ClearImage;
        ProgressBar ProgressBar;
        public PropertyChangeDelegate PropertyChangedAction;
        public TextChangeDelegate TextChangedAction;

        public CityAutoCompleteTextControl(Context context) : base(context)
        {
            Init();
        }

        public CityAutoCompleteTextControl(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public CityAutoCompleteTextControl(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs,
            defStyleAttr)
        {
            Init();
        }

        public CityAutoCompleteTextControl(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(
            context, attrs, defStyleAttr, defStyleRes)
        {
            Init();
        }

        protected CityAutoCompleteTextControl(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference,
            transfer)
        {
            Init();
        }

        void Init()
        {
            LayoutInflater inflater = LayoutInflater.From(Context);
            View view = inflater.Inflate(Resource.Layout.CityAutocompleteTextViewLayout, this, true);
            // Unlike the airport control, the text box comes from the inflated layout rather than
            // being created in code.
            PlaceTextView = view.FindViewById<CityAutoCompleteTextView>(Resource.Id.cityAutoCompleteTextView);
            ClearImage = view.FindViewById<ImageView>(Resource.Id.clearAutoCompleteImageView);
            ProgressBar = view.FindViewById<ProgressBar>(Resource.Id.loadingIndicator);

            // Text size is in scaled pixels, so it follows the user's font-size setting.
            PlaceTextView.SetTextSize(ComplexUnitType.Sp, 18);
            PlaceTextView.SetLoadingIndicator(ProgressBar);
            PlaceTextView.SetClearIcon(ClearImage);

            // The adapter receives the text box; the box's Adapter setter then hooks the adapter's
            // item clicks.
            var adapter = new CityAdapter(Context, PlaceTextView)
            {
                EnableAutofillOnCodeMatch = true
            };

            PlaceTextView.Adapter = adapter;
        }

        /// <summary>
        /// Subscribes before calling the base method; OnDetachedFromWindow removes the same two
        /// handlers.
        /// </summary>
        protected override void OnAttachedToWindow()
        {
            PlaceTextView.PropertyChanged += OnCityPropertyChanged;
            PlaceTextView.TextChanged += OnCityTextChanged;
            base.OnAttachedToWindow();
        }

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();

            PlaceTextView.PropertyChanged -= OnCityPropertyChanged;
            PlaceTextView.TextChanged -= OnCityTextChanged;
        }
        void OnCityTextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
        }

        /// <summary>
        /// Forwards on any property name. CityValue is null after a clear or after a search with no
        /// matches.
        /// </summary>
        void OnCityPropertyChanged(object sender, PropertyChangedEventArgs evt)
        {
            PropertyChangedAction?.Invoke(PlaceTextView.CityValue, PlaceTextView.Text);
        }
        public delegate void PropertyChangeDelegate(City city, string airportName);
        public delegate void TextChangeDelegate(string airportName);
    }
}
