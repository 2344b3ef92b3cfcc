/*
 * Base MvvmCross activity that runs full screen and, when destroyed, tells a BaseViewModel that
 * its view is going away before the base teardown runs.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;
using MvvmCrossLib.ViewModel;

namespace MvvmCrossLib.Droid.Views.Activities
{
    public abstract class BaseActivity<TViewModel> : MvxActivity<TViewModel>
        where TViewModel : class, IMvxViewModel
    {
        public delegate bool IsClosedFrameDelegate();

        public IsClosedFrameDelegate IsClosedFrame;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Window.AddFlags(WindowManagerFlags.Fullscreen);
        }

        protected override void OnDestroy()
        {
            // View models of any other type are not notified.
            if (ViewModel is BaseViewModel viewModel)
                viewModel.OnDisapperingView();
            base.OnDestroy();
        }
    }
}
