// Stand-in for MvvmCross (Android platform): the bound activity. It loads its view model from the request
// its Intent carries (or a default request for its view-model type), binds its layout to it, and drives
// the view model's lifecycle from its own.
using System;
using Android.OS;
using AndroidX.AppCompat.App;
using MvvmCross.Binding.BindingContext;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace MvvmCross.Platforms.Android.Views
{
    public abstract class MvxActivity : AppCompatActivity, IMvxView, IMvxBindingContextOwner, IMvxLayoutInflaterHolder
    {
        protected MvxActivity()
        {
            BindingContext = new MvxAndroidBindingContext(this, this);
        }

        /// <summary>The activity most recently created or resumed: where the presenter shows views.</summary>
        internal static MvxActivity Current { get; private set; }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        public IMvxViewModel ViewModel
        {
            get => DataContext as IMvxViewModel;
            set
            {
                DataContext = value;
                OnViewModelSet();
            }
        }

        protected virtual Type ViewModelType => null;

        protected virtual void OnViewModelSet()
        {
        }

        public override void SetContentView(int layoutResID)
        {
            SetContentView(this.BindingInflate(layoutResID, null));
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Current = this;
            if (ViewModel == null)
            {
                // The saved bundle never reaches the view-model loader here, unlike MvvmCross,
                // which hands the saved state to the view model it loads.
                var request = MvxAndroidViewModelRequestTranslator.GetRequestFromIntent(Intent)
                              ?? (ViewModelType == null ? null : MvxViewModelRequest.GetDefaultRequest(ViewModelType));
                if (request != null)
                {
                    MvxAndroidSetupSingleton.EnsureSetupInitialized();
                    ViewModel = Mvx.IoCProvider.Resolve<IMvxViewModelLoader>().LoadViewModel(request);
                }
            }
            ViewModel?.ViewCreated();
        }

        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
            if (MvxIoCProvider.Instance?.TryResolve<IMvxAndroidViewPresenter>(out var presenter) == true)
                (presenter as MvxAndroidViewPresenter)?.OnActivityCreated(this);
        }

        protected override void OnStart()
        {
            base.OnStart();
            ViewModel?.ViewAppearing();
        }

        protected override void OnResume()
        {
            base.OnResume();
            Current = this;
            ViewModel?.ViewAppeared();
        }

        protected override void OnPause()
        {
            ViewModel?.ViewDisappearing();
            base.OnPause();
        }

        protected override void OnStop()
        {
            ViewModel?.ViewDisappeared();
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            ViewModel?.ViewDestroy(IsFinishing);
            BindingContext.ClearAllBindings();
            if (Current == this)
                Current = null;
            base.OnDestroy();
        }
    }

    public abstract class MvxActivity<TViewModel> : MvxActivity where TViewModel : class, IMvxViewModel
    {
        public new TViewModel ViewModel
        {
            get => (TViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        protected override Type ViewModelType => typeof(TViewModel);
    }
}
