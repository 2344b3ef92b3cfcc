/*
 * Launcher activity that shows the splash layout while MvvmCross runs its setup, then gives way to
 * the first view.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using JalvaVan.Droid.Views;
using JalvaVan.Droid.Views.Fragments;

namespace JalvaVan.Droid.Views.Activities
{
    /// <summary>
    /// NoHistory keeps the splash out of the back stack, so Back from the first screen never
    /// returns to it. It is locked to portrait, and orientation or size changes do not restart it.
    /// </summary>
    [MvxActivityPresentation]
    [Activity( MainLauncher = true, Theme = "@style/AppTheme.Splash", Icon = "@mipmap/ic_launcher", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class SplashScreenActivity : MvxSplashScreenActivity
    {
        public SplashScreenActivity(): base(Resource.Layout.activity_splash_screen)
        {

        }
    }
}
