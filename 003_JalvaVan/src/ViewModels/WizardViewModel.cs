/*
 * Runs the setup wizard as a fixed list of seven pages built in the constructor: welcome,
 * language, currency, currency format, full date format, short date format and finish. The view
 * moves through the list with the next and previous methods, which keep CurrentPage in step, and
 * navigates with ShowViewModelCommadExecute. While the wizard runs, the five settings types
 * present as pages. Finish switches them back to sidebar presentation, opens the menu and flight
 * search, and sets IsFinishedWizard so StartViewModel skips the wizard afterwards. The welcome
 * page can continue or skip, and the finish page ends the wizard.
 */
namespace JalvaVan.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MvvmCross;
    using MvvmCross.Commands;
    using Microsoft.Extensions.Logging;
    using MvvmCross.Navigation;
    using MvvmCross.ViewModels;
    using JalvaVan.Resources.Language;
    using JalvaVan.Helpers;
    using JalvaVan.ViewModels.Wizard;
    using JalvaVan.ViewModels.Settings;
    using JalvaVan.ViewModels.Settings.CurrencySettings;
    using JalvaVan.ViewModels.Settings.LanguageSettings;

    public class WizardViewModel : BaseViewModel<object>
    {
        private WizardWelcomeViewModel _welcomeViewModel;
        private WizardFinishViewModel _finishViewModel;

        /// <summary>
        /// The page the user is on. The next, previous and default lookups set it, and GetNextPage
        /// and GetPreviousPage read it.
        /// </summary>
        public IMvxViewModel CurrentPage;

        /// <summary>
        /// Set by the view and invoked when the welcome page raises ContinueToNext.
        /// </summary>
        public Action ContinueToNextPage;

        public Action FinishWizard;
        private ILoggerFactory _logger;

        public string TextNext => AppResource.TextNext;

        private List<IMvxViewModel> _items = new List<IMvxViewModel>();

        public WizardViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) :
            base(logger, navigationService)
        {
            _logger = logger;
            InitPagedViewModel();
        }

        private void InitPagedViewModel()
        {  
            _welcomeViewModel = new WizardWelcomeViewModel(_logger, _navigationService);
            _welcomeViewModel.IsNavigationBarHidden = true;
            _welcomeViewModel.IsFirstViewModel = true;

            var languageSettingViewModel = new LanguageSettingsViewModel(_logger, _navigationService);
            languageSettingViewModel.NeedLeftBarButton = false;

            _finishViewModel = new WizardFinishViewModel(_logger, _navigationService);
            _finishViewModel.IsNavigationBarHidden = true;

            var currencyViewModel = new CurrencySettingsViewModel(_logger,_navigationService);
            currencyViewModel.NeedLeftBarButton = false;

            var currencyFormatViewModel = new CurrencyFormatViewModel(_logger, _navigationService);
            currencyFormatViewModel.NeedLeftBarButton = false;

            var fullDataFormatViewModel = new FullDateFormatViewModel(_logger, _navigationService);
            fullDataFormatViewModel.NeedLeftBarButton = false;

            var shortDateFormatViewModel = new ShortDateFormatViewModel(_logger, _navigationService);
            shortDateFormatViewModel.NeedLeftBarButton = false;

            // StatePresentation is static, so page mode applies to every instance of these types
            // until Finish resets it.
            LanguageSettingsViewModel.StatePresentation = StateViewModelPresent.PAGE_PRESENTATION;
            CurrencySettingsViewModel.StatePresentation = StateViewModelPresent.PAGE_PRESENTATION;
            CurrencyFormatViewModel.StatePresentation = StateViewModelPresent.PAGE_PRESENTATION;
            FullDateFormatViewModel.StatePresentation = StateViewModelPresent.PAGE_PRESENTATION;
            ShortDateFormatViewModel.StatePresentation = StateViewModelPresent.PAGE_PRESENTATION;

            _items.Add(_welcomeViewModel);
            _items.Add(languageSettingViewModel);
            _items.Add(currencyViewModel);
            _items.Add(currencyFormatViewModel);
            _items.Add(fullDataFormatViewModel);
            _items.Add(shortDateFormatViewModel);
            _items.Add(_finishViewModel);
            CurrentPage = _items.First();

            // Only the welcome and finish pages raise events that the wizard handles; the settings
            // pages have no handlers here.
            _welcomeViewModel.ContinueToNext += OnContinueToNext;
            _welcomeViewModel.SkipWizard += OnSkipWizard;

            _finishViewModel.FinishWizard += OnFinishWizard;
        }

        /// <summary>
        /// Wraps navigation to the given page in an MvxAsyncCommand with no can-execute check and
        /// runs it at once, without awaiting the navigation.
        /// </summary>
        public void ShowViewModelCommadExecute(IMvxViewModel viewModel)
        {
            new MvxAsyncCommand(async cancellationToken => {
                await NavigationService.Navigate(viewModel);
            },null).Execute();
        }

        public List<IMvxViewModel> GetPagesViewModels()
        {
            return _items;
        }

        public IMvxViewModel GetDefaultViewModel()
        {
            CurrentPage = _items.First();
            return CurrentPage;
        }

        /// <summary>
        /// Returns null on the last page, because index 6 plus 1 equals the count of 7, and leaves
        /// CurrentPage unchanged there. A view model not in the list gives IndexOf -1, so the first
        /// page is returned.
        /// </summary>
        public IMvxViewModel GetNextViewModel(IMvxViewModel currentViewModel)
        {
            var index = _items.IndexOf(currentViewModel);
            if(index + 1 == _items.Count())
            {
                return null;
            }

            index++;
            var next = _items[index];
            CurrentPage = next;
            return next;
        }

        /// <summary>
        /// Returns null on the first page. currentViewModel must be in the list, since otherwise
        /// the index becomes -2 and the lookup throws.
        /// </summary>
        public IMvxViewModel GetPreviousViewModel(IMvxViewModel currentViewModel)
        {
            var index = _items.IndexOf(currentViewModel);
            if(index == 0)
            {
                return null;
            }
            index--;
            var previous = _items[index];
            CurrentPage = previous;
            return previous;
        }
        
        public IMvxViewModel GetNextPage()
        {
           return GetNextViewModel(CurrentPage);
        }

        public bool IsLastViewModel(IMvxViewModel targetVM)
        {
            return _items.Last() == targetVM;
        }
        
        public bool IsFirstModel(IMvxViewModel targetVM)
        {
            return _items.First() == targetVM;
        }

        /// <summary>
        /// A lookup that checks its bounds: any index outside 0 to Count - 1, such as 7, returns
        /// null instead of throwing.
        /// </summary>
        public IMvxViewModel GetPageViewModel(int index)
        {
            if(index < 0 || index >= _items.Count)
            {
                return null;
            }
            return _items[index];
        }

        public IMvxViewModel GetPreviousPage()
        {
            return GetPreviousViewModel(CurrentPage);
        }

        /// <summary>
        /// Setting the static presentation modes back to sidebar lets the settings screens open
        /// from the menu as usual. The menu and flight search then open, and only after that is the
        /// wizard marked finished.
        /// </summary>
        public void Finish()
        {
            LanguageSettingsViewModel.StatePresentation = StateViewModelPresent.SIDEBAR_PRESENTATION;
            CurrencySettingsViewModel.StatePresentation = StateViewModelPresent.SIDEBAR_PRESENTATION;
            CurrencyFormatViewModel.StatePresentation = StateViewModelPresent.SIDEBAR_PRESENTATION;
            FullDateFormatViewModel.StatePresentation = StateViewModelPresent.SIDEBAR_PRESENTATION;
            ShortDateFormatViewModel.StatePresentation = StateViewModelPresent.SIDEBAR_PRESENTATION;

            ShowViewModel<MenuViewModel>();
            ShowViewModel<FlightQueryViewModel>();
            Helpers.Settings.IsFinishedWizard = true;
        }

        /// <summary>
        /// Pages that are BaseViewModel instances report their NeedLeftBarButton value, which the
        /// settings pages set to false; any other page shows the button. targetVM must be in the
        /// list, or the -1 from IndexOf is used as an index.
        /// </summary>
        public bool IsVisibleBackButton(IMvxViewModel targetVM)
        {
            var result = true;
            var index = _items.IndexOf(targetVM);
            var vm = _items[index] as BaseViewModel;
            if(vm != null)
            {
                result = vm.NeedLeftBarButton;
            }
            return result;
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
           
        }

        public override void OnDisapperingView()
        {
            base.OnDisapperingView();
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
        }

        private void OnContinueToNext()
        {
            ContinueToNextPage?.Invoke();
        }

        /// <summary>
        /// Detaches the three event handlers before finishing, while skipping calls Finish without
        /// detaching them.
        /// </summary>
        private void OnFinishWizard()
        {
            this._welcomeViewModel.ContinueToNext -= OnContinueToNext;
            this._welcomeViewModel.SkipWizard -= OnSkipWizard;
            this._finishViewModel.FinishWizard -= OnFinishWizard;
            Finish();
        }

        private void OnSkipWizard()
        {
            Finish();
        }

        /// <summary>
        /// On the last page GetNextPage returns null, so the wizard finishes instead of navigating.
        /// </summary>
        public void ShowNextPage()
        {
            var nextPage = GetNextPage();
            if (nextPage != null)
            {
                ShowViewModelCommadExecute(nextPage);
            }
            else
            {
                Finish();
            }
        }
    }
}
