/*
 * Hosts the navigation drawer and main layout for a BaseViewModel, and exposes the action bar,
 * drawer and keyboard helpers that fragments reach through IMainActivity. OnCreate inflates the
 * layout, looks up the drawer and progress bar, records itself in ManagerActivity and applies the
 * binding set. Both Back and the toolbar's Home button close an open drawer before normal back
 * navigation.
 */
using Android.Views;
using Android.Views.InputMethods;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.View;
using AndroidX.DrawerLayout.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Platforms.Android.Binding.Views;
using Android.OS;
using Android.Widget;
using AndroidX.SwipeRefreshLayout.Widget;

namespace MvvmCrossLib.Droid.Views.Activities
{
    public static class ManagerActivity
    {
        /// <summary>
        /// Holds the most recently created MainActivity. It is set in OnCreate and never cleared
        /// here.
        /// </summary>
        public static Android.App.Activity CurrentActivity { get; set; }
    }

    public class MainActivity<TViewModel> : BaseActivity<TViewModel>, IMainActivity
      where TViewModel : ViewModel.BaseViewModel
    {
        private const int RequestLocationId = 0;

        public DrawerLayout DrawerLayout { get; set; }
        public ProgressBar ProgressBarControl { get; set; }

        /// <summary>
        /// Subclasses can swap the layout, but it must still contain drawer_layout and
        /// progress_bar, or the matching properties stay null.
        /// </summary>
        public virtual int LayoutResId => Resource.Layout.activity_main;

        public ActionBar SupportMainActionBar => SupportActionBar;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(LayoutResId);

            DrawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            ProgressBarControl = FindViewById<ProgressBar>(Resource.Id.progress_bar);

            // A null bundle means a fresh start rather than a restore, so the menu is shown once
            // and not again when the activity is recreated from saved state.
            if (bundle == null)
            {
                ViewModel.ShowMenu();
            }

            ManagerActivity.CurrentActivity = this as Android.App.Activity;

            Bind();
        }

        public void SetSupportMainActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            SetSupportActionBar(toolbar);
        }


        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (OnOptionsItemSelected(item.ItemId)) return true;
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Home is routed through OnBackPressed so an open drawer closes first. Subclasses override
        /// this to handle their own menu ids and return true when they have handled one.
        /// </summary>
        protected virtual bool OnOptionsItemSelected(int menuId)
        {
            if (menuId == (int)Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }
            return false;
        }

        private void ShowBackButton()
        {
            DrawerLayout.SetDrawerLockMode(DrawerLayout.LockModeLockedClosed);
        }

        private void ShowHamburguerMenu()
        {
            DrawerLayout.SetDrawerLockMode(DrawerLayout.LockModeLockedClosed);
        }

        public override void OnBackPressed()
        {
            // The null check matters because DrawerLayout is null when the layout has no
            // drawer_layout.
            if (DrawerLayout != null && DrawerLayout.IsDrawerOpen(GravityCompat.Start))
            {
                DrawerLayout.CloseDrawers();
            }
            else
            {
                base.OnBackPressed();
            }
        }

        public void HideSoftKeyboard()
        {
            // Without a focused view there is no window token to hide the keyboard from.
            if (CurrentFocus == null)
                return;

            InputMethodManager inputMethodManager = GetSystemService(Android.Content.Context.InputMethodService) as InputMethodManager;

            inputMethodManager.HideSoftInputFromWindow(CurrentFocus.WindowToken, HideSoftInputFlags.None);
            CurrentFocus.ClearFocus();
        }

        private void Bind()
        {
            // The set holds no bindings, so Apply binds nothing until some are added.
            var set = this.CreateBindingSet<MainActivity<TViewModel>, TViewModel>();
            set.Apply();
        }
    }
}
