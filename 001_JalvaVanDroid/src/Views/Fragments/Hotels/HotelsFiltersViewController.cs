/*
 * Edits hotel search filters held by HotelsFiltersViewModel. A row of five star buttons picks one
 * star value, and three RangeSliderControl instances pick price, distance and rating ranges. Every
 * slider change goes through a Set method: it writes the formatted value into the from/to label
 * and stores the value, rounded to two decimals, in the matching view-model filter property. The
 * Setup methods push the view model's ranges and selections into the sliders, then call those same
 * Set methods. The toolbar shows a Done text that closes the view and a clear text that resets the
 * filter and redraws all controls.
 */
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCrossLib.Droid.Views.Fragments;
using System;
using System.Collections.Generic;
using System.Globalization;
using JalvaVan.Droid.Controls;
using JalvaVan.Services.DataStore;
using JalvaVan.ViewModels;
using JalvaVan.ViewModels.Hotels;
using GravityFlags=Android.Views.GravityFlags;
using EventArgs = System.EventArgs;
using static Android.Views.ViewGroup;
using static Android.Widget.ImageView;
using JalvaVan.Helpers;

namespace JalvaVan.Droid.Views.Fragments.Hotels
{
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.content_frame, true)]
    [Register("HotelsFiltersViewController")]
    public class HotelsFiltersViewController : BaseFragment<HotelsFiltersViewModel>
    {
        /// <summary>
        /// Both are filled by InitPriceFormat and read by PriceFormat for the two price labels.
        /// </summary>
        private string _priceFormat = "";
        private NumberFormatInfo _nfi;
        /// <summary>
        /// Holds the star buttons in tag order, 1 to 5. SelectButton walks this list to light the
        /// button whose tag matches.
        /// </summary>
        private readonly List<ImageView> _starButtons = new List<ImageView>();

        protected override int FragmentId => Resource.Layout.hotels_filters;
        TextView _starTitle;
        ImageView _allStarButton;
        ImageView _twoStarButton;
        ImageView _threeStarButton;
        ImageView _fourStarButton;
        ImageView _fiveStarButton;
        TextView _distanceTitle;
        TextView _distanceFromLabel;
        TextView _distanceToLabel;
        RangeSliderControl _distanceSlider;
        TextView _priceTitle;
        TextView _priceFromLabel;
        TextView _priceToLabel;
        RangeSliderControl _priceSlider;
        TextView _ratingTitle;
        TextView _ratingFromLabel;
        TextView _ratingToLabel;
        RangeSliderControl _ratingSlider;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;

            var root = base.OnCreateView(inflater, container, savedInstanceState);
            Title = ViewModel.Title;
            return root;
        }

       

        public override void OnStop()
        {
            base.OnStop();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// The right toolbar item is a plain white TextView with a 48 minimum height so it stays
        /// tappable. Its click clears the filter.
        /// </summary>
        protected override View GetRightViewToolBar()
        {
            var text = new TextView(Activity);
            text.TextSize = 20;
            text.SetTextColor(ColorStateList.ValueOf(Android.Graphics.Color.White));
            text.Text = ViewModel.ClearFilterText;
            text.Click += OnClickClearFilter;
            text.SetMinHeight(48);
            text.Gravity = GravityFlags.Center;

            return text;
        }

        /// <summary>
        /// Clearing happens in the view model first, so ResetFilter then reads the cleared star and
        /// slider values back into the controls.
        /// </summary>
        void OnClickClearFilter(object sender, EventArgs e)
        {
            ViewModel.ClearFilter();

            ResetFilter();
        }

        /// <summary>
        /// Re-applies the view model's star and slider values to the controls. Through the Set
        /// methods, the Setup calls also write the rounded values back into the Filter properties.
        /// </summary>
        void ResetFilter()
        {
            SelectButton(ViewModel.SelectedStar);

            SetupPriceSlider();
            SetupDistanceSlider();
            SetupRatingSlider();
        }

        /// <summary>
        /// The left toolbar item is styled like the clear text, but it closes the view without
        /// changing the filter.
        /// </summary>
        protected override View GetLeftViewToolBar()
        {
            var text = new TextView(Activity);
            text.TextSize = 20;
            text.SetMinHeight(48);
            text.SetTextColor(ColorStateList.ValueOf(Android.Graphics.Color.White));
            text.Text = ViewModel.DoneText;
            text.Click += OnClickDone;
            text.Gravity = GravityFlags.Center;

            return text;
        }

        void OnClickDone(object sender, EventArgs e)
        {
            ViewModel.CloseView();
        }

        /// <summary>
        /// Each star button gets its star count as Tag. OnClickStar and SelectButton compare these
        /// tags, and the buttons are added to _starButtons in the same order.
        /// </summary>
        protected override void InitControls(View view)
        {
            base.InitControls(view);

            _starTitle = view.FindViewById<TextView>(Resource.Id.StarTitle);
            _allStarButton = view.FindViewById<ImageView>(Resource.Id.AllButton);
            // The All button carries tag 1, the same value as a one-star choice, so choosing All
            // sets SelectedStar to 1.
            _allStarButton.Tag = 1;
            _starButtons.Add(_allStarButton);

            _twoStarButton = view.FindViewById<ImageView>(Resource.Id.TwoStarButton);
            _twoStarButton.Tag = 2;
            _starButtons.Add(_twoStarButton);

            _threeStarButton = view.FindViewById<ImageView>(Resource.Id.ThreeStarButton);
            _threeStarButton.Tag = 3;
            _starButtons.Add(_threeStarButton);

            _fourStarButton = view.FindViewById<ImageView>(Resource.Id.FourStarButton);
            _fourStarButton.Tag = 4;
            _starButtons.Add(_fourStarButton);

            _fiveStarButton = view.FindViewById<ImageView>(Resource.Id.FiveStarButton);
            _fiveStarButton.Tag = 5;
            _starButtons.Add(_fiveStarButton);

            _distanceTitle = view.FindViewById<TextView>(Resource.Id.DistanceTitle);
            _distanceFromLabel = view.FindViewById<TextView>(Resource.Id.DistanceFromLabel);
            _distanceToLabel = view.FindViewById<TextView>(Resource.Id.DistanceToLabel);
            _distanceSlider = view.FindViewById<RangeSliderControl>(Resource.Id.DistanceSliderView);

            _priceTitle = view.FindViewById<TextView>(Resource.Id.PriceTitle);
            _priceFromLabel = view.FindViewById<TextView>(Resource.Id.PriceFromLabel);
            _priceToLabel = view.FindViewById<TextView>(Resource.Id.PriceToLabel);
            _priceSlider = view.FindViewById<RangeSliderControl>(Resource.Id.PriceSliderView);

            _ratingTitle = view.FindViewById<TextView>(Resource.Id.RatingTitle);
            _ratingFromLabel = view.FindViewById<TextView>(Resource.Id.RatingFromLabel);
            _ratingToLabel = view.FindViewById<TextView>(Resource.Id.RatingToLabel);
            _ratingSlider = view.FindViewById<RangeSliderControl>(Resource.Id.RatingSliderView);

            base.BindControls();

        }

        /// <summary>
        /// Binds the four section titles to view-model text. It then builds the price format and
        /// fills all three sliders and their labels from the view model.
        /// </summary>
        protected override void BindControls()
        {
            base.BindControls();

            var set = this.CreateBindingSet<HotelsFiltersViewController, HotelsFiltersViewModel>();
            set.Bind(_starTitle).For("Text").To(viewModel => viewModel.StarsText);
            set.Bind(_distanceTitle).For("Text").To(viewModel => viewModel.DistanceText);
            set.Bind(_priceTitle).For("Text").To(viewModel => viewModel.PriceText);
            set.Bind(_ratingTitle).For("Text").To(viewModel => viewModel.RatingText);
            set.Apply();

            // Each Setup call sets the range, then the selected values, then the labels; the price
            // labels need the price format first.
            InitPriceFormat();

            SetupPriceSlider();
            SetupDistanceSlider();
            SetupRatingSlider();


        }

        /// <summary>
        /// Example: a selected range of 50 to 300 puts 50 and 300, formatted, into the price labels
        /// and stores 50 and 300 in FilterPriceFrom and FilterPriceTo.
        /// </summary>
        void SetupPriceSlider()
        {
            _priceSlider.SetRangeValues(ViewModel.PriceMinValue, ViewModel.PriceMaxValue);
            _priceSlider.SetSelectedMinValue((float)ViewModel.SelectedPriceMin, false);
            _priceSlider.SetSelectedMaxValue((float)ViewModel.SelectedPriceMax, false);
            SetMinPrice(ViewModel.SelectedPriceMin);
            SetMaxPrice(ViewModel.SelectedPriceMax);
        }

        void SetupDistanceSlider()
        {
            _distanceSlider.SetRangeValues(ViewModel.DistanceMinValue,
                ViewModel.DistanceMaxValue);

            _distanceSlider.SetSelectedMinValue((float)ViewModel.SelectedDistanceMin,
                false);
            _distanceSlider.SetSelectedMaxValue((float)ViewModel.SelectedDistanceMax,
                false);
            SetMinDistance(ViewModel.SelectedDistanceMin);
            SetMaxDistance(ViewModel.SelectedDistanceMax);
        }

        /// <summary>
        /// The rating bounds and selections are all cast to float, the type the slider's setters
        /// take.
        /// </summary>
        void SetupRatingSlider()
        {
            _ratingSlider.SetRangeValues((float)ViewModel.RatingMinValue,
                (float)ViewModel.RatingMaxValue);
            _ratingSlider.SetSelectedMinValue((float)ViewModel.SelectedRatingMin,
                false);
            _ratingSlider.SetSelectedMaxValue((float)ViewModel.SelectedRatingMax,
                false);
            SetMinRating(ViewModel.SelectedRatingMin);
            SetMaxRating(ViewModel.SelectedRatingMax);
        }

        /// <summary>
        /// Places the currency symbol for Settings.CurrentCurrency into Settings.PriceFormat
        /// through string.Format, so any {0} in that setting receives the symbol. The rest of the
        /// setting serves as the numeric format for double.ToString. A fresh NumberFormatInfo takes
        /// its group and decimal separators from settings, so price labels use those separators
        /// whatever the device culture.
        /// </summary>
        void InitPriceFormat()
        {
            CurrencyStore st = new CurrencyStore();
            var currentCode = JalvaVan.Helpers.Settings.CurrentCurrency;
            var hardCodeSymbol = st.GetSymbolByCode(currentCode);
            _nfi = new NumberFormatInfo();
            _nfi.NumberGroupSeparator = JalvaVan.Helpers.Settings.PriceFormatGroupSeparator;
            _nfi.NumberDecimalSeparator = JalvaVan.Helpers.Settings.PriceFormatDecimalSeparator;
            _priceFormat = string.Format(JalvaVan.Helpers.Settings.PriceFormat, hardCodeSymbol);
        }



        /// <summary>
        /// The five star buttons share one click handler and are told apart by their Tag.
        /// </summary>
        protected override void SubscribeEvents()
        {
            _priceSlider.LowerValueChanged += OnChangeLowerPrice;
            _priceSlider.UpperValueChanged += OnChangeUpperPrice;
            _distanceSlider.LowerValueChanged += OnChangeLowerDistance;
            _distanceSlider.UpperValueChanged += OnChangeUpperDistance;
            _ratingSlider.LowerValueChanged += OnChangeLowerRating;
            _ratingSlider.UpperValueChanged += OnChangeUpperRating;
            _allStarButton.Click += OnClickStar;
            _twoStarButton.Click += OnClickStar;
            _threeStarButton.Click += OnClickStar;
            _fourStarButton.Click += OnClickStar;
            _fiveStarButton.Click += OnClickStar;
        }

        /// <summary>
        /// Removes exactly the handlers added in SubscribeEvents, one for one.
        /// </summary>
        protected override void UnSubscribeEvents()
        {
            _priceSlider.LowerValueChanged -= OnChangeLowerPrice;
            _priceSlider.UpperValueChanged -= OnChangeUpperPrice;
            _distanceSlider.LowerValueChanged -= OnChangeLowerDistance;
            _distanceSlider.UpperValueChanged -= OnChangeUpperDistance;
            _ratingSlider.LowerValueChanged -= OnChangeLowerRating;
            _ratingSlider.UpperValueChanged -= OnChangeUpperRating;
            _allStarButton.Click -= OnClickStar;
            _twoStarButton.Click -= OnClickStar;
            _threeStarButton.Click -= OnClickStar;
            _fourStarButton.Click -= OnClickStar;
            _fiveStarButton.Click -= OnClickStar;
        }

        /// <summary>
        /// The slider handlers ignore the event args and read the slider's current selected value
        /// instead.
        /// </summary>
        private void OnChangeLowerPrice(object sender, EventArgs evt)
        {
            double selectedMin = _priceSlider.GetSelectedMinValue();
            SetMinPrice(selectedMin);
        }

        /// <summary>
        /// The label and the stored value round differently. The label rounds up to cents, while
        /// FilterPriceFrom is rounded to the nearest cent, so 12.341 shows as 12.35 but is stored
        /// as 12.34.
        /// </summary>
        private void SetMinPrice(double minValue)
        {
            _priceFromLabel.Text = PriceFormat(minValue);
            ViewModel.FilterPriceFrom = Math.Round(minValue, 2);

        }

        private void OnChangeUpperPrice(object sender, EventArgs e)
        {
            double selectedMax = _priceSlider.GetSelectedMaxValue();

            SetMaxPrice(selectedMax);
        }

        private void SetMaxPrice(double maxValue)
        {
            _priceToLabel.Text = PriceFormat(maxValue);
            ViewModel.FilterPriceTo = Math.Round(maxValue, 2);
        }

        /// <summary>
        /// Rounds up to two decimals before formatting: 12.341 becomes 1234.1, then 1235 after
        /// Math.Ceiling, and 12.35 after dividing by 100.
        /// </summary>
        private string PriceFormat(double price) 
        {
            price = Math.Ceiling(price * 100) / 100;

            return price.ToString(_priceFormat, _nfi);
        }

        private void OnChangeLowerDistance(object sender, EventArgs e)
        {
            double selectedMin = _distanceSlider.GetSelectedMinValue();
            SetMinDistance(selectedMin);
        }

        private void SetMinDistance(double minValue)
        {
            // The letters m and i are not numeric format specifiers, so they print as literal
            // text: 3.5 shows as "3.50 mi". The decimal separator comes from the current culture.
            _distanceFromLabel.Text = minValue.ToString("0.00 mi");
            ViewModel.FilterDistanceFrom = Math.Round(minValue, 2);
        }

        private void OnChangeUpperDistance(object sender, EventArgs e)
        
        {
            double selectedMax = _distanceSlider.GetSelectedMaxValue();

            SetMaxDistance(selectedMax);
        }

        private void SetMaxDistance(double maxValue)
        {
            _distanceToLabel.Text = maxValue.ToString("0.00 mi");
            ViewModel.FilterDistanceTo = Math.Round(maxValue, 2);
        }

        private void OnChangeLowerRating(object sender, EventArgs e)
        {

            double selectedMin = _ratingSlider.GetSelectedMinValue();

            SetMinRating(selectedMin);

        }

        private void SetMinRating(double minValue)
        {
            // Always shows two decimals, so 4.2 shows as "4.20".
            _ratingFromLabel.Text = minValue.ToString("0.00");
            ViewModel.FilterRatingFrom = Math.Round(minValue, 2);
        }

        private void OnChangeUpperRating(object sender, EventArgs e)
        {
            double selectedMax = _ratingSlider.GetSelectedMaxValue();

            SetMaxRating(selectedMax);
        }

        private void SetMaxRating(double maxValue)
        {
            _ratingToLabel.Text = maxValue.ToString("0.00");
            ViewModel.FilterRatingTo = Math.Round(maxValue, 2);
        }

        /// <summary>
        /// The sender is the tapped star button. Its int Tag becomes SelectedStar, and the same
        /// value picks the lit button.
        /// </summary>
        void OnClickStar(object sender, EventArgs e)
        {
            var button = sender as ImageView;
            ViewModel.SelectedStar = (int)button.Tag;
            SelectButton((int)button.Tag);
        }

        /// <summary>
        /// Sets the "on" image on the button whose tag matches and the "off" image on all the
        /// others. A tag outside 1 to 5 therefore turns every button off.
        /// </summary>
        void SelectButton(int tag)
        {
            foreach (var button in _starButtons)
            {
                if ((int)button.Tag == tag)
                {
                    button.SetImageResource(Resource.Mipmap.button_star_on);
                }
                else
                {
                    button.SetImageResource(Resource.Mipmap.button_star_off);
                }
            }
        }
    }
}
