/*
 * Base MvvmCross fragment that inflates a bound layout, optionally installs its toolbar as the
 * host activity's action bar with a drawer toggle and a custom right-hand view, and then calls the
 * InitControls and BindControls hooks. Subclasses choose the layout through FragmentId and opt
 * into the toolbar by overriding GetToolBar. ShowHamburgerMenu must be set before the base
 * OnCreateView runs, because that is where the toggle is built. The generic subclass exposes a
 * typed view model and notifies it whenever the fragment stops.
 */
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Views.AppCompat;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCrossLib.Droid.UI;
using MvvmCrossLib.Droid.UI.Alert;
using MvvmCrossLib.Droid.Views.Activities;
using System;

namespace MvvmCrossLib.Droid.Views.Fragments
{
    public abstract class BaseFragment : MvxFragment
    {
        protected AndroidX.AppCompat.Widget.Toolbar Toolbar { get; private set; }
        protected MvxActionBarDrawerToggle DrawerToggle { get; private set; }
        protected bool ShowHamburgerMenu { get; set; }

        protected abstract int FragmentId { get; }

        protected BaseFragment() : base()
        {
            // The instance survives activity recreation, so Toolbar and DrawerToggle keep their
            // values until OnCreateView assigns them again.
            this.RetainInstance = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The dialog helpers are pointed at the current activity on every view creation, which
            // keeps them current after the activity is recreated.
            ActionSheetDialog.Init(Activity);
            CustomAlertDialog.SetCurrentActivity(Activity);
            // The base view is discarded. The returned view comes from BindingInflate, which
            // inflates the FragmentId layout against this fragment's binding context without a
            // parent.
            var ignoredResult = base.OnCreateView(inflater, container, savedInstanceState);
            var view = this.BindingInflate(FragmentId, null);

            Toolbar = GetToolBar(view);
            // The toolbar is installed only on an IMainActivity host.
            if (Toolbar != null && Activity is IMainActivity mainActivity)
            {
                mainActivity.SetSupportMainActionBar(Toolbar);
                SetRightViewToActionBar(mainActivity.SupportMainActionBar);
                if (ShowHamburgerMenu)
                {
                    mainActivity.SupportMainActionBar?.SetDisplayHomeAsUpEnabled(true);
                    mainActivity.SupportMainActionBar?.SetHomeButtonEnabled(true);
                    // The toggle ties the activity's drawer to this toolbar, and its opened event
                    // hides the soft keyboard.
                    DrawerToggle = new MvxActionBarDrawerToggle(Activity,
                                                                        mainActivity.DrawerLayout,
                                                                        Toolbar,
                                                                        Resource.String.drawer_open,
                                                                        Resource.String.drawer_close);
                    DrawerToggle.DrawerOpened += (sender, e) =>
                    {
                        mainActivity?.HideSoftKeyboard();
                    };
                    mainActivity.DrawerLayout.AddDrawerListener(DrawerToggle);
                }
            }

            // Both hooks run after the toolbar setup, InitControls first, so bindings can rely on
            // controls already found.
            InitControls(view);
            BindControls();

            return view;
        }

        protected virtual void InitControls(View view)
        {
        }

        protected virtual void BindControls()
        {
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            // DrawerToggle is non-null only when the hamburger menu was set up, so this syncing is
            // skipped for other fragments.
            if (Toolbar != null)
                DrawerToggle?.OnConfigurationChanged(newConfig);

        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            // SyncState makes the toggle's indicator match the drawer's current open or closed
            // state.
            if (Toolbar != null)
                DrawerToggle?.SyncState();
        }

        public virtual AndroidX.AppCompat.Widget.Toolbar GetToolBar(View view)
        {
            return null;
        }

        public virtual bool IsCloseFrame()
        {
            return true;
        }

        protected virtual void SetRightViewToActionBar(AndroidX.AppCompat.App.ActionBar actionBar)
        {
            View view = GetRightViewActionBar(actionBar.ThemedContext);
            if (view != null)
            {
                // Assigning DisplayOptions replaces every display flag with the custom-view flag
                // alone, so flags set before this call, such as title display, are turned off.
                actionBar.DisplayOptions = AndroidX.AppCompat.App.ActionBar.DisplayShowCustom;
                AndroidX.AppCompat.App.ActionBar.LayoutParams layoutParameter = new AndroidX.AppCompat.App.ActionBar.LayoutParams(
            AndroidX.AppCompat.App.ActionBar.LayoutParams.WrapContent,
            AndroidX.AppCompat.App.ActionBar.LayoutParams.WrapContent);
                // The custom view wraps its content and sits at the right, centred vertically,
                // with a right margin of 40 pixels.
                layoutParameter.Gravity = (int)(GravityFlags.Right | GravityFlags.CenterVertical);
                layoutParameter.RightMargin = 40;
                actionBar.SetCustomView(view, layoutParameter);
            }
        }

        protected virtual View GetRightViewActionBar(Android.Content.Context themedContext)
        {
            return null;
        }
    }

    public abstract class BaseFragment<TViewModel> : BaseFragment where TViewModel : ViewModel.BaseViewModel
    {
        /// <summary>
        /// Hides the base ViewModel behind a cast to TViewModel; the getter throws if the bound
        /// view model is of another type.
        /// </summary>
        public new TViewModel ViewModel
        {
            get { return (TViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        public override void OnStart()
        {
            base.OnStart();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Every stop, including moving to the background, reports the view as disappearing;
            // OnStart does nothing to undo it.
            ViewModel.OnDisapperingView();
        }
    }
}
