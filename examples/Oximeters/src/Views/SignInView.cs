/*
 * Sign-in activity built on the library's layout; once the view model is set, it applies the
 * theme.
 */
using Android.App;
using Android.Widget;
using MvvmCrossLib.Droid.Theme;
using MvvmCrossLib.Droid.Views.Activities;
using Oximeters.ViewModels;
using Resource = MvvmCrossLib.Droid.Resource;

namespace Oximeters.Views
{
    /// <summary>The library's sign-in screen (its signInLayout), styled by the theme.</summary>
    [Activity(Label = "Sign in")]
    public class SignInView : SignInViewLayout<SignInViewModel>
    {
        /// <summary>
        /// Looks the button up in the view tree on every read.
        /// </summary>
        public Button SignInButton => FindViewById<Button>(Resource.Id.SignInButton);

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            ThemeManagerPlatform.SetThemeControls(this);
        }
    }
}
