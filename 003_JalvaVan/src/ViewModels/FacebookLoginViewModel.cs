/*
 * After a Facebook login, this view model saves the access token, refreshes the menu and opens the
 * contacts list. It also passes the account to the request service and uses the Facebook user id
 * as the number for the Sinch service. ClearSettings blanks the stored Facebook values.
 */
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCrossLib.EventFirer;
using JalvaVan.Helpers;
using JalvaVan.Resources.Language;
using JalvaVan.Services.Facebook;
using JalvaVan.Services.RequrestService;
using JalvaVan.Services.Sinch;
using JalvaVan.ViewModels.Call;
using Res = JalvaVan.Resources.Language.AppResource;
namespace JalvaVan.ViewModels
{
    public class FacebookLoginViewModel : BaseViewModel
    {
        /// <summary>
        /// Facebook permission names exposed to the view.
        /// </summary>
        public string[] Permissions { get; } = new[] { "public_profile", "user_friends" };

        private IFacebookService facebookService;
        /// <summary>
        /// The service is resolved from the IoC container on first use and then kept.
        /// </summary>
        private IFacebookService FacebookService => facebookService ?? (facebookService = Mvx.IoCProvider.Resolve<IFacebookService>());


        public FacebookLoginViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
        }


        /// <summary>
        /// Does nothing unless the service reports a logged-in user. Otherwise it runs its steps in
        /// order: save the token, raise "refreshMenu", navigate, register with the request service,
        /// and set the Sinch number.
        /// </summary>
        public void OnLogin()
        {
            if (FacebookService.isLogin())
            {
                FacebookService.SaveAccessToken();
                SafePartnerEventFirer.Instance.RaiseEvent("refreshMenu");
                ShowViewModel<ContactsListViewModel>();

                RequrestServerService.Instance.SetFacebookAccount(FacebookService);

                Mvx.IoCProvider.Resolve<ISinchService>().SetNumberPhone(FacebookService.GetUserFacebookId());
            }
        }

        public string MessageTextLogIntoFacebook => AppResource.PleaseLogInToFacebook;

        /// <summary>
        /// Blanks the token, app id, user id, expiration date and refresh date in settings.
        /// </summary>
        public void ClearSettings()
        {
            Helpers.Settings.FacebookToken = "";
            Helpers.Settings.FacebookAppId = "";
            Helpers.Settings.FacebookUserId = "";
            Helpers.Settings.FacebookExpirationDate = "";
            Helpers.Settings.FacebookRefreshDate = "";
        }
    }
}
