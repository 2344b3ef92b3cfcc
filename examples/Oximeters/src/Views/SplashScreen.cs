using Android.App;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;

namespace Oximeters.Views
{
    /// <summary>The launcher: runs the setup, whose app start opens the sign-in.</summary>
    [MvxActivityPresentation]
    [Activity(MainLauncher = true, NoHistory = true)]
    public class SplashScreen : MvxSplashScreenActivity
    {
    }
}
