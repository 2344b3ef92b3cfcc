// Stand-in for MvvmCross (Android platform): the drawer toggle of the action bar, which reports the
// drawer's moves as .NET events.
using System;
using Android.App;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace MvvmCross.Platforms.Android.Views.AppCompat
{
    public class ActionBarDrawerEventArgs : EventArgs
    {
        public ActionBarDrawerEventArgs(View drawerView)
        {
            DrawerView = drawerView;
        }

        public View DrawerView { get; }
    }

    public class MvxActionBarDrawerToggle : ActionBarDrawerToggle
    {
        public MvxActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
            : base(activity, drawerLayout, toolbar, openDrawerContentDescRes, closeDrawerContentDescRes)
        {
        }

        /// <summary>
        /// This stub reports only the drawer's opening, while MvvmCross's toggle also raises
        /// DrawerClosed, DrawerSlide and DrawerStateChanged.
        /// </summary>
        public event EventHandler<ActionBarDrawerEventArgs> DrawerOpened;

        public override void OnDrawerOpened(View drawerView)
        {
            base.OnDrawerOpened(drawerView);
            DrawerOpened?.Invoke(this, new ActionBarDrawerEventArgs(drawerView));
        }
    }
}
