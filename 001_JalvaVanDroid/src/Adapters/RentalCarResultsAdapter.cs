/*
 * Shows rental car results from ResultRentalCarViewModel.CarsResults in a RecyclerView. Holders
 * start with a plain inflated layout, which the first bind replaces with a car cell. Later binds
 * update that cell with the current result. A cell click passes its position to the view model's
 * ShowDetailView. ViewModel has to be assigned before binding starts.
 */
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using JalvaVan.Droid.Views.Fragments.RentalCar.ResultView;
using JalvaVan.Models.Car;
using JalvaVan.ViewModels.RentalCar;

namespace JalvaVan.Droid.Adapters
{
    public class RentalCarResultsAdapter : MvxRecyclerAdapter
    {
        private readonly Context _context;
        public ResultRentalCarViewModel ViewModel { get; set; }
        public RentalCarResultsAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            _context = context;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var adapterBindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
            var viewId = Resource.Layout.RentalCarResultTableCell;
            var view = LayoutInflater.From(parent.Context).Inflate(viewId, parent, false);
            return new MvxRecyclerViewHolder(view, adapterBindingContext);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The cast yields null until this holder's view has been replaced by a car cell.
            var cell = holder.ItemView as RentalCarResultTableViewCell;
            var result = ViewModel.CarsResults[position];
            if (cell == null)
            {
                cell = new RentalCarResultTableViewCell(_context, result, position);
                holder.ItemView = cell;
            }
            else
            {
                cell.Update(result);
            }

            // Removing first and then adding keeps exactly one click handler per cell across
            // rebinds.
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
        /// Using the position as view type stops holders moving between rows. A reused cell
        /// therefore belongs to the same position it was created for.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return position;
        }
    }
}
