// Stand-in for MvvmCross (Android platform): the application class that makes the app's setup. The
// setup is not run here: the splash screen (or the first view or receiver that needs it) runs it.
using System;
using Android.App;
using Android.Runtime;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Views
{
    public abstract class MvxAndroidApplication<TMvxAndroidSetup, TApplication> : Application
        where TMvxAndroidSetup : MvxAndroidSetup<TApplication>, new()
        where TApplication : class, IMvxApplication, new()
    {
        protected MvxAndroidApplication()
        {
        }

        protected MvxAndroidApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            var setup = new TMvxAndroidSetup();
            setup.PlatformInitialize(this);
            MvxAndroidSetupSingleton.RegisterSetup(setup);
        }
    }
}
