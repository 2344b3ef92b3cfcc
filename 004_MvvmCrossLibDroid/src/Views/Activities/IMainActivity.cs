/*
 * Contract a main activity implements to expose its drawer layout, its toolbar-backed support
 * action bar, its progress bar and a way to hide the soft keyboard.
 */
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;

namespace MvvmCrossLib.Droid.Views.Activities
{
    public interface IMainActivity
    {
        DrawerLayout DrawerLayout { get; set; }

        void HideSoftKeyboard();
        ActionBar SupportMainActionBar { get; }
        void SetSupportMainActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar);
        ProgressBar ProgressBarControl { get; set; }
    }
}
