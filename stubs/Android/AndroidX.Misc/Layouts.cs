// Stand-in for AndroidX/Material view groups the app names (SwipeRefreshLayout, CoordinatorLayout,
// AppBarLayout, FloatingActionButton, NavigationView with its app:menu and header).
using System;
using Android.Content;
using Android.Runtime;
using Android.StandIn;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.SwipeRefreshLayout.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context) : this(context, null) { }
        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected SwipeRefreshLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool Refreshing { get; set; }
        /// <summary>
        /// No code here raises Refresh; in the library, a user's pull-down gesture raises it.
        /// </summary>
        public event EventHandler Refresh;

    }
}

namespace AndroidX.CoordinatorLayout.Widget
{
    public class CoordinatorLayout : ViewGroup
    {
        public CoordinatorLayout(Context context) : this(context, null) { }
        public CoordinatorLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Google.Android.Material.AppBar
{
    public class AppBarLayout : LinearLayout
    {
        public AppBarLayout(Context context) : this(context, null) { }
        public AppBarLayout(Context context, IAttributeSet attrs) : base(context, attrs) => Orientation = Orientation.Vertical;

        /// <summary>
        /// No code here raises OffsetChanged, which the library raises as the bar's vertical offset
        /// changes.
        /// </summary>
        public event EventHandler<OffsetChangedEventArgs> OffsetChanged;

        public class OffsetChangedEventArgs : EventArgs
        {
            public OffsetChangedEventArgs(AppBarLayout appBarLayout, int verticalOffset) => (AppBarLayout, VerticalOffset) = (appBarLayout, verticalOffset);
            public AppBarLayout AppBarLayout { get; }
            public int VerticalOffset { get; }
        }
    }
}

namespace Google.Android.Material.FloatingActionButton
{
    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context) : this(context, null) { }
        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Google.Android.Material.Navigation
{
    /// <summary>Its menu is read from app:menu; Menu.PerformIdentifierAction(id, 0) is a tap on an item.</summary>
    public class NavigationView : FrameLayout
    {
        readonly Menu menu = new Menu();
        readonly LinearLayout headers;
        IOnNavigationItemSelectedListener listener;

        public NavigationView(Context context) : this(context, null) { }

        public NavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            AddView(headers = new LinearLayout(context) { Orientation = Orientation.Vertical });
            menu.Selected = item => listener?.OnNavigationItemSelected(item) == true;
            if (Attr(attrs, "menu", AppNs) is string m && ResourceTable.GetXml("menu", m.Substring(m.IndexOf('/') + 1)) is System.Xml.Linq.XElement xml)
                menu.Load(xml);
            if (Attr(attrs, "headerLayout", AppNs) is string header)
                InflateHeaderView(ResourceTable.Resolve(header));
        }

        public IMenu Menu => menu;
        public View GetHeaderView(int index) => headers.GetChildAt(index);
        public View InflateHeaderView(int res) => LayoutInflater.From(Context).Inflate(res, headers, false) is View v ? AddHeader(v) : null;

        View AddHeader(View view)
        {
            headers.AddView(view);
            return view;
        }

        public void SetNavigationItemSelectedListener(IOnNavigationItemSelectedListener listener) => this.listener = listener;

        public interface IOnNavigationItemSelectedListener : IJavaObject
        {
            bool OnNavigationItemSelected(IMenuItem menuItem);
        }
    }
}
