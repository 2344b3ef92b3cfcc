// Stand-in for AndroidX's androidx.appcompat.app (Xamarin.AndroidX.AppCompat): AppCompatActivity with
// its support action bar (shown through the toolbar it was given), and ActionBarDrawerToggle.
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public AppCompatActivity() { }
        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            SupportActionBar = toolbar == null ? null : new ActionBar(toolbar);
            if (toolbar != null && Title != null && toolbar.Title == null)
                toolbar.Title = Title;
        }

    }

    public class ActionBar : Java.Lang.Object
    {
        public const int DisplayShowCustom = 16;

        readonly AndroidX.AppCompat.Widget.Toolbar toolbar;

        internal ActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) => this.toolbar = toolbar;

        public string Title { get => toolbar.Title; set => toolbar.Title = value; }

        public int DisplayOptions { get; set; }
        public Context ThemedContext => toolbar.Context;
        public View CustomView { get; private set; }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => toolbar.ShowNavigation(showHomeAsUp);
        public void SetHomeButtonEnabled(bool enabled) { }

        public void SetCustomView(View view) => SetCustomView(view, new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent));

        /// <summary>
        /// The custom view is added whatever DisplayOptions holds. On Android it shows only while
        /// DisplayShowCustom is set.
        /// </summary>
        public void SetCustomView(View view, LayoutParams layoutParams)
        {
            if (CustomView != null)
                toolbar.RemoveView(CustomView);
            CustomView = view;
            if (view != null)
                toolbar.AddView(view, layoutParams);
        }

        public void Show() => toolbar.Visibility = ViewStates.Visible;
        public void Hide() => toolbar.Visibility = ViewStates.Gone;

        public class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, int gravity) : base(width, height) => Gravity = gravity;
            public int Gravity { get; set; }
        }
    }

    /// <summary>Opens and closes the drawer from the toolbar's navigation button.</summary>
    public class ActionBarDrawerToggle : Java.Lang.Object, DrawerLayout.Widget.DrawerLayout.IDrawerListener
    {
        readonly DrawerLayout.Widget.DrawerLayout drawerLayout;

        public ActionBarDrawerToggle(Activity activity, DrawerLayout.Widget.DrawerLayout drawerLayout, int openDrawerContentDescRes, int closeDrawerContentDescRes)
            : this(activity, drawerLayout, null, openDrawerContentDescRes, closeDrawerContentDescRes) { }

        public ActionBarDrawerToggle(Activity activity, DrawerLayout.Widget.DrawerLayout drawerLayout, AndroidX.AppCompat.Widget.Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            this.drawerLayout = drawerLayout;
            if (toolbar != null)
            {
                toolbar.ShowNavigation(true);
                toolbar.NavigationClick += (s, e) => Toggle();
            }
        }

        void Toggle()
        {
            if (drawerLayout.IsDrawerVisible(GravityStart))
                drawerLayout.CloseDrawer(GravityStart);
            else
                drawerLayout.OpenDrawer(GravityStart);
        }

        const int GravityStart = 0x800003;

        /// <summary>
        /// Both are empty here. On Android they refresh the drawer indicator to match the drawer's
        /// state and the new configuration.
        /// </summary>
        public void SyncState() { }
        public void OnConfigurationChanged(Configuration newConfig) { }

        public bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item?.ItemId != Android.Resource.Id.Home)
                return false;
            Toggle();
            return true;
        }

        public virtual void OnDrawerOpened(View drawerView) { }
        public virtual void OnDrawerClosed(View drawerView) { }
        public virtual void OnDrawerSlide(View drawerView, float slideOffset) { }
        public virtual void OnDrawerStateChanged(int newState) { }
    }
}
