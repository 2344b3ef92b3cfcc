/*
 * Opens a result URL either in the device's external browser or in the in-app web view, depending
 * on a saved setting. Before opening, it can show a confirmation dialog with a checkbox that turns
 * that dialog off for later calls. Each browser has its own show-dialog setting. The dialog's
 * accept button opens the URL, and the link in its message opens the settings screen.
 */
using System;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCrossLib.Model.UI;
using MvvmCrossLib.UI;
using JalvaVan.Controls;
using JalvaVan.Helpers;
using JalvaVan.Resources.Language;
using JalvaVan.ViewModels.Settings;

namespace JalvaVan.ViewModels
{
    public class BaseOpenBrowserViewModel<T> : BaseViewModel<T> where T : class
    {
        public string TextChekDialog => AppResource.CheckDialogText;
        public string TextOpenResultInBrowser => AppResource.OpenResultInBrowser;
        public string TextOpenResultInApp => AppResource.OpenResultInApp;

        /// <summary>
        /// Holds the text of the last dialog message prepared by OpenResultInBrowser.
        /// </summary>
        protected string messageAlert = "";

        public BaseOpenBrowserViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
        }

        protected void OpenResultInBrowser(string urlResult)
        {
            // The stored preference picks external or in-app, and each path uses its own message
            // text.
            if (Helpers.Settings.OpenedExternalBrowser)
            {
                messageAlert = ReplaceNewLine(TextOpenResultInBrowser);
                ShowExternalBrowser(urlResult, messageAlert);
            }
            else
            {
                messageAlert = ReplaceNewLine(TextOpenResultInApp);
                ShowInternalBrowser(urlResult, messageAlert);
            }
        }

        /// <summary>
        /// The verbatim pattern matches a literal backslash-n pair written twice, so text that
        /// stores escaped line breaks gets real newlines.
        /// </summary>
        protected string ReplaceNewLine(string text)
        {
            return text.Replace(@"\n\n", "\n\n");
        }

        /// <summary>
        /// If the confirmation setting is on, the dialog opens the browser on accept. Otherwise the
        /// URL opens at once. The checkbox value is stored inverted, so checking it turns the
        /// dialog off for later calls.
        /// </summary>
        protected void ShowExternalBrowser(string urlResult, string message)
        {
            if (Helpers.Settings.IsShowDialogExternalBrowser)
            {
                ShowAlertDialog(urlResult,
                                message,
                                ShowExternalBrowser,
                                (x) => Helpers.Settings.IsShowDialogExternalBrowser = !x);
            }
            else
            {
                ShowExternalBrowser(urlResult);
            }
        }

        /// <summary>
        /// Same flow as the external case, but it uses the in-app setting and opens WebViewModel.
        /// </summary>
        private void ShowInternalBrowser(string urlResult, string message)
        {
            if (Helpers.Settings.IsShowDialogInternalBrowser)
            {
                ShowAlertDialog(urlResult,
                                message,
                                ShowInternalBrowser,
                                (x) => Helpers.Settings.IsShowDialogInternalBrowser = !x);
            }
            else
            {
                ShowInternalBrowser(urlResult);
            }
        }

        private delegate void ShowBrowserDelegate(string url);

        /// <summary>
        /// Builds an alert with OK and Cancel buttons and a checkbox, and shows it through the
        /// IActionSheetCustomDialog service. Only accept runs the browser action with the URL. The
        /// link in the message opens SettingsViewModel with the "fromDialog" parameter.
        /// </summary>
        private void ShowAlertDialog(string url,
                                     string message,
                                     ShowBrowserDelegate action,
                                     AlertOptionItem.ClickCheckAction checkAction)
        {
            var alertItem = new AlertOptionItem()
            {
                Title = "",
                MessageWithLink = message,
                AcceptButtonTitle = AppResource.OK,
                CancelButtonTitle = AppResource.Cancel,
                IsShowCheck = true,
                MessageForCheck = TextChekDialog
            };
            alertItem.OnCheckClick += checkAction;

            var dialog = Mvx.IoCProvider.Resolve<IActionSheetCustomDialog>();
            dialog.Item = alertItem;

            alertItem.OnAcceptClick += (sender) =>
            {
                action?.Invoke(url);
            };
            alertItem.OnLinkClick += (string link) =>
            {
                ShowViewModel<SettingsViewModel, string>("fromDialog");
            };
            dialog.Show();
        }

        /// <summary>
        /// The one-argument overloads do the actual opening, with no dialog.
        /// </summary>
        private void ShowExternalBrowser(string urlResult)
        {
            Mvx.IoCProvider.Resolve<IBrowser>()
               .OpenUrl(urlResult);
        }

        private void ShowInternalBrowser(string urlResult)
        {
            ShowViewModel<WebViewModel, string>(urlResult);
        }
    }
}
