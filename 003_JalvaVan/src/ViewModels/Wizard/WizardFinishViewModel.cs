/*
 * Final wizard page: supplies its localized text and a finish command that hands control back
 * through the FinishWizard callback.
 */
using System;
using System.Windows.Input;

using MvvmCross.Commands;
using MvvmCross.Navigation;

using Microsoft.Extensions.Logging;

using JalvaVan.Resources.Language;

namespace JalvaVan.ViewModels.Wizard
{
    public class WizardFinishViewModel : BaseViewModel<object>
    {
        /// <summary>
        /// Assigned by the page's host. While it is null, the command does nothing.
        /// </summary>
        public Action FinishWizard;
        private ICommand _finishCommand;
        public string PagedViewId => nameof(WizardFinishViewModel);

        public string TextFinish => AppResource.FinishWizardText;

        public string TextFinishButton => AppResource.FinishWizardTextButton;

        public WizardFinishViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
        }

        /// <summary>
        /// Created on first access and cached, so every binding gets the same command instance.
        /// </summary>
        public ICommand FinishedWizardCommand => _finishCommand ?? (_finishCommand = new MvxCommand(FinishedWizardExecute));
        private void FinishedWizardExecute() => FinishWizard?.Invoke();
    }
}
