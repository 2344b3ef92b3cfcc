// Stand-in for MvvmCross (Android platform): a broadcast receiver that makes sure the setup has run
// before the app's code handles the broadcast.
using Android.Content;
using MvvmCross.Platforms.Android.Core;

namespace MvvmCross.Platforms.Android.Views
{
    public abstract class MvxBroadcastReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            MvxAndroidSetupSingleton.EnsureSetupInitialized();
        }
    }
}
