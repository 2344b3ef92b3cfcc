/*
 * Lets the user pick the app's currency from a searchable list of display strings built from the
 * currency store. The constructor formats the stored code as the current selection and fills
 * FilterSource with every currency. Typing into SearchText rebuilds FilterSource from the cached
 * _source, and an empty search reloads the full list. A pick, by binding or by
 * ItemSelectedCommand, goes through SelectedItem into CurrentCurrency, which saves the code part
 * to the settings.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

using JalvaVan.Helpers;
using JalvaVan.Services.DataStore;
using JalvaVan.Models.Currency;
using JalvaVan.Resources.Language;


namespace JalvaVan.ViewModels.Settings
{
    public class CurrencySettingsViewModel : BaseViewModel<object>
    {
        /// <summary>
        /// Length of the code prefix kept from a display string: for "ABC - Name" the saved code is
        /// "ABC".
        /// </summary>
        private const int LENGHT_CURRENCY_CODE = 3;

        private CurrencyStore _currencyStore = new CurrencyStore();
        private List<Currency> _source { get; set; } = new List<Currency>();
        public static StateViewModelPresent StatePresentation;

        private MvxObservableCollection<string> _filterSource = new MvxObservableCollection<string>();

        private string _currentCurrency;
        public string _searchText;

        #region Bindings

        public string PagedViewId => nameof(CurrencySettingsViewModel);

        public string CurrentCurrencyText => AppResource.CurrentCurrency;

        public string SearchPlaceholderText => AppResource.SearchText;

        public string CurrencyTitleText => AppResource.CurrencySettingsTitleText;

        public string SelectedItem
        {
            get => CurrentCurrency;
            set => CurrentCurrency = value;
        }

        public string CurrentCurrency
        {
            get => _currentCurrency;
            set
            {
                _currentCurrency = value;
                // Expects value to start with the code, as built by GetVisibleFormatCurrency; only
                // the first three characters reach the settings while the full string stays
                // displayed.
                Helpers.Settings.CurrentCurrency = value.Substring(0, LENGHT_CURRENCY_CODE);
                RaisePropertyChanged(() => CurrentCurrency);
            }
        }

        public string SearchText
        {
            get => _searchText;
            set
            {
                _searchText = value;
                if (_searchText.Length > 0)
                {
                    // Only the first letter is upper-cased, so "eur" becomes "Eur";
                    // FilterSourceExecute upper-cases it fully for the code match and uses "Eur"
                    // as is for the name match.
                    var correctCaseSearchText = _searchText[0].ToString().ToUpper() + _searchText.Substring(1);
                    FilterSourceExecute(correctCaseSearchText);
                }
                else
                {
                    InitCurrencySource();
                }
                RaisePropertyChanged(() => SearchText);
            }
        }

        public MvxObservableCollection<string> FilterSource
        {
            get => _filterSource;
            set
            {
                _filterSource = value;
                RaisePropertyChanged(() => FilterSource);
            }
        }

        private IMvxCommand _itemSelectedCommand;

        public IMvxCommand ItemSelectedCommand => _itemSelectedCommand ?? (_itemSelectedCommand = new MvxCommand<string>(OnSelectItem));

        #endregion

        #region Ctor

        public CurrencySettingsViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) :
            base(logger, navigationService)
        {
            // Writes the backing field directly, so construction neither saves the setting again
            // nor raises a change.
            var cur = _currencyStore.GetCurrencyByCode(Helpers.Settings.CurrentCurrency);
            _currentCurrency = GetVisibleFormatCurrency(cur);
            InitCurrencySource();
        }

        #endregion

        #region Methods

        private void InitCurrencySource()
        {
            _source = _currencyStore.GetCurrencies();
            FilterSource = new MvxObservableCollection<string>(GetCurrenciesFormatList(_source));
        }

        private IEnumerable<string> GetCurrenciesFormatList(List<Currency> source)
        {
            return source.Select(cur => GetVisibleFormatCurrency(cur));
        }

        private static string GetVisibleFormatCurrency(Currency cur)
        {
            return cur.Code + " - " + cur.Name;
        }

        private void FilterSourceExecute(string searchText)
        {
            // A currency matches if either its code or its name contains the text; string.Contains
            // is ordinal and case-sensitive, so the name match depends on the capitalisation done
            // in SearchText.
            var list = _source.Where(item => item.Code.Contains(searchText.ToUpper())
                || item.Name.Contains(searchText)).ToList();
            FilterSource = new MvxObservableCollection<string>(GetCurrenciesFormatList(list));
        }

        private void OnSelectItem(string currency)
        {
            SelectedItem = currency;
        }

        public override void OnShowView()
        {
            base.OnShowView();
            // Goes through the setter; the empty string reloads the store and shows every currency
            // again.
            SearchText = "";
        }

        #endregion
    }
}
