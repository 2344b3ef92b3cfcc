/*
 * Handles the price display settings: a price pattern, a decimal separator and a group separator,
 * each written to Helpers.Settings as soon as it is set. On construction and on every show,
 * InitGroupSymbol loads the separators first, and then InitFormatSource renders FORMAT_EXAMPLE
 * with the current currency symbol in each pattern from
 * DeveloperOptions.PRICE_FORMATES_WITH_CURRENCY. The view lists these rendered strings. Choosing
 * one maps its position back to the raw pattern, so the sample list and the pattern list must keep
 * the same order.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCrossLib.UI;
using JalvaVan.Helpers;
using JalvaVan.Resources.Language;
using JalvaVan.Services.DataStore;
using System.Globalization;
using MvvmCross.Base;

namespace JalvaVan.ViewModels.Settings.CurrencySettings
{
    public class CurrencyFormatViewModel : BaseViewModel<object>
    {
        public static StateViewModelPresent StatePresentation;

        #region Fields

        /// <summary>
        /// Sample amount rendered in every pattern so each choice is shown applied to a real
        /// number; SettingsViewModel also uses it for its price example.
        /// </summary>
        public const double FORMAT_EXAMPLE = 1234.56;

        public string PagedViewId
        {
            get { return "CurrencyFormatViewModel"; }
        }

        private CurrencyStore _currencyStore = new CurrencyStore();

        private string _currencyFormat = Helpers.Settings.PriceFormat;
        private string _decimalSymbol = Helpers.Settings.PriceFormatDecimalSeparator;
        /// <summary>
        /// Display form of the group separator, with whitespace shown as "space" and an empty
        /// separator as "none"; _currentGroupSymbol holds the real separator used for formatting.
        /// </summary>
        private string _groupSymbol;

        private string _currentGroupSymbol = Helpers.Settings.PriceFormatGroupSeparator;

        private MvxObservableCollection<string> _currencyFormatSource = new MvxObservableCollection<string>();
        private List<string> _decimalSymbolSource = DeveloperOptions.PRICE_DIGITAL_SYMBOLS;
        private List<string> _groupSymbolSource = DeveloperOptions.PRICE_GROUP_SYMBOLS;

        #endregion

        #region Constructor
        public CurrencyFormatViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) 
            : base(logger, navigationService)
        {
            // InitGroupSymbol must run first because GetValueFromFormat reads DecimalSymbol and
            // CurrentGroupSymbol; it returns true even after a caught exception, so the sample
            // list is always built.
            if (InitGroupSymbol())
                InitFormatSource();
        }
        #endregion

        #region Methods
        public override void OnShowView()
        {
            base.OnShowView();
            if (InitGroupSymbol())
                InitFormatSource();
        }

        private bool InitGroupSymbol()
        {
            try
            {
                ICultureInfo cultureInfo = Mvx.IoCProvider.Resolve<ICultureInfo>();
                CultureInfo info = cultureInfo.GetCurrentCultureInfoByLanguageCode(Helpers.Settings.Language);

                // Until the setup wizard is finished, the stored separators follow the language's
                // culture; after that the saved choices are kept.
                if (!Helpers.Settings.IsFinishedWizard)
                {
                    Helpers.Settings.PriceFormatGroupSeparator = info.NumberFormat.NumberGroupSeparator;
                    Helpers.Settings.PriceFormatDecimalSeparator = info.NumberFormat.NumberDecimalSeparator;
                }
                
                string localGroupSeparator = Helpers.Settings.PriceFormatGroupSeparator;
                string localDecimalSeparator = Helpers.Settings.PriceFormatDecimalSeparator;
                
                // \s matches any Unicode whitespace, including a non-breaking space, so a culture
                // whose group separator is U+00A0 is shown as "space", and SaveGroupSeparator then
                // stores it as a plain " ".
                if (Regex.IsMatch(localGroupSeparator,@"\s"))
                {
                    localGroupSeparator = "space";
                }
                else if (localGroupSeparator == "")
                {
                    localGroupSeparator = "none";
                }
                
                GroupSymbol = localGroupSeparator;
                DecimalSymbol = localDecimalSeparator;
            }
            catch (Exception e)
            {
                // A failure here, such as a missing ICultureInfo registration or a null separator
                // reaching Regex.IsMatch, only prints the message and leaves the properties at
                // their field values.
                Console.WriteLine(e.Message);
            }
            

            return true;
        }
        
        private bool InitFormatSource()
        {
            string currencySymbol = _currencyStore.GetSymbolByCode(Helpers.Settings.CurrentCurrency);
            CurrencyFormatSource.Clear();
            foreach (string priceFormat in DeveloperOptions.PRICE_FORMATES_WITH_CURRENCY)
            {
                string formattedString = GetValueFromFormat(currencySymbol, priceFormat);
                CurrencyFormatSource.Add(formattedString);
            }
                
            RaisePropertyChanged(() => CurrencyFormatSource);

            // Rendering the saved pattern gives a string that is already in the list, so the
            // setter finds its index and writes the same pattern back; if two patterns render
            // identically, IndexOf finds the first and that pattern becomes the saved one.
            CurrencyFormat = GetValueFromFormat(currencySymbol, Helpers.Settings.PriceFormat);
            RaisePropertyChanged(() => CurrencyFormat);
            return true;
        }

        private string GetValueFromFormat(string curencySymbol, string priceFormat)
        {
            // Each character of the symbol gets a backslash in front ($0 is the whole match, and
            // Singleline lets . match newlines too), so the custom numeric format prints it
            // literally instead of reading it as 0, #, . or %; a null symbol becomes empty.
            string currentFormat = string.Format(priceFormat, Regex.Replace(curencySymbol ?? "", ".", @"\$0", RegexOptions.Singleline));
            // An empty decimal separator makes the NumberDecimalSeparator setter throw, while an
            // empty group separator is accepted and simply prints no grouping.
            var customProvider = new System.Globalization.NumberFormatInfo();
            customProvider.NumberDecimalSeparator = DecimalSymbol;
            customProvider.NumberGroupSeparator = CurrentGroupSymbol;
            // With decimal ",", group "." and a pattern such as "#,##0.00 {0}" with symbol "$",
            // the format becomes "#,##0.00 \$" and the result is "1.234,56 $"; with group "none"
            // it is "1234,56 $".
            return FORMAT_EXAMPLE.ToString(currentFormat, customProvider);
        }

        #endregion

        #region Properties

        public string CurrencyFormatText { get { return AppResource.CurrencyFormatText; } }

        public string DecimalSymbolText { get { return AppResource.DecimalSymbolText; } }

        public string GroupSymbolText { get { return AppResource.GroupSymbolText; } }

        public string SettingsFormatCurrencyTitleText
        {
            get { return AppResource.SettingsFormatCurrencyText; }
        }

        /// <summary>
        /// Holds the rendered sample, not the pattern, and the pattern is found by position; a
        /// value not in CurrencyFormatSource is kept for display but leaves PriceFormat unchanged,
        /// and no notification is raised here.
        /// </summary>
        public string CurrencyFormat
        {
            get => _currencyFormat;
            set
            {
                _currencyFormat = value;
                int currentIndex = CurrencyFormatSource.IndexOf(value);
                if ((currentIndex >= 0) &&
                    (currentIndex < DeveloperOptions.PRICE_FORMATES_WITH_CURRENCY.Count))
                {
                   Helpers.Settings.PriceFormat = DeveloperOptions.PRICE_FORMATES_WITH_CURRENCY[currentIndex];
                }
            }
        }
        
        /// <summary>
        /// Reverses the mapping in InitGroupSymbol: "space" and "none" become " " and "", and any
        /// other value is used as the separator itself.
        /// </summary>
        private void SaveGroupSeparator(string value)
        {
            string groupSeparator = value;
            if (value == "space")
            {
                groupSeparator = " ";
            }
            else if (value == "none")
            {
                groupSeparator = "";
            }

            CurrentGroupSymbol = groupSeparator;
        }

        /// <summary>
        /// Persisted at once; the samples aren't re-rendered here, so new separators show up in the
        /// list on the next InitFormatSource call.
        /// </summary>
        public string DecimalSymbol
        {
            get => _decimalSymbol;
            set
            {
                _decimalSymbol = value;
                Helpers.Settings.PriceFormatDecimalSeparator = value;
                RaisePropertyChanged(() => DecimalSymbol);
            }
        }

        public string GroupSymbol
        {
            get => _groupSymbol;
            set
            {
                _groupSymbol = value;
                SaveGroupSeparator(value);
                RaisePropertyChanged(() => GroupSymbol);
            }
        }

        public string CurrentGroupSymbol
        {
            get => _currentGroupSymbol;
            set
            {
                _currentGroupSymbol = value;
                Helpers.Settings.PriceFormatGroupSeparator = value;
            }
        }
        
        public MvxObservableCollection<string> CurrencyFormatSource
        {
            get => _currencyFormatSource;
            set
            {
                _currencyFormatSource = value;
                RaisePropertyChanged(() => CurrencyFormatSource);
            }
        }

        public List<string> DecimalSymbolSource
        {
            get => _decimalSymbolSource;
            set
            {
                _decimalSymbolSource = value;
                RaisePropertyChanged(() => DecimalSymbolSource);
            }
        }

        public List<string> GroupSymbolSource
        {
            get => _groupSymbolSource;
            set
            {
                _groupSymbolSource = value;
                RaisePropertyChanged(() => GroupSymbolSource);
            }
        }

        #endregion
    }
}
