// Stand-in for MvvmCross (Android platform): the list adapter over a bound ItemsSource. Each row is its
// item template inflated with a binding context of its own whose data context is the row's item (a
// plain text row when there is no template).
using System.Collections;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.Extensions;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    public class MvxAdapter : BaseAdapter
    {
        private readonly ConditionalWeakTable<View, IMvxAndroidBindingContext> _rowContexts = new ConditionalWeakTable<View, IMvxAndroidBindingContext>();
        private IEnumerable _itemsSource;

        public MvxAdapter(Context context, IMvxAndroidBindingContext bindingContext)
        {
            Context = context;
            BindingContext = bindingContext;
        }

        protected Context Context { get; }

        protected IMvxAndroidBindingContext BindingContext { get; }

        public int ItemTemplateId { get; set; }

        public int DropDownItemTemplateId { get; set; }

        public IEnumerable ItemsSource
        {
            get => _itemsSource;
            set
            {
                if (ReferenceEquals(_itemsSource, value))
                    return;
                if (_itemsSource is INotifyCollectionChanged oldSource)
                    oldSource.CollectionChanged -= OnItemsSourceCollectionChanged;
                _itemsSource = value;
                if (_itemsSource is INotifyCollectionChanged newSource)
                    newSource.CollectionChanged += OnItemsSourceCollectionChanged;
                NotifyDataSetChanged();
            }
        }

        private void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            => MvxMainThread.Run(NotifyDataSetChanged);

        public override int Count => _itemsSource.Count();

        public virtual object GetRawItem(int position) => _itemsSource.ElementAt(position);

        public virtual int GetPosition(object item)
        {
            var position = 0;
            foreach (var candidate in _itemsSource ?? new object[0])
            {
                if (Equals(candidate, item))
                    return position;
                position++;
            }
            return -1;
        }

        public override Java.Lang.Object GetItem(int position) => new MvxJavaContainer(GetRawItem(position));

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
            => GetBindableView(convertView, parent, position, ItemTemplateId);

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
            => GetBindableView(convertView, parent, position, DropDownItemTemplateId != 0 ? DropDownItemTemplateId : ItemTemplateId);

        protected virtual View GetBindableView(View convertView, ViewGroup parent, int position, int templateId)
        {
            var item = GetRawItem(position);
            // Without a template this stub makes a bare TextView, while MvvmCross inflates
            // Android's simple list item layout and sets its text from the item's ToString.
            if (templateId == 0)
            {
                var text = convertView as TextView ?? new TextView(Context);
                text.Text = item?.ToString();
                return text;
            }
            if (convertView == null || !_rowContexts.TryGetValue(convertView, out var rowContext))
            {
                rowContext = new MvxAndroidBindingContext(Context, BindingContext?.LayoutInflaterHolder);
                convertView = rowContext.BindingInflate(templateId, parent, false);
                _rowContexts.Add(convertView, rowContext);
            }
            rowContext.DataContext = item;
            return convertView;
        }
    }

    /// <summary>A list item handed to Android as a Java object.</summary>
    public class MvxJavaContainer : Java.Lang.Object
    {
        public MvxJavaContainer(object obj)
        {
            Object = obj;
        }

        public object Object { get; }

        public override string ToString() => Object?.ToString();
    }
}
