/*
 * Binds flight results from ResultAirlineViewModel.FlightResults into RecyclerView rows. Each row
 * is built as a generic result cell on its first bind and refreshed with the result and position
 * on later binds. The cell's buy button goes to the view model's BuyTicket. Its detail button runs
 * ShowDetailResult, and both pass the row position.
 */
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using JalvaVan.Droid.Views.Fragments.Flight.ResultByGroupAirlineView;
using JalvaVan.Models;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Services.DataStore;
using JalvaVan.ViewModels;

namespace JalvaVan.Droid.Adapters
{
    public class ResultAirlineAdapter : MvxRecyclerAdapter
    {
        private readonly Context _context;
        public ResultAirlineViewModel ViewModel { get; set; }

        private readonly FlightResultStore _flightResultStore = new FlightResultStore();

        public ResultAirlineAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            _context = context;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var cell = holder.ItemView as ResultTableViewCell<GroupResults>;
            FlightSearchResult result = ViewModel.FlightResults[position];
            // A null result returns early: the holder keeps its current view and no handlers are
            // attached.
            if (result == null)
            {
                return;
            }

            if (cell == null)
            {
                cell = new ResultTableViewCell<GroupResults>(_context, ViewModel, result, position);
                holder.ItemView = cell;
            }
            else
            {
                // Unlike the hotel and car adapters, this passes the position along, so a reused
                // cell reports the row it now shows.
                cell.UpdateCell(result, position);
            }

            // Unsubscribing before subscribing leaves one handler per event on a rebound cell.
            cell.OnBuyButtonClick -= OnBuyButtonClick;
            cell.OnBuyButtonClick += OnBuyButtonClick;

            cell.OnDetailButtonClick -= OnDetailButtonClick;
            cell.OnDetailButtonClick += OnDetailButtonClick;

        }

        private void OnBuyButtonClick(int position)
        {
            ViewModel.BuyTicket(position);
        }

        private void OnDetailButtonClick(int position)
        {
            OnSelectItem(position);
        }

        public void OnSelectItem(int position)
        {
             ViewModel.ShowDetailResult.Execute(position);
        }
    }
}
