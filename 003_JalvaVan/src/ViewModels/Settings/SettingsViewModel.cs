/*
 * Backs the main settings page: the repeated-search interval, the browser choice and its
 * confirmation dialog, 12- or 24-hour time, and example texts for currency, price and date
 * formats, with commands that open the detail pages. Property setters write straight to
 * Helpers.Settings, so the page keeps little state of its own. The constructor loads the interval
 * list, the browser flag and the time format once. OnShowView raises a "refreshMenu" event and
 * re-raises the example texts, because the detail pages opened from here change the settings those
 * texts are built from.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCrossLib.EventFirer;
using MvvmCrossLib.Helper;
using MvvmCrossLib.Model.UI;
using MvvmCrossLib.UI;
using JalvaVan.Helpers;
using JalvaVan.Services.DataStore;
using JalvaVan.ViewModels.Settings;
using JalvaVan.ViewModels.Settings.CurrencySettings;
using JalvaVan.ViewModels.Settings.LanguageSettings;
using JalvaVan.Resources.Language;
using MvvmCross.Base;

namespace JalvaVan.ViewModels.Settings
{
    public class SettingsViewModel :  BaseViewModel<string>
    {
        /// <summary>
        /// Holds the navigation parameter passed to Prepare.
        /// </summary>
        public string isFromDialog = "";

        #region Local Fields

        private CurrencyStore _currencyStore = new CurrencyStore();

        private List<string> _periodOfRepeatedSearch = new List<string>();

        private  string _currentCurrency = Helpers.Settings.CurrentCurrency;

        private string _currentTimeFormate = Helpers.Settings.TimeFormate;

        private bool _setHourTime = Helpers.Settings.IsSetTwentyFourHourTime;

        private bool _openedExternalBrowser;
        private bool _isShowDialogBrowser;

        private string _periodTimeSearch;

        #endregion
        

        #region Property

        public string RepeatedSearchSectionTitle { get { return AppResource.SettingsRepeatedSearchSectionTitle; } }

        public string LanguageSectionTitle { get { return AppResource.SettingsLanguageSectionTitle; } }

        public string CurrencySectionTitle { get { return AppResource.SettingsCurrencySectionTitle; } }

        public string BrowserSectionTitle { get { return AppResource.SettingsBrowserSectionTitle; } }

        public string DataTimeSectionTitle { get { return AppResource.SettingsDataTimeSectionTitle; } }

        public string SettingsViewTitle { get { return AppResource.SettingsViewTitle; } }

        public string TextRepeatedSearch { get { return AppResource.PeriodOfRepeatedSearch; } }

        public string TextOpenedExternalBrowser { get { return AppResource.LinkExternalBrowser; } }

        public string TextDialogBrowser { get { return AppResource.DialogBrowserText; } }

        public string CurrentLanguageLabel { get { return AppResource.SettingsCurrentLanguageLabel; } }

        public string CurrentCurrencyText { get { return  AppResource.SettingsViewCurrencyText; } }

        public string PriceFormatText { get { return AppResource.SettingsViewPriceFormatText; } }

        public string FullDateFormatText { get { return  AppResource.SettingsViewFullDateFormatText; } }

        public string ShortDateFormatText { get { return AppResource.SettingsViewShortDateFormatText; } }

        public string TimeFormatText { get { return AppResource.SettingsViewTimeFormatText; } }

        public List<string> PeriodOfRepeatedSearch
        {
            get { return _periodOfRepeatedSearch;  }
            set
            {
                _periodOfRepeatedSearch = value;
                RaisePropertyChanged(() => PeriodOfRepeatedSearch);
            }
        }

        public string CurrentCurrency
        {
            get => _currentCurrency;
            set {
                _currentCurrency = value;
                Helpers.Settings.CurrentCurrency = value;
            }
        }

        public bool OpenedExternalBrowser
        {
            get
            {
                return _openedExternalBrowser;
            }
            set
            {
                _openedExternalBrowser = value;
                Helpers.Settings.OpenedExternalBrowser = _openedExternalBrowser;
                RaisePropertyChanged(() => OpenedExternalBrowser);
                // IsShowDialogBrowser reads a different stored flag for each browser mode, so it
                // must be re-read whenever the mode changes.
                RaisePropertyChanged(() => IsShowDialogBrowser);
            }
        }

        /// <summary>
        /// Two stored flags back this property, one for the external browser and one for the
        /// internal browser, and both getter and setter pick the flag by OpenedExternalBrowser. For
        /// example, with the external browser on, setting false writes only
        /// IsShowDialogExternalBrowser, and switching to internal then shows the internal flag's
        /// own value.
        /// </summary>
        public bool IsShowDialogBrowser
        {
            get
            {
                if (OpenedExternalBrowser)
                    _isShowDialogBrowser = Helpers.Settings.IsShowDialogExternalBrowser;
                else
                    _isShowDialogBrowser = Helpers.Settings.IsShowDialogInternalBrowser;
                return _isShowDialogBrowser;
            }
            set
            {
                _isShowDialogBrowser = value;
                if (OpenedExternalBrowser)
                    Helpers.Settings.IsShowDialogExternalBrowser = _isShowDialogBrowser;
                else
                    Helpers.Settings.IsShowDialogInternalBrowser = _isShowDialogBrowser;
                RaisePropertyChanged(() => IsShowDialogBrowser);
            }
        }

        public string PeriodTimeSearch
        { 
            get { return _periodTimeSearch; }
            set
            {
                _periodTimeSearch = value;
                // Labels look like "3 hours", so the text before the first space is the hour count
                // handed to SecondsFromHours; a value with no space gives -1, and Remove throws
                // ArgumentOutOfRangeException.
                int index = _periodTimeSearch.IndexOf(' ');
                Helpers.Settings.PeriodSecondRepeatedSearch = Helpers.DateTimeHelper.SecondsFromHours(_periodTimeSearch.Remove(index));
            }
        }
        
        #endregion
        public SettingsViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) 
            : base(logger, navigationService)
        {
            Init();
        }
        
        public override void Prepare(string parameter)
        {
            isFromDialog = parameter;
        }

        public override void OnShowView() {
            base.OnShowView();
            TorleRioEventFirer.Instance.RaiseEvent("refreshMenu");
            UpdateProperty();
        }

        #region Private Methods

        private void Init()
        {
            InitPeriodPeristentSearch();
            InitOpenedBrowser();
            InitCurrentTimeFormat();
        }

        private void InitPeriodPeristentSearch()
        {
            // Builds "1 hour" through "23 hours"; only the first entry uses the singular.
            for (int i = 1; i < 24; i++)
            {
                string time = i.ToString();
                if (i == 1)
                    time += " hour";
                else time += " hours";
                PeriodOfRepeatedSearch.Add(time);
            }
            
            // int.Parse throws if the stored value isn't an integer string.
            float period = Helpers.DateTimeHelper.HoursFromSeconds(int.Parse(Helpers.Settings.PeriodSecondRepeatedSearch));
            string periodSecondRepeatedSearch = "";
            // Values up to 1 use the singular, so a stored 1 gives "1 hour", the same text as the
            // first list entry; "0.##" drops trailing zeros, so 3 gives "3 hours" and 0.5 gives
            // "0.5 hour" (with the current culture's decimal separator).
            if (period <= 1)
                periodSecondRepeatedSearch = period.ToString("0.##") + " hour";
            else
                periodSecondRepeatedSearch = period.ToString("0.##") + " hours";
            // Only a fraction strictly between 0 and 1 is added, at the top, because the list
            // holds whole hours from 1 upward; values such as 1.5 or 30 are selected as text
            // without being added.
            if (period < 1 && period > 0)
                PeriodOfRepeatedSearch.Insert(0, periodSecondRepeatedSearch);
            // Setting through the property turns the label back into seconds and stores it again.
            PeriodTimeSearch = periodSecondRepeatedSearch;
        }

        private void InitOpenedBrowser()
        {
            // Assigning through the property saves the same value again and raises both browser
            // notifications for the first binding.
            OpenedExternalBrowser = Helpers.Settings.OpenedExternalBrowser;
        }

        private string SetCurrentFormat(string format)
        {
            string example = "";
            // In custom date formats "/" stands for the culture's date separator, so patterns with
            // "/", "." or "-" are rendered with the invariant culture and show exactly the
            // characters in the pattern; other patterns use the current culture, so month and day
            // names appear localized.
            if (format.Contains("/") || format.Contains(".") || format.Contains("-"))
                example = DeveloperOptions.EXAMPLE_DATE_FORMAT_SPECIAL_SYMBOL.ToString(format,
                    System.Globalization.CultureInfo.InvariantCulture);
            else
                example = DeveloperOptions.EXAMPLE_DATE_FORMAT.ToString(format, GetCurrentCultureInfo());
            return example;
        }

        private string GetCurrentTimeFormat()
        {
            return Mvx.IoCProvider.Resolve<ICultureInfo>().GetCurrentTimeFormat();
        }

        private void InitCurrentTimeFormat()
        {
            string deviceTimeFormet = GetCurrentTimeFormat();
            // On the first start, the device's format decides the 12/24-hour flag; a format other
            // than the two recognized ones leaves the flag as loaded from settings.
            if (Helpers.Settings.IsFirstStartApplication)
            {
                if (deviceTimeFormet == "HH:mm")
                    IsSetTwentyFourHoursTime = true;
                else if (deviceTimeFormet == "hh:mm tt") IsSetTwentyFourHoursTime = false;
                CurrentTimeFormate = deviceTimeFormet;
                // Overwrites what the IsSetTwentyFourHoursTime setter just wrote, so after the
                // first start TimeFormate is exactly the device's string, even if it isn't one of
                // the two recognized formats.
                Helpers.Settings.TimeFormate = CurrentTimeFormate;
                Helpers.Settings.IsFirstStartApplication = false;
            }
            else
            {
                // Reassigning the stored flag runs the setter, which rewrites TimeFormate as
                // "HH:mm" or "hh:mm tt" to match it.
                IsSetTwentyFourHoursTime = Helpers.Settings.IsSetTwentyFourHourTime;
            }
        }

        #endregion
        
        #region Command
        
        public void ShowCurrencySettingsExecuted()
        {
            ShowViewModel<CurrencySettingsViewModel>();
        }

        public void ShowFormatPriceExecuted()
        {
            ShowViewModel<CurrencyFormatViewModel>();
        }

        public void ShowShortDateFormatExecuted()
        {
            ShowViewModel<ShortDateFormatViewModel>();
        }
                
        public void ShowFullDateFormatExecuted()
        {
            ShowViewModel<FullDateFormatViewModel>();
        }
        
        public void ShowLanguageSettingsExecuted()
        {
            ShowViewModel<LanguageSettingsViewModel>();
        }

        public void ShowDialogAbout()
        {
            var about = new StringBuilder(AboutApp.GetAbout());
            about.AppendLine("phone number: " + GetNumberPhone());

            var item = new AlertOptionItem
            {
                Title = "App Info",
                Message = about.ToString(),
                CancelButtonTitle = JalvaVan.Resources.Language.AppResource.OK
            };

            // The dialog is resolved from the IoC container, and Item is assigned before Show so
            // the dialog displays this text.
            IActionSheetDialog actionSheet = Mvx.IoCProvider.Resolve<IActionSheetDialog>();
            actionSheet.Item = item;
            actionSheet.Show();
        }
        

        #endregion
        
        #region Private Methods
        private void UpdateProperty()
        {
            // These example properties are computed from Helpers.Settings on each read, so raising
            // their names is enough to refresh them after a detail page changes the settings.
            RaisePropertyChanged(() => PriceFormatExampleText);
            RaisePropertyChanged(() => CurrentCurrencyExampleText);
            RaisePropertyChanged(() => FullDateExampleText);
            RaisePropertyChanged(() => ShortDateExampleText);
        }

        private string GetNumberPhone()
        {
            // Split returns at least one element for any non-null string, so parts[0] is the text
            // before the first '-', or the whole identifier when it has none.
            List<string> parts = Mvx.IoCProvider.Resolve<IDeviceHelper>().GetDeviceIdentifier().Split('-').ToList();
            if (parts.Count > 0)
                return parts[0];
            return "";
        }

        #endregion

        #region Properties
        public string CurrentCurrencyExampleText
        {
            get => Helpers.Settings.CurrentCurrency;
        }
        public string CurrentLanguageExampleLabel
        {
            // Resolved on each read; NativeName shows the stored language written in that
            // language.
            get => Mvx.IoCProvider.Resolve<ICultureInfo>().GetCurrentCultureInfoByLanguageCode(Helpers.Settings.Language).NativeName;
        }
        public string PriceFormatExampleText
        {
            get  {
                string currentSymbolForPrice = _currencyStore.GetSymbolByCode(Helpers.Settings.CurrentCurrency);
                // Same steps as CurrencyFormatViewModel.GetValueFromFormat: each symbol character
                // is backslash-escaped so the numeric format prints it literally, then the stored
                // separators are applied to FORMAT_EXAMPLE.
                string currentFormat = string.Format(Helpers.Settings.PriceFormat, Regex.Replace(currentSymbolForPrice, ".", @"\$0", RegexOptions.Singleline));
                var customProvider = new System.Globalization.NumberFormatInfo();
                customProvider.NumberDecimalSeparator = Helpers.Settings.PriceFormatDecimalSeparator;
                customProvider.NumberGroupSeparator = Helpers.Settings.PriceFormatGroupSeparator;
                return CurrencyFormatViewModel.FORMAT_EXAMPLE.ToString(currentFormat, customProvider);
            }
        }
           
        public string FullDateExampleText
        {
            get
            {
                
                return SetCurrentFormat(Helpers.Settings.FullDateFormate);
            }
        }
        public string ShortDateExampleText
        { 
            get
            {
                return SetCurrentFormat(Helpers.Settings.ShortDateFormate);
            }
        }

        private string CurrentDeviceTimeFormat { get; set; }

        private string CurrentTimeFormate
        {
            get => _currentTimeFormate;
            set
            {
                _currentTimeFormate = value;
            }
        }
            

        /// <summary>
        /// Persists the flag and its matching pattern: "HH:mm" is a 24-hour clock, and "hh:mm tt"
        /// is a 12-hour clock with an AM/PM designator.
        /// </summary>
        public bool IsSetTwentyFourHoursTime
        {
            get => _setHourTime;
            set
            {
                _setHourTime = value;
                Helpers.Settings.IsSetTwentyFourHourTime = _setHourTime;
                if (_setHourTime)
                    Helpers.Settings.TimeFormate = "HH:mm";
                else
                    Helpers.Settings.TimeFormate = "hh:mm tt";
                RaisePropertyChanged(() => IsSetTwentyFourHoursTime);
                RaisePropertyChanged(() => CurrentTimeFormate);
            }
        }

        #endregion
    }
}
