// Stand-in for androidx.appcompat.widget.Toolbar (Xamarin.AndroidX.AppCompat): its navigation button
// and title are real child views, so the device reads and taps them.
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.AppCompat.Widget
{
    public class Toolbar : ViewGroup
    {
        readonly ImageButton navigation;
        readonly TextView title;

        public Toolbar(Context context) : this(context, null) { }

        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            AddView(navigation = new ImageButton(context) { Visibility = ViewStates.Gone });
            AddView(title = new TextView(context) { Visibility = ViewStates.Gone });
            navigation.Click += (s, e) => NavigationClick?.Invoke(this, new NavigationClickEventArgs(navigation));
            if (Attr(attrs, "title", AppNs) is string t)
                Title = Android.StandIn.ResourceTable.ResolveText(t);
        }

        protected Toolbar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Title
        {
            get => title.Visibility == ViewStates.Visible ? title.Text : null;
            set
            {
                title.Text = value ?? "";
                title.Visibility = value == null ? ViewStates.Gone : ViewStates.Visible;
            }
        }

        public event EventHandler<NavigationClickEventArgs> NavigationClick;

        public void SetNavigationIcon(int resId)
        {
            navigation.SetImageResource(resId);
            ShowNavigation(resId != 0);
        }

        public void SetNavigationIcon(Drawable icon)
        {
            navigation.SetImageDrawable(icon);
            ShowNavigation(icon != null);
        }

        internal void ShowNavigation(bool show) => navigation.Visibility = show ? ViewStates.Visible : ViewStates.Gone;

        public class NavigationClickEventArgs : EventArgs
        {
            public NavigationClickEventArgs(View view) => View = view;
            public View View { get; }
        }
    }
}
