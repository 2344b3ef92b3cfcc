// Stand-in for Android's android.widget adapter views (Mono.Android): AdapterView, ListView, Spinner,
// ExpandableListView, AutoCompleteTextView; rows are real child views made by the adapter.
using System;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Widget
{
    public abstract class AdapterView : ViewGroup
    {
        int selected = -1;
        bool pending;

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal abstract IAdapter RawAdapter { get; }

        public int Count => RawAdapter?.Count ?? 0;
        public int SelectedItemPosition => selected;
        public Java.Lang.Object SelectedItem => selected >= 0 && selected < Count ? RawAdapter.GetItem(selected) : null;

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        /// <summary>What tapping a row does: raises ItemClick.</summary>
        public virtual bool PerformItemClick(View view, int position, long id)
        {
            bool handled = ItemClick != null;
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            return handled;
        }

        /// <summary>
        /// This stub raises ItemSelected at once, inside this call, with the first child as the
        /// view. Android instead delivers onItemSelected later, from the layout pass, with the view
        /// at the new position.
        /// </summary>
        public virtual void SetSelection(int position)
        {
            if (position == selected || position >= Count)
                return;
            selected = position;
            if (position >= 0)
                ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, GetChildAt(0), position, RawAdapter.GetItemId(position)));
            Refresh();
        }

        /// <summary>Rebuilds the rows on the UI thread's next pass.</summary>
        internal void Refresh()
        {
            if (pending)
                return;
            pending = true;
            Looper.MainLooper.Post(() =>
            {
                pending = false;
                Settle();
                RemoveAllViews();
                if (RawAdapter != null)
                    Populate();
            });
        }

        /// <summary>
        /// Every row is built in one pass, with a null convertView. Android's list views only make
        /// views for the rows on screen and reuse old ones through convertView.
        /// </summary>
        internal virtual void Populate()
        {
            for (int i = 0; i < RawAdapter.Count; i++)
                AddView(RawAdapter.GetView(i, null, this));
        }

        internal sealed class Observer : DataSetObserver
        {
            readonly AdapterView view;
            public Observer(AdapterView view) => this.view = view;
            public override void OnChanged() => view.Changed();
            public override void OnInvalidated() => view.Changed();
        }

        /// <summary>As on Android, a change of the data moves the selection at the next layout pass, not at once.</summary>
        internal virtual void Changed() => Refresh();

        internal virtual void Settle()
        {
            if (selected >= Count)
                SetSelection(Count - 1);
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) => (Parent, View, Position, Id) = (parent, view, position, id);
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        T adapter;
        Observer observer;

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal override IAdapter RawAdapter => adapter;

        public virtual T Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null && observer != null)
                    adapter.UnregisterDataSetObserver(observer);
                adapter = value;
                adapter?.RegisterDataSetObserver(observer ??= new Observer(this));
                Changed();
            }
        }
    }

    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : this(context, null) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public abstract class AbsSpinner : AdapterView<ISpinnerAdapter>
    {
        protected AbsSpinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AbsSpinner(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    /// <summary>Its one child is the selected row; SetSelection picks another (raising ItemSelected).</summary>
    public class Spinner : AbsSpinner
    {
        public Spinner(Context context) : this(context, null) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected Spinner(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal override void Settle()
        {
            if (SelectedItemPosition < 0 && Count > 0)
                SetSelection(0);
            base.Settle();
        }

        internal override void Populate()
        {
            if (SelectedItemPosition >= 0 && SelectedItemPosition < Count)
                AddView(RawAdapter.GetView(SelectedItemPosition, null, this));
        }
    }

    /// <summary>Rows are groups, each followed by its children when expanded; a tap on a group toggles it.</summary>
    public class ExpandableListView : ListView
    {
        IExpandableListAdapter adapter;
        Observer observer;
        readonly System.Collections.Generic.HashSet<int> expanded = new System.Collections.Generic.HashSet<int>();
        readonly System.Collections.Generic.List<(int Group, int Child)> rows = new System.Collections.Generic.List<(int, int)>();

        public ExpandableListView(Context context) : this(context, null) { }
        public ExpandableListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public void SetAdapter(IExpandableListAdapter adapter)
        {
            if (this.adapter != null && observer != null)
                this.adapter.UnregisterDataSetObserver(observer);
            this.adapter = adapter;
            adapter?.RegisterDataSetObserver(observer ??= new Observer(this));
            Adapter = adapter == null ? null : new Connector(this);
        }

        /// <summary>As on Android, the list's own adapter is the flat list of rows: each group, then its children
        /// while it is open (the rows themselves are made by <see cref="Populate"/>).</summary>
        sealed class Connector : BaseAdapter
        {
            readonly ExpandableListView list;
            public Connector(ExpandableListView list) => this.list = list;
            public override int Count
            {
                get
                {
                    int rows = 0;
                    for (int g = 0; g < list.adapter.GroupCount; g++)
                        rows += 1 + (list.expanded.Contains(g) ? list.adapter.GetChildrenCount(g) : 0);
                    return rows;
                }
            }
            public override Java.Lang.Object GetItem(int position) => null;
            public override long GetItemId(int position) => position;
            /// <summary>
            /// GetItem and GetView give null in this stub. Android's connector returns the group or
            /// child item and its view. Here the rows are built by ExpandableListView.Populate
            /// instead, so this adapter only supplies Count and ids.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent) => null;
        }

        public bool IsGroupExpanded(int groupPosition) => expanded.Contains(groupPosition);

        public bool ExpandGroup(int groupPosition)
        {
            if (!expanded.Add(groupPosition))
                return false;
            adapter?.OnGroupExpanded(groupPosition);
            Refresh();
            return true;
        }

        public bool CollapseGroup(int groupPosition)
        {
            if (!expanded.Remove(groupPosition))
                return false;
            adapter?.OnGroupCollapsed(groupPosition);
            Refresh();
            return true;
        }

        internal override void Populate()
        {
            rows.Clear();
            for (int g = 0; g < adapter.GroupCount; g++)
            {
                bool open = expanded.Contains(g);
                rows.Add((g, -1));
                AddView(adapter.GetGroupView(g, open, null, this));
                if (!open)
                    continue;
                int n = adapter.GetChildrenCount(g);
                for (int c = 0; c < n; c++)
                {
                    rows.Add((g, c));
                    AddView(adapter.GetChildView(g, c, c == n - 1, null, this));
                }
            }
        }

        internal override void Changed() => Refresh();

        /// <summary>
        /// On Android, a tap on a child row goes to the child-click listener and does not raise
        /// ItemClick. This stub passes child rows, and any position not in rows, to the base
        /// method, which raises ItemClick with the flat position.
        /// </summary>
        public override bool PerformItemClick(View view, int position, long id)
        {
            if (adapter != null && position >= 0 && position < rows.Count && rows[position].Child < 0)
            {
                int g = rows[position].Group;
                return IsGroupExpanded(g) ? CollapseGroup(g) : ExpandGroup(g);
            }
            return base.PerformItemClick(view, position, id);
        }
    }

    /// <summary>Text set while focused filters the adapter; matches show in <see cref="DropDownList"/>.</summary>
    public class AutoCompleteTextView : EditText, Filter.IFilterListener
    {
        IListAdapter adapter;
        bool blockCompletion;
        int listSelection = -1;

        public AutoCompleteTextView(Context context) : this(context, null) { }
        public AutoCompleteTextView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public AutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }
        public AutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) => Threshold = int.TryParse(Attr(attrs, "completionThreshold"), out var t) ? t : 2;
        public AutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes, Android.Content.Res.Resources.Theme popupTheme) : this(context, attrs, defStyleAttr, defStyleRes) { }
        protected AutoCompleteTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual IListAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter?.UnregisterDataSetObserver(observer);
                adapter = value;
                adapter?.RegisterDataSetObserver(observer ??= new PopupObserver(this));
                if (DropDownList != null)
                    DropDownList.Adapter = value;
            }
        }

        PopupObserver observer;

        /// <summary>As on Android, the drop-down follows the adapter: it opens when the matches change and
        /// there are some (while the box has focus and enough text), and closes when there are none.</summary>
        sealed class PopupObserver : Android.Database.DataSetObserver
        {
            readonly AutoCompleteTextView view;
            public PopupObserver(AutoCompleteTextView view) => this.view = view;
            public override void OnChanged() => Android.OS.Looper.MainLooper.Post(() => view.UpdateDropDownForFilter(view.adapter?.Count ?? 0));
        }

        public int Threshold { get; set; }

        /// <summary>The drop-down's list of matches while it shows, else null (the popup is not in the view tree).</summary>
        public ListView DropDownList { get; private set; }

        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;

        public bool EnoughToFilter() => Length() >= Threshold;

        internal override void OnTextSet()
        {
            if (blockCompletion)
                return;
            if (EnoughToFilter() && adapter is IFilterable)
                PerformFiltering(TextFormatted, 0);
            else
                DismissDropDown();
        }

        protected virtual void PerformFiltering(ICharSequence text, int keyCode) => (adapter as IFilterable)?.Filter.InvokeFilter(text, this);

        public virtual void OnFilterComplete(int count) => UpdateDropDownForFilter(count);

        void UpdateDropDownForFilter(int count)
        {
            if (count > 0 && IsFocused && EnoughToFilter())
                ShowDropDown();
            else
                DismissDropDown();
        }

        public void ShowDropDown()
        {
            if (DropDownList == null)
            {
                DropDownList = new ListView(Context);
                DropDownList.ItemClick += (s, e) => Complete(e.Position);
                DropDownList.DispatchAttached();
            }
            DropDownList.Adapter = adapter;
        }

        public void DismissDropDown()
        {
            DropDownList?.DispatchDetached();
            DropDownList = null;
        }

        public void SetListSelection(int position) => listSelection = position;

        public void PerformCompletion()
        {
            if (DropDownList != null && listSelection >= 0)
                Complete(listSelection);
        }

        void Complete(int position)
        {
            var item = adapter?.GetItem(position);
            if (item != null && (adapter as IFilterable)?.Filter is Filter filter)
                ReplaceText(filter.ConvertResultToStringFormatted(item));
            ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(DropDownList, DropDownList?.GetChildAt(position), position, adapter?.GetItemId(position) ?? position));
            DismissDropDown();
        }

        protected virtual void ReplaceText(ICharSequence text)
        {
            blockCompletion = true;
            try { TextFormatted = text; }
            finally { blockCompletion = false; }
        }
    }
}
