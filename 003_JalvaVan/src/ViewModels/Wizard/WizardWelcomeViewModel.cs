/*
 * First wizard page: exposes localized welcome text and two commands that hand control back to the
 * wizard's host. One continues through ContinueToNext; the other skips the wizard through
 * SkipWizard.
 */
using System;
using System.Windows.Input;
using MvvmCross.Commands;
using MvvmCross.Navigation;

using Microsoft.Extensions.Logging;

using JalvaVan.Resources.Language;

namespace JalvaVan.ViewModels.Wizard
{
    public class WizardWelcomeViewModel : BaseViewModel
    {
        /// <summary>
        /// Both callbacks are assigned by the host. Each command invokes its callback only when it
        /// is set, so a button whose callback is unassigned does nothing.
        /// </summary>
        public Action ContinueToNext;
        public Action SkipWizard;
        private ICommand _continueCommand;
        private ICommand _skipWizardCommand;
        public string PagedViewId => nameof(WizardWelcomeViewModel);

        public WizardWelcomeViewModel(ILoggerFactory logger, IMvxNavigationService navigationService)
            : base(logger, navigationService)
        {
        }

        public string TextWelcome => AppResource.WizardViewWelcomeText;

        public string TextNameApp => AppResource.WizardViewNameAppText;

        public string TextDescription => AppResource.WizardViewDescriptionText;

        public string TextSkip => AppResource.WizardViewSkipText;

        public string TextContinueToNextPageButton => AppResource.WelcomeWizardNextPageText;

        /// <summary>
        /// Commands are created on first access and then cached, so bindings always receive the
        /// same instance.
        /// </summary>
        public ICommand ContinueWizardCommand => _continueCommand ?? (_continueCommand = new MvxCommand(ContinueWizardExecute));
        private void ContinueWizardExecute() => ContinueToNext?.Invoke();

        public ICommand SkipWizardCommand => _skipWizardCommand ?? (_skipWizardCommand = new MvxCommand(SkipWizardExecute));
        private void SkipWizardExecute() => SkipWizard?.Invoke();
    }
}
