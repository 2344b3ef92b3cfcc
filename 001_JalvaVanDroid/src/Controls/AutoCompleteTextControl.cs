/*
 * Wraps a flight autocomplete text box in a FrameLayout. Init inflates the layout and builds the
 * FlightAutoCompleteTextView in code. It wires in the layout's progress bar and clear icon and
 * gives the box an AirportAdapter. While the control is attached to a window, two handlers pass
 * the box's CodeAirport changes and text changes on to the PropertyChangedAction and
 * TextChangedAction fields. Those subscriptions are added on attach and removed on detach, so each
 * attach/detach pair leaves exactly one subscription at a time.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Util;
using Android.Widget;
using Android.Runtime;
using Android.Text;
using JalvaVan.Droid.Adapters;

namespace JalvaVan.Droid.Controls
{
    [Register(nameof(AutoCompleteTextControl))]
    class AutoCompleteTextControl : FrameLayout
    {
        /// <summary>
        /// Created in Init rather than found in the inflated layout, so it exists as soon as any
        /// constructor returns.
        /// </summary>
        public FlightAutoCompleteTextView PlaceTextView;
        ImageView ClearImage;
        ProgressBar ProgressBar;
        /// <summary>
        /// Receives PlaceTextView.CodeAirport each time that property changes; when left null,
        /// nothing is notified.
        /// </summary>
        public PropertyChangeDelegate PropertyChangedAction;
        public TextChangeDelegate TextChangedAction;

        public AutoCompleteTextControl(Context context) : base(context)
        {
            Init();
        }

        public AutoCompleteTextControl(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public AutoCompleteTextControl(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs,
            defStyleAttr)
        {
            Init();
        }

        public AutoCompleteTextControl(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(
            context, attrs, defStyleAttr, defStyleRes)
        {
            Init();
        }

        protected AutoCompleteTextControl(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference,
            transfer)
        {
            Init();
        }

        /// <summary>
        /// Handlers are added here, not in Init, so a detached control holds no subscription on its
        /// text box.
        /// </summary>
        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            PlaceTextView.PropertyChanged += OnAirportPropertyChanged;
            PlaceTextView.TextChanged += OnTextChanged;
        }

        /// <summary>
        /// Removes exactly the handlers added in OnAttachedToWindow, so repeated attach/detach
        /// never stacks duplicate calls.
        /// </summary>
        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();

            PlaceTextView.PropertyChanged -= OnAirportPropertyChanged;
            PlaceTextView.TextChanged -= OnTextChanged;
        }

        private void Init()
        {
            LayoutInflater inflater = LayoutInflater.From(Context);
            View view = inflater.Inflate(Resource.Layout.AutoCompleteTextLayout, this, true);
            // The box is created in code, not from XML, so the autocomplete style has to come from
            // this themed context wrapper.
            ContextThemeWrapper wrapper = new ContextThemeWrapper(view.Context, Resource.Style.AppTheme_AutocompleteTextViewStyle);
            PlaceTextView = new FlightAutoCompleteTextView(wrapper);
            PlaceTextView.SetTextSize(ComplexUnitType.Sp, 16);
            ClearImage = view.FindViewById<ImageView>(Resource.Id.clearAutoCompleteImageView);
            ProgressBar = view.FindViewById<ProgressBar>(Resource.Id.loadingIndicator);
            // Clearing the background removes the default drawable the themed text box would
            // otherwise draw.
            PlaceTextView.Background = null;

            PlaceTextView.SetLoadingIndicator(ProgressBar);
            PlaceTextView.SetClearIcon(ClearImage);

            var airportAdapter = new AirportAdapter(view.Context, PlaceTextView)
            {
                EnableAutofillOnCodeMatch = true
            };

            PlaceTextView.Adapter = airportAdapter;

            // Index 0 makes the box the first child. In a FrameLayout later children draw on top,
            // so the inflated progress bar and clear icon stay visible above it.
            this.AddView(PlaceTextView, 0);
        }

        void OnAirportPropertyChanged(object sender, PropertyChangedEventArgs evt)
        {
            // Only the CodeAirport property is forwarded; any other property name is ignored.
            if (evt.PropertyName == "CodeAirport")
            {
                PropertyChangedAction?.Invoke(PlaceTextView.CodeAirport);
            }
        }

        void OnTextChanged(object o, Android.Text.TextChangedEventArgs textChangedEventArgs)
        {
            // The event's text is a char sequence, so it is turned into a string before the
            // delegate gets it.
            TextChangedAction?.Invoke(textChangedEventArgs.Text.ToString());
        }

        public delegate void PropertyChangeDelegate(string airportName);
        public delegate void TextChangeDelegate(string airportName);
    }
}
