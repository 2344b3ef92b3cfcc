// Stand-in for androidx.drawerlayout.widget.DrawerLayout (Xamarin.AndroidX.DrawerLayout): children with
// a layout_gravity are drawers, open or closed (IsDrawerOpen).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.DrawerLayout.Widget
{
    public class DrawerLayout : ViewGroup
    {
        public const int LockModeLockedClosed = 1;

        readonly HashSet<View> open = new HashSet<View>();
        readonly List<IDrawerListener> listeners = new List<IDrawerListener>();
        int lockMode;

        public DrawerLayout(Context context) : this(context, null) { }
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected DrawerLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new LayoutParams(Context, attrs);

        /// <summary>The drawer child for a gravity (Start/Left or End/Right), or null.</summary>
        View Drawer(int gravity)
        {
            bool start = (gravity & 0x7) == 0x3;
            for (int i = 0; i < ChildCount; i++)
                if (GetChildAt(i).LayoutParameters is LayoutParams lp && lp.Gravity != 0 && ((lp.Gravity & 0x7) == 0x3) == start)
                    return GetChildAt(i);
            return null;
        }

        public bool IsDrawerOpen(int drawerGravity) => Drawer(drawerGravity) is View d && open.Contains(d);
        public bool IsDrawerOpen(View drawer) => open.Contains(drawer);
        public bool IsDrawerVisible(int drawerGravity) => IsDrawerOpen(drawerGravity);
        public bool IsDrawerVisible(View drawer) => IsDrawerOpen(drawer);

        public void OpenDrawer(int gravity) => OpenDrawer(Drawer(gravity));

        public void OpenDrawer(View drawer)
        {
            // A drawer locked closed will not open here, even from code. Android's DrawerLayout
            // still obeys OpenDrawer and CloseDrawer calls while locked.
            if (drawer == null || lockMode == LockModeLockedClosed || !open.Add(drawer))
                return;
            // Listeners hear OnDrawerOpened at once. With no animation, this class never calls
            // OnDrawerSlide or OnDrawerStateChanged, while Android calls them as the drawer moves.
            foreach (var l in listeners.ToArray())
                l.OnDrawerOpened(drawer);
        }

        public void CloseDrawer(int gravity) => CloseDrawer(Drawer(gravity));

        public void CloseDrawer(View drawer)
        {
            if (drawer == null || !open.Remove(drawer))
                return;
            foreach (var l in listeners.ToArray())
                l.OnDrawerClosed(drawer);
        }

        public void CloseDrawers()
        {
            foreach (var d in open.ToList())
                CloseDrawer(d);
        }

        public void SetDrawerLockMode(int lockMode)
        {
            this.lockMode = lockMode;
            if (lockMode == LockModeLockedClosed)
                CloseDrawers();
        }

        public void AddDrawerListener(IDrawerListener listener) => listeners.Add(listener);

        public interface IDrawerListener : IJavaObject
        {
            void OnDrawerClosed(View drawerView);
            void OnDrawerOpened(View drawerView);
            void OnDrawerSlide(View drawerView, float slideOffset);
            void OnDrawerStateChanged(int newState);
        }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }

            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) => Gravity = Attr(attrs, "layout_gravity") switch
            {
                "start" or "left" => 0x800003,
                "end" or "right" => 0x800005,
                _ => 0,
            };

            public int Gravity { get; set; }
        }
    }
}
