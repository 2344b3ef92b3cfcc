// Stand-in for MvvmCross (Android platform): the launcher screen that shows its layout, runs the setup in
// the background and then runs the app start, whose first navigation shows the first view.
using System.Threading.Tasks;
using Android.OS;
using MvvmCross.Platforms.Android.Core;

namespace MvvmCross.Platforms.Android.Views
{
    public abstract class MvxSplashScreenActivity : MvxActivity
    {
        private readonly int _resourceId;

        protected MvxSplashScreenActivity(int resourceId = 0)
        {
            _resourceId = resourceId;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            if (_resourceId != 0)
                SetContentView(_resourceId);
            var setup = MvxAndroidSetupSingleton.Instance;
            setup.InitializeInBackground().ContinueWith(t => RunOnUiThread(() => OnInitializationComplete(setup, t)));
        }

        private void OnInitializationComplete(MvxAndroidSetupSingleton setup, Task initialization)
        {
            initialization.GetAwaiter().GetResult();
            setup.Setup.StartApp().ContinueWith(t => RunOnUiThread(() => t.GetAwaiter().GetResult()), TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
