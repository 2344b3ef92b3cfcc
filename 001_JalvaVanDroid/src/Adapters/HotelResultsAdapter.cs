/*
 * Feeds hotel results from ResultHotelsViewModel.HotelsResults into a RecyclerView.
 * OnCreateViewHolder inflates a placeholder layout, and OnBindViewHolder swaps that view for a
 * hotel cell on the first bind and then updates it. A tap on a cell opens the detail view for that
 * row through the view model. ViewModel must be set before the first bind.
 */
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using JalvaVan.Droid.Views.Fragments.Hotels.ResultView.TableViewCell;
using JalvaVan.Models.Hotels;
using JalvaVan.ViewModels.Hotels;

namespace JalvaVan.Droid.Adapters
{
    public class HotelResultsAdapter : MvxRecyclerAdapter
    {
        private readonly Context _context;
        public ResultHotelsViewModel ViewModel { get; set; }

        public HotelResultsAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            _context = context;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var adapterBindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
            var viewId = Resource.Layout.HotelsResultTableCell;
            var view = LayoutInflater.From(parent.Context).Inflate(viewId, parent, false);
            return new MvxRecyclerViewHolder(view, adapterBindingContext);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // A holder that still shows the inflated layout fails this cast. That null is what
            // triggers building a cell.
            var cell = holder.ItemView as HotelsResultTableViewCell;
            var result = ViewModel.HotelsResults[position];
            if (cell == null)
            {
                cell = new HotelsResultTableViewCell(_context, ViewModel, result, position);
                holder.ItemView = cell;
            }
            else
            {
                cell.Update(result);
            }

            // Removing the handler before adding it keeps one subscription however often the
            // holder is rebound.
            cell.OnViewClick -= OnClickItem;
            cell.OnViewClick += OnClickItem;
        }

        private void OnClickItem(int position)
        {
            ViewModel.ShowDetailView(position);
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Each position gets its own view type, so RecyclerView only reuses a holder at the same
        /// position. This is why Update only needs the result and the cell keeps the position it
        /// was built with.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return position;
        }
    }
}
