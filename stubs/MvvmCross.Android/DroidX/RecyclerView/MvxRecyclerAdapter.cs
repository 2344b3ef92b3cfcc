// Stand-in for MvvmCross (DroidX): the recycler adapter over a bound ItemsSource. Each row is its item
// template inflated with a binding context of its own, whose data context is the row's item; a tap on a
// row runs ItemClick with the item.
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Input;
using Android.Views;
using MvvmCross.Binding.Extensions;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views;

namespace MvvmCross.DroidX.RecyclerView
{
    public class MvxRecyclerAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
    {
        private IEnumerable _itemsSource;

        public MvxRecyclerAdapter(IMvxAndroidBindingContext bindingContext)
        {
            BindingContext = bindingContext;
        }

        protected IMvxAndroidBindingContext BindingContext { get; }

        public int ItemTemplateId { get; set; }

        public ICommand ItemClick { get; set; }

        public ICommand ItemLongClick { get; set; }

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

        /// <summary>
        /// Any change to the collection redraws every row in this stub, unlike MvvmCross, which
        /// tells the recycler only which range was inserted, removed, moved or replaced.
        /// </summary>
        private void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            => MvxMainThread.Run(NotifyDataSetChanged);

        public override int ItemCount => _itemsSource.Count();

        public virtual object GetItem(int viewPosition) => _itemsSource.ElementAt(viewPosition);

        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemBindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
            var view = itemBindingContext.BindingInflate(ItemTemplateId, parent, false);
            return new MvxRecyclerViewHolder(view, itemBindingContext);
        }

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            if (holder is MvxRecyclerViewHolder viewHolder)
            {
                viewHolder.DataContext = GetItem(position);
                viewHolder.Click = ItemClick;
                viewHolder.LongClick = ItemLongClick;
            }
        }
    }
}
