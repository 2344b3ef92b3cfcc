// Stand-in for androidx.recyclerview.widget (Xamarin.AndroidX.RecyclerView): one real child view per
// position, rebuilt on the UI thread's next pass after SetAdapter and every notify.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public class RecyclerView : ViewGroup
    {
        public const long NoId = -1;

        Adapter adapter;
        LayoutManager layout;
        readonly List<ViewHolder> holders = new List<ViewHolder>();
        bool pending, stale;

        public RecyclerView(Context context) : this(context, null) { }
        public RecyclerView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public RecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected RecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool HasFixedSize { get; set; }

        public virtual Adapter GetAdapter() => adapter;

        public virtual void SetAdapter(Adapter adapter)
        {
            if (this.adapter == adapter)
                return;
            this.adapter?.Detach(this);
            this.adapter = adapter;
            adapter?.Attach(this);
            RequestRebuild();
        }

        /// <summary>
        /// The layout manager is only stored and never consulted, so rows are built whether or not
        /// one is set. The library lays out nothing without one. The orientation, reverse and span
        /// arguments of the layout managers change nothing here.
        /// </summary>
        public virtual void SetLayoutManager(LayoutManager layout) => this.layout = layout;

        /// <summary>The holder whose item view is <paramref name="child"/> (a direct child), or null.</summary>
        public ViewHolder GetChildViewHolder(View child) => holders.Find(h => h.ItemView == child);

        internal void RequestRebuild()
        {
            if (pending)
                return;
            pending = true;
            Looper.MainLooper.Post(() =>
            {
                pending = false;
                if (IsAttachedToWindow)
                    Rebuild();
                else
                    stale = true;
            });
        }

        /// <summary>As on Android, a recycler out of the window lays out its rows once it is back in one.</summary>
        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            if (stale)
            {
                stale = false;
                Rebuild();
            }
        }

        void Rebuild()
        {
            foreach (var old in holders)
            {
                RemoveView(old.ItemView);
                old.Position = -1;
            }
            holders.Clear();
            if (adapter == null)
                return;
            int count = adapter.ItemCount;
            for (int i = 0; i < count; i++)
            {
                int type = adapter.GetItemViewType(i);
                // Each rebuild asks the adapter for a fresh holder for every position. The library
                // reuses recycled holders of the same view type and binds only the rows on screen.
                var holder = adapter.OnCreateViewHolder(this, type);
                holder.ItemViewType = type;
                holder.Position = i;
                holder.ItemId = adapter.GetItemId(i);
                adapter.OnBindViewHolder(holder, i);
                holders.Add(holder);
                AddView(holder.ItemView);
            }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            readonly List<RecyclerView> recyclers = new List<RecyclerView>();

            protected Adapter() { }
            protected Adapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual void OnBindViewHolder(ViewHolder holder, int position, IList<Java.Lang.Object> payloads) => OnBindViewHolder(holder, position);
            public virtual int GetItemViewType(int position) => 0;
            public virtual long GetItemId(int position) => NoId;
            /// <summary>
            /// A plain property here; the library throws IllegalStateException if this changes
            /// while a recycler observes the adapter.
            /// </summary>
            public bool HasStableIds { get; set; }

            internal void Attach(RecyclerView recycler)
            {
                recyclers.Add(recycler);
            }

            internal void Detach(RecyclerView recycler)
            {
                recyclers.Remove(recycler);
            }

            /// <summary>Every notify makes the recycler rebuild its rows.</summary>
            public void NotifyDataSetChanged() => recyclers.ForEach(r => r.RequestRebuild());
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) => ItemView = itemView ?? throw new ArgumentNullException(nameof(itemView), "itemView may not be null");
            protected ViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public View ItemView { get; set; }
            internal int Position = -1;
            public int AdapterPosition => Position;
            public int ItemViewType { get; internal set; }
            public long ItemId { get; internal set; } = NoId;
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayoutManager(Context context) : this(context, Vertical, false) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { }
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount) : base(context) { }
    }
}
