/*
 * Lists every language in DeveloperOptions.LANGUAGE_CODES by its native name and saves the chosen
 * one as Helpers.Settings.Language. Source holds the names and _sourceCodes holds the codes at
 * matching positions, so a chosen name is turned back into a code by its index. Each time the view
 * is shown, the list is rebuilt and the stored language is selected, which also sets
 * AppResource.Culture so localized strings follow it.
 */
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCrossLib.UI;
using JalvaVan.Helpers;
using JalvaVan.Resources.Language;
using System.Globalization;
using MvvmCross.Base;

namespace JalvaVan.ViewModels.Settings.LanguageSettings
{
    public class LanguageSettingsViewModel : BaseViewModel
    {
        public static StateViewModelPresent StatePresentation;

        #region Fields

        private MvxObservableCollection<string> _sourceCodes = new MvxObservableCollection<string>();

        private  MvxObservableCollection<string> _source = new MvxObservableCollection<string>();

        private string _currentLanguage;

        public string PagedViewId
        {
            get { return "LanguageSettingsViewModel"; }
        }

        #endregion
        #region Constructor
        public LanguageSettingsViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) 
            : base(logger, navigationService)
        {
        }
        #endregion
        #region Properties

        public string LanguageSettingsTitle { get { return AppResource.LanguageSettingsTitle; } }

        public MvxObservableCollection<string> Source
        {
            get => _source;
            set
            {
                _source = value;
                RaisePropertyChanged(() => Source);
            }
        }

        public string SelectedItem
        {
            get => CurrentLanguage;
            set
            {
                CurrentLanguage = value;
            }
        }
        public string CurrentLanguage
        {
            get => _currentLanguage;
            set
            {
                _currentLanguage = value;
                // SaveLanguage runs before the notification, so the stored code and
                // AppResource.Culture are already updated when bindings react.
                SaveLanguage(value);
                RaisePropertyChanged(() => CurrentLanguage);
            }
        }
        
        #endregion
        #region Commands

        private IMvxCommand _itemSelectedCommand;
        public IMvxCommand ItemSelectedCommand => _itemSelectedCommand 
                                                  ?? (_itemSelectedCommand = new MvxCommand<string>(OnSelectItem));

        /// <summary>
        /// The parameter is a displayed native name from Source, not a language code.
        /// </summary>
        private void OnSelectItem(string format)
        {
            CurrentLanguage = format;
        }

        #endregion

        #region Private Methods

        private void SaveLanguage(string language)
        {
            // A name not in Source gives -1 and the indexer below throws
            // ArgumentOutOfRangeException; if two languages share a native name, the first one's
            // code is used.
            int index = Source.IndexOf(language);
            string currentLanguageCode = _sourceCodes[index];
            // Writes only when the code changed, so re-selecting the stored language from
            // SetSelectedLanguage doesn't repeat the update.
            if (Helpers.Settings.Language != currentLanguageCode)
            {
                Helpers.Settings.Language = currentLanguageCode;
                AppResource.Culture = Mvx.IoCProvider.Resolve<ICultureInfo>().GetCurrentCultureInfoByLanguageCode(currentLanguageCode);
            }
        }

        #endregion
        #region Methods
        public override void OnShowView()
        {
            base.OnShowView();
            UpdateFormats();
        }

        private void UpdateFormats()
        {
            if (InitFormatSource())
            {
                SetSelectedLanguage();
            }
        }

        private bool InitFormatSource()
        {
            Source.Clear();
            foreach (var code in DeveloperOptions.LANGUAGE_CODES)
            {
                _sourceCodes.Add(code);
                // NativeName is the language's name written in that language, so each entry reads
                // naturally to its own speakers.
                CultureInfo info = Mvx.IoCProvider.Resolve<ICultureInfo>().GetCurrentCultureInfoByLanguageCode(code);
                Source.Add(info.NativeName);
            }

            return true;
        }

        private void SetSelectedLanguage()
        {
            // With no stored language, nothing is selected and AppResource.Culture stays as it is.
            if (string.IsNullOrEmpty(Helpers.Settings.Language))
                return;
            var code = Helpers.Settings.Language;
            int index = _sourceCodes.IndexOf(code);

            AppResource.Culture = Mvx.IoCProvider.Resolve<ICultureInfo>().GetCurrentCultureInfoByLanguageCode(code);
            // Goes through CurrentLanguage into SaveLanguage, which finds the code already stored
            // and skips a second write; a stored code missing from LANGUAGE_CODES gives -1 here,
            // and the indexer throws.
            SelectedItem = Source[index];
        }

        #endregion
    }
}
