// Stand-in for androidx.viewpager (Xamarin.AndroidX.ViewPager) and FragmentStatePagerAdapter: the pager
// holds its current page as a real child.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.ViewPager.Widget
{
    public class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        int current;
        Java.Lang.Object page;

        public ViewPager(Context context) : this(context, null) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<PageScrolledEventArgs> PageScrolled;

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                Clear();
                adapter?.Pagers.Remove(this);
                adapter = value;
                adapter?.Pagers.Add(this);
                current = 0;
                if (IsAttachedToWindow)
                    Populate();
            }
        }

        /// <summary>As on Android, pages are made once the pager is laid out in a window.</summary>
        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            if (page == null)
                Populate();
        }

        public int CurrentItem { get => current; set => SetCurrentItem(value, true); }

        /// <summary>Shows page <paramref name="item"/> (kept within the adapter's pages), as a swipe to it would.</summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.Count == 0)
                return;
            item = Math.Max(0, Math.Min(adapter.Count - 1, item));
            if (item == current && page != null)
                return;
            Clear();
            current = item;
            Populate();
            // PageScrolled fires once and carries only the new position. The library raises it
            // repeatedly while a page moves, with the offset fraction and pixels too.
            PageScrolled?.Invoke(this, new PageScrolledEventArgs(current));
        }

        void Clear()
        {
            if (page == null)
                return;
            adapter.StartUpdate(this);
            adapter.DestroyItem(this, current, page);
            adapter.FinishUpdate(this);
            page = null;
            RemoveAllViews();
        }

        void Populate()
        {
            if (adapter == null || adapter.Count == 0)
                return;
            current = Math.Min(current, adapter.Count - 1);
            adapter.StartUpdate(this);
            // Only the current position is instantiated. The library's pager also keeps
            // neighbouring pages instantiated, one on each side by default.
            page = adapter.InstantiateItem(this, current);
            adapter.SetPrimaryItem(this, current, page);
            adapter.FinishUpdate(this);
        }

        internal void DataSetChanged()
        {
            if (page != null && adapter.GetItemPosition(page) == PagerAdapter.PositionUnchanged && current < adapter.Count)
                return;
            Clear();
            Populate();
        }

        public class PageScrolledEventArgs : EventArgs
        {
            public PageScrolledEventArgs(int position) => Position = position;
            public int Position { get; }
        }
    }

    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;

        internal readonly System.Collections.Generic.List<ViewPager> Pagers = new System.Collections.Generic.List<ViewPager>();

        protected PagerAdapter() { }
        protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int Count { get; }
        public abstract bool IsViewFromObject(View view, Java.Lang.Object @object);
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => throw new NotSupportedException("Required method instantiateItem was not overridden");
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) => throw new NotSupportedException("Required method destroyItem was not overridden");
        public virtual int GetItemPosition(Java.Lang.Object @object) => PositionUnchanged;
        public virtual void StartUpdate(ViewGroup container) { }
        public virtual void FinishUpdate(ViewGroup container) { }
        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object) { }

        public void NotifyDataSetChanged() => Pagers.ForEach(p => p.DataSetChanged());
    }
}

namespace AndroidX.Fragment.App
{
    /// <summary>Each page is a fragment (GetItem) added into the pager, removed when the page goes.</summary>
    public abstract class FragmentStatePagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter
    {
        public const int BehaviorResumeOnlyCurrentFragment = 1;

        readonly FragmentManager manager;
        FragmentTransaction transaction;

        /// <summary>
        /// The behavior argument is ignored and SetPrimaryItem is not overridden, so no cap is put
        /// on page fragments' lifecycle. With BehaviorResumeOnlyCurrentFragment, the library keeps
        /// off-screen pages from being resumed.
        /// </summary>
        protected FragmentStatePagerAdapter(FragmentManager fm, int behavior) => manager = fm;

        public abstract Fragment GetItem(int position);

        public override bool IsViewFromObject(View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var fragment = GetItem(position);
            (transaction ??= manager.BeginTransaction()).Add(container.Id, fragment);
            return fragment;
        }

        /// <summary>
        /// The fragment's saved state is dropped here. The library's FragmentStatePagerAdapter
        /// saves it on removal and restores it when the page is made again.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) => (transaction ??= manager.BeginTransaction()).Remove((Fragment)@object);

        public override void FinishUpdate(ViewGroup container)
        {
            var t = transaction;
            transaction = null;
            t?.CommitNow();
        }
    }
}

namespace DK.Ostebaronen.Droid.ViewPagerIndicator
{
    /// <summary>Stand-in for ViewPagerIndicator's CirclePageIndicator: follows a pager's current page.</summary>
    public class CirclePageIndicator : View
    {
        public CirclePageIndicator(Context context) : this(context, null) { }
        public CirclePageIndicator(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public AndroidX.ViewPager.Widget.ViewPager ViewPager { get; private set; }
        public void SetViewPager(AndroidX.ViewPager.Widget.ViewPager view) => ViewPager = view;
    }
}
