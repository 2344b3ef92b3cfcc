/*
 * Main settings screen for SettingsViewModel, grouping language, browser, currency and date/time
 * options. It shows or hides the hamburger menu depending on whether it was opened from a dialog,
 * then relies on BaseFragment hooks. InitControls finds every widget, BindControls ties section
 * titles, example values and three switches to the view model, and SubscribeEvents attaches click
 * handlers that UnSubscribeEvents removes again. A tap on a setting row forwards to the matching
 * view-model method, and five toolbar taps open the About dialog. The widget fields are shared by
 * these hooks, so the lookups must run before binding or subscribing.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using JalvaVan.ViewModels;
using System;
using Android.Widget;
using System.Timers;
using JalvaVan.ViewModels.Settings;

namespace JalvaVan.Droid.Views.Fragments.Settings
{
    /// <summary>
    /// Hosted in main_content of the StartViewModel host, the same container the settings
    /// sub-screens are presented into.
    /// </summary>
    [MvxFragmentPresentation(
     typeof(StartViewModel), Resource.Id.main_content, true, popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    [Register("jalvaVan.droid.views.fragments.settings.SettingsViewController")]
    public class SettingsViewController : BaseFragment<SettingsViewModel>
    {
        /// <summary>
        /// Number of consecutive toolbar taps that opens the About dialog.
        /// </summary>
        private const int MAX_NUMBER_TAP_NAVIGATE_BAR = 5;
        /// <summary>
        /// Running toolbar tap count for this fragment instance; it returns to 0 only when it
        /// reaches MAX_NUMBER_TAP_NAVIGATE_BAR and is left as it is when events are unsubscribed.
        /// </summary>
        private int _numberTapNavigateBar;
        private TextView _languageGroupLabel;
        private TextView _languageCurrentLabel;
        private TextView _languageCurrentValue;
        private ImageView _langaugeSettingButton;
        private TextView _browserGroupLabel;
        private TextView _openMyBrowserLabel;
        private TextView _showDialogBrowserLabel;
        private Switch _openMyBrowserSwitch;
        private Switch _showDialogBrowserSwitch;
        private TextView _currencyGroupLabel;
        private TextView _currencyLabel;
        private TextView _currencyValue;
        private TextView _currencyFormatLabel;
        private TextView _currencyFormatValue;
        private ImageView _currencySettingButton;
        private ImageView _currencyeFormatSettingButton;
        private TextView _dataTimeGroupLabel;
        private TextView _hourTimeFormatLabel;
        private Switch _hourTimeFormatSwitch;
        private TextView _shortDateFormatLabel;
        private TextView _shortDateFormatValue;
        private ImageView _shortDateFormatSettingButton;
        private TextView _fullDateFormatLabel;
        private TextView _fullDateFormatValue;
        private ImageView _fullDateFormatSettingButton;
        /// <summary>
        /// Whole rows, not just their ImageView buttons, receive the clicks that open each
        /// sub-setting.
        /// </summary>
        private LinearLayout _currentLanguageView;
        private LinearLayout _currencyValueView;
        private LinearLayout _currencyFormatValueView;
        private LinearLayout _fullDateFormatView;
        private LinearLayout _shortDateFormatView;

        protected override int FragmentId => Resource.Layout.SettingsViewFragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // isFromDialog must be non-null here, since Contains is called on it. A value
            // containing "fromDialog" hides the hamburger menu and any other value shows it, and
            // the flag is set before the base call so it is in place while the view is built.
            if (ViewModel.isFromDialog.Contains("fromDialog"))
            {
                ShowHamburgerMenu = false;
            }
            else
            {
                ShowHamburgerMenu = true;
            }
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            // The title is read from the view model only after the base has built the view.
            Title = ViewModel.SettingsViewTitle;

            return view;
        }

        /// <summary>
        /// Each FindViewById returns null when the layout lacks that id; a null row layout would
        /// make SubscribeEvents throw when it attaches a handler.
        /// </summary>
        protected override void InitControls(View view)
        {
            base.InitControls(view);

            _languageGroupLabel = view.FindViewById<TextView>(Resource.Id.language_section_title_label);
            _languageCurrentLabel = view.FindViewById<TextView>(Resource.Id.current_language_label);
            _languageCurrentValue = view.FindViewById<TextView>(Resource.Id.current_language_value);
            _langaugeSettingButton = view.FindViewById<ImageView>(Resource.Id.current_language_setting_button);
            _browserGroupLabel = view.FindViewById<TextView>(Resource.Id.browser_section_title_label);
            _openMyBrowserLabel = view.FindViewById<TextView>(Resource.Id.open_my_browser_label);
            _showDialogBrowserLabel = view.FindViewById<TextView>(Resource.Id.show_dialog_browser_label);
            _openMyBrowserSwitch = view.FindViewById<Switch>(Resource.Id.open_my_browser_switch);
            _showDialogBrowserSwitch = view.FindViewById<Switch>(Resource.Id.show_dialog_browser_switch);
            _currencyGroupLabel = view.FindViewById<TextView>(Resource.Id.currency_group_label);
            _currencyLabel = view.FindViewById<TextView>(Resource.Id.current_currency_label);
            _currencyValue = view.FindViewById<TextView>(Resource.Id.current_currency_example_value_label);
            _currencyFormatLabel = view.FindViewById<TextView>(Resource.Id.currency_format_label);
            _currencyFormatValue = view.FindViewById<TextView>(Resource.Id.currency_format_example_label);
            _currencySettingButton = view.FindViewById<ImageView>(Resource.Id.current_currency_setting_button);
            _currencyeFormatSettingButton = view.FindViewById<ImageView>(Resource.Id.currency_format_setting_button);
            _dataTimeGroupLabel = view.FindViewById<TextView>(Resource.Id.datetime_section_title_label);
            _hourTimeFormatLabel = view.FindViewById<TextView>(Resource.Id.hour_time_format_label);
            _hourTimeFormatSwitch = view.FindViewById<Switch>(Resource.Id.hour_format_switch);
            _shortDateFormatLabel = view.FindViewById<TextView>(Resource.Id.short_date_format_label);
            _shortDateFormatValue = view.FindViewById<TextView>(Resource.Id.short_date_format_value_label);
            _shortDateFormatSettingButton = view.FindViewById<ImageView>(Resource.Id.short_date_format_setting_button);
            _fullDateFormatLabel = view.FindViewById<TextView>(Resource.Id.full_date_format_label);
            _fullDateFormatValue = view.FindViewById<TextView>(Resource.Id.full_date_format_value_label);
            _fullDateFormatSettingButton = view.FindViewById<ImageView>(Resource.Id.full_date_format_setting_button);
            _currentLanguageView = view.FindViewById<LinearLayout>(Resource.Id.current_language_layout);
            _currencyValueView = view.FindViewById<LinearLayout>(Resource.Id.current_currency_layout);
            _currencyFormatValueView = view.FindViewById<LinearLayout>(Resource.Id.currency_format_layout);
            _fullDateFormatView = view.FindViewById<LinearLayout>(Resource.Id.full_date_format_layout);
            _shortDateFormatView = view.FindViewById<LinearLayout>(Resource.Id.short_date_format_layout);
        }

        /// <summary>
        /// Binds against the fields InitControls filled, so it must run after those lookups; a
        /// binding on a null field has no widget to update.
        /// </summary>
        protected override void BindControls()
        {
            var set = this.CreateBindingSet<SettingsViewController, SettingsViewModel>();
             
            // Binding for group labels
            set.Bind(_languageGroupLabel).To(vm => vm.LanguageSectionTitle);

            set.Bind(_browserGroupLabel).To(vm => vm.BrowserSectionTitle);
                
            set.Bind(_currencyGroupLabel).To(vm => vm.CurrencySectionTitle);

            set.Bind(_dataTimeGroupLabel).To(vm => vm.DataTimeSectionTitle);

            // Binding of Switch controls
            set.Bind(_openMyBrowserSwitch).To(vm => vm.OpenedExternalBrowser).TwoWay();
            // TwoWay makes a user toggle write IsShowDialogBrowser back to the view model as well
            // as follow it; the open-my-browser switch above is bound the same way.
            set.Bind(_showDialogBrowserSwitch).To(vm => vm.IsShowDialogBrowser).TwoWay();
            // These two labels name Text explicitly, while the other TextView bindings rely on the
            // default TextView target, which is also Text.
            set.Bind(_openMyBrowserLabel).For(view => view.Text).To(vm => vm.TextOpenedExternalBrowser);
            set.Bind(_showDialogBrowserLabel).For(view => view.Text).To(vm => vm.TextDialogBrowser);

            set.Bind(_currencyLabel).To(vm => vm.CurrentCurrencyText);
            set.Bind(_currencyValue).To(vm => vm.CurrentCurrencyExampleText);
            set.Bind(_currencyFormatLabel).To(vm => vm.PriceFormatText);
            set.Bind(_currencyFormatValue).To(vm => vm.PriceFormatExampleText);

            // Toggling this switch writes IsSetTwentyFourHoursTime back to the view model.
            set.Bind(_hourTimeFormatSwitch).To(vm => vm.IsSetTwentyFourHoursTime).TwoWay();
            set.Bind(_fullDateFormatValue).To(vm => vm.FullDateExampleText);
            set.Bind(_shortDateFormatValue).To(vm => vm.ShortDateExampleText);

            set.Bind(_hourTimeFormatLabel).To(vm => vm.TimeFormatText);
            set.Bind(_fullDateFormatLabel).To(vm => vm.FullDateFormatText);
            set.Bind(_shortDateFormatLabel).To(vm => vm.ShortDateFormatText);

            set.Bind(_languageCurrentLabel).To(vm => vm.CurrentLanguageLabel);
            set.Bind(_languageCurrentValue).To(vm => vm.CurrentLanguageExampleLabel);

            // All bindings in the set become active here together.
            set.Apply();
        }

        /// <summary>
        /// Every handler added here has a matching removal in UnSubscribeEvents. Subscribing twice
        /// without that removal would attach a second copy, so each tap would run its navigation
        /// twice.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            _currentLanguageView.Click += OnLanguageClick;
            _currencyValueView.Click += OnCurrencySettingClick;
            _currencyFormatValueView.Click += OnCurrencyFormatSettingClick;
            _fullDateFormatView.Click += OnFullDateFormatSettingClick;
            _shortDateFormatView.Click += OnShortDateFormatSettingClick;
            // Toolbar comes from BaseFragment; its taps feed the counter in OnToolbarClick.
            Toolbar.Click += OnToolbarClick;
        }

        /// <summary>
        /// Removes exactly the handlers SubscribeEvents added, including the one on Toolbar, so
        /// that a later resubscribe starts from a single handler per widget.
        /// </summary>
        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            _currentLanguageView.Click -= OnLanguageClick;
            _currencyValueView.Click -= OnCurrencySettingClick;
            _currencyFormatValueView.Click -= OnCurrencyFormatSettingClick;
            _fullDateFormatView.Click -= OnFullDateFormatSettingClick;
            _shortDateFormatView.Click -= OnShortDateFormatSettingClick;
            Toolbar.Click -= OnToolbarClick;
        }

         
        /// <summary>
        /// Row handlers ignore sender and arguments and only forward to the view model.
        /// </summary>
        private void OnLanguageClick(object sender, EventArgs e)
        {
            ViewModel.ShowLanguageSettingsExecuted();
        }

        private void OnCurrencySettingClick(object sender, EventArgs e)
        {
            ViewModel.ShowCurrencySettingsExecuted();
        }

        private void OnCurrencyFormatSettingClick(object sender, EventArgs e)
        {
            ViewModel.ShowFormatPriceExecuted();
        }

        private void OnShortDateFormatSettingClick(object sender, EventArgs e)
        {
            ViewModel.ShowShortDateFormatExecuted();
        }

        private void OnFullDateFormatSettingClick(object sender, EventArgs e)
        {
            ViewModel.ShowFullDateFormatExecuted();
        }

        /// <summary>
        /// Counts taps and fires on the fifth. Taps 1 to 4 do nothing, tap 5 resets the count to 0
        /// and calls ShowDialogAbout, so taps 10, 15 and so on open it again.
        /// </summary>
        private void OnToolbarClick(object sender, EventArgs e)
        {
            _numberTapNavigateBar++;

            // An equality test is enough because the count is reset to 0 each time it reaches 5,
            // so it never goes past the limit.
            if (_numberTapNavigateBar == MAX_NUMBER_TAP_NAVIGATE_BAR)
            {
                _numberTapNavigateBar = 0;
                ViewModel.ShowDialogAbout();
            }
        }
    }
}
