/*
 * Signs a user in through a socket link in three steps. OnSignIn fetches the link's host, port and
 * token over HTTP and opens a LinkService; its CONNECT answer sends the sign-in request, and the
 * signIn answer records who signed in and opens the oximeters screen with the link. Any answer
 * carrying an error is shown as an alert instead.
 */
using System;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCrossLib.Model.Socket;
using MvvmCrossLib.Net.HttpClient;
using MvvmCrossLib.Types;
using MvvmCrossLib.ViewModel;
using Newtonsoft.Json.Linq;
using Oximeters.Services;

namespace Oximeters.ViewModels
{
    /// <summary>
    /// Signs in over the socket link: an empty user name is refused here; for a good one link.example gives the
    /// link's address and token, the link comes up ("connect"), the sign-in goes over it and its answer opens
    /// the oximeters.
    /// </summary>
    public class SignInViewModel : BaseSignInViewModel
    {
        private const string LinkAddressUrl = "https://link.example/socket";

        private LinkService _link;

        public SignInViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
        }

        protected override async void OnSignIn()
        {
            // Blank or whitespace names are refused before any network call.
            if (string.IsNullOrWhiteSpace(UserName))
            {
                ShowAlert("Sign in", "Enter your user name");
                return;
            }
            try
            {
                var client = Mvx.IoCProvider.Resolve<IHttpHelper>().CreateClient();
                var address = JObject.Parse(await client.GetStringAsync(LinkAddressUrl));
                // A repeated sign-in disposes the previous link first.
                _link?.Dispose();
                _link = new LinkService((string)address["host"], (int)address["port"], (string)address["token"]);
                _link.Answered += OnAnswered;
            }
            catch (Exception e)
            {
                ShowAlert("Sign in", "The link is not reachable: " + e.Message);
            }
        }

        private void OnAnswered(SocketProtocol<JObject> answer)
        {
            // An error is checked before the action; an error-free CONNECT sends the sign-in, with
            // signOutDays 0 when SignOutEvery is off.
            if (answer.Error != null)
                InvokeOnMainThread(() => ShowAlert("Sign in", answer.Error));
            else if (answer.Action == BaseActionTypeSocket.CONNECT)
                _link.SendRequest("signIn", new { userName = UserName, password = Password, remember = RememberCredentials, signInAutomatically = SignInAutomatically, signOutDays = SignOutEvery ? GetPeriod() : 0 });
            else if (answer.Action == "signIn")
            {
                // Unsubscribed first, so later reconnects no longer resend the sign-in;
                // OximetersViewModel counts them instead.
                _link.Answered -= OnAnswered;
                var period = GetPeriodText((int)answer.Data["signOutDays"]);
                // If the period text is empty only the user name is stored; otherwise ", signed
                // out every " and that text follow it.
                _link.SignedInAs = (string)answer.Data["userName"] + (period.Length > 0 ? ", signed out every " + period : "");
                InvokeOnMainThread(() => ShowViewModel<OximetersViewModel, object>(_link));
            }
        }
    }
}
