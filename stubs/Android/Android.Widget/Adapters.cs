// Stand-in for Android's android.widget adapters and Filter (Mono.Android): filtering runs on a worker
// thread and publishes on the UI thread, as Android does.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Database;
using Android.OS;
using Android.Runtime;
using Android.StandIn;
using Android.Views;
using Java.Lang;

namespace Android.Widget
{
    public interface IAdapter : IJavaObject
    {
        int Count { get; }
        bool HasStableIds { get; }
        bool IsEmpty { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        int GetItemViewType(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        void RegisterDataSetObserver(DataSetObserver observer);
        void UnregisterDataSetObserver(DataSetObserver observer);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    public interface IFilterable : IJavaObject
    {
        Filter Filter { get; }
    }

    public interface IExpandableListAdapter : IJavaObject
    {
        int GroupCount { get; }
        bool HasStableIds { get; }
        bool IsEmpty { get; }
        Java.Lang.Object GetChild(int groupPosition, int childPosition);
        long GetChildId(int groupPosition, int childPosition);
        int GetChildrenCount(int groupPosition);
        View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        long GetCombinedChildId(long groupId, long childId);
        long GetCombinedGroupId(long groupId);
        Java.Lang.Object GetGroup(int groupPosition);
        long GetGroupId(int groupPosition);
        View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        bool IsChildSelectable(int groupPosition, int childPosition);
        void OnGroupCollapsed(int groupPosition);
        void OnGroupExpanded(int groupPosition);
        void RegisterDataSetObserver(DataSetObserver observer);
        void UnregisterDataSetObserver(DataSetObserver observer);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        readonly List<DataSetObserver> observers = new List<DataSetObserver>();

        protected BaseAdapter() { }
        protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual bool HasStableIds => false;
        public virtual bool IsEmpty => Count == 0;
        public virtual int GetItemViewType(int position) => 0;
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);

        public virtual void RegisterDataSetObserver(DataSetObserver observer) => observers.Add(observer);
        public virtual void UnregisterDataSetObserver(DataSetObserver observer) => observers.Remove(observer);

        public virtual void NotifyDataSetChanged()
        {
            foreach (var o in observers.ToArray())
                o.OnChanged();
        }

        public virtual void NotifyDataSetInvalidated()
        {
            foreach (var o in observers.ToArray())
                o.OnInvalidated();
        }
    }

    public abstract class Filter : Java.Lang.Object
    {
        Task last = Task.CompletedTask;

        protected Filter() { }
        protected Filter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected abstract FilterResults PerformFiltering(ICharSequence constraint);
        protected abstract void PublishResults(ICharSequence constraint, FilterResults results);

        public virtual ICharSequence ConvertResultToStringFormatted(Java.Lang.Object resultValue) =>
            resultValue as ICharSequence ?? new Java.Lang.String(resultValue?.ToString() ?? "");

        public void InvokeFilter(string constraint) => InvokeFilter(new Java.Lang.String(constraint), null);
        public void InvokeFilter(ICharSequence constraint) => InvokeFilter(constraint, null);

        /// <summary>Filters on a worker thread, then publishes and tells the listener on the UI thread.</summary>
        public void InvokeFilter(ICharSequence constraint, IFilterListener listener)
        {
            var looper = Looper.MainLooper;
            Device.Work(1);
            // Each request is chained onto the last, so every constraint gets filtered and
            // published in order. Android's Filter.filter drops requests still waiting when a new
            // one arrives, so only the latest pending constraint runs.
            lock (this)
                last = last.ContinueWith(_ =>
                {
                    FilterResults results = null;
                    // If filtering throws, results stay null, so the listener is told -1. Android
                    // publishes an empty FilterResults in that case, so its listener gets 0.
                    try { results = PerformFiltering(constraint); }
                    catch (System.Exception ex) { Android.Util.Log.Warn("Filter", "An exception occured during performFiltering()!\n" + ex); }
                    looper.Post(() =>
                    {
                        try
                        {
                            PublishResults(constraint, results);
                            listener?.OnFilterComplete(results?.Count ?? -1);
                        }
                        finally { Device.Work(-1); }
                    });
                }, TaskScheduler.Default);
        }

        public interface IFilterListener : IJavaObject
        {
            void OnFilterComplete(int count);
        }

        public class FilterResults : Java.Lang.Object
        {
            public int Count { get; set; }
            public Java.Lang.Object Values { get; set; }
        }
    }
}
