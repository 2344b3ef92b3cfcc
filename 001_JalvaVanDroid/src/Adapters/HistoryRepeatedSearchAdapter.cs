using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using JalvaVan.Droid.Views.Fragments.Base.TravellAssistant;
using JalvaVan.Droid.Views.Fragments.Flight.HistoryRepeatedSearchView;
using JalvaVan.Droid.Views.Fragments.RentalCar.HistoryRepeatedSearchView;
using JalvaVan.Enums;
using JalvaVan.Models.RepeatedTask;
using JalvaVan.ViewModels;

namespace JalvaVan.Droid.Adapters
{
    /// <summary>
    /// Binds saved repeated searches to cells chosen by each task's search plugin type, and
    /// re-raises the cells' delete, enable and show-results events to the screen.
    /// </summary>
    public class HistoryRepeatedSearchAdapter : MvxRecyclerAdapter
    {
        private readonly Context _context;

        public HistoryRepeatedSearchViewModel ViewModel { get; set; }

        public event DeleteActionDelegate OnDeleteAction;
    public delegate void DeleteActionDelegate(int tag);
        public event EnableDelegate OnEnable;
    public delegate void EnableDelegate(bool on, int tag);
        public HistoryRepeatedSearchAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            _context = context;
        }

        /// <summary>
        /// A cell shows the task it was built with and is not rebound, so each bind builds the
        /// position's cell, which replaces the holder's view. Only the flights and car types build a
        /// cell, so any other type leaves cell null and the event wiring below throws.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            IBaseHistoryRepeatedSearchCell cell = null;
            var taskRepeated = ViewModel.Tasks[position];
            if(taskRepeated.SearchPluginType == (int)PluginTypes.FLIGHT)
            {
                var data = new FlightRepeatedTask(taskRepeated);
                cell = new FlightHistoryRepeatedSearchCell(_context, data, position);
                holder.ItemView = cell as FlightHistoryRepeatedSearchCell;
            }else if(taskRepeated.SearchPluginType == (int)PluginTypes.RENTAL_CAR)
            {
                var data = new RentalCarRepeatedTask(taskRepeated);
                cell = new RentalCartHistoryRepeatedSearchCell(_context, data, position);
                holder.ItemView = cell as RentalCartHistoryRepeatedSearchCell;
            }

            // Removing before adding keeps exactly one subscription per handler, so one tap raises
            // one event.
            cell.OnDeleteAction -= OnDeleteTask;
            cell.OnDeleteAction += OnDeleteTask;
            cell.OnEnable -= OnEnableTask;
            cell.OnEnable += OnEnableTask;
            cell.OnShowResults -= OnShowResultsFromTask;
            cell.OnShowResults += OnShowResultsFromTask;
        }

        private void OnDeleteTask(int tag)
        {
            OnDeleteAction?.Invoke(tag);
        }

        private void OnEnableTask(bool on, int tag)
        {
            OnEnable?.Invoke(on, tag);
        }

        public delegate void ShowResultsDelegate(RepeatedTask task);
        public event ShowResultsDelegate OnShowResults;
        private void OnShowResultsFromTask(RepeatedTask task)
        {
            OnShowResults?.Invoke(task);
        }
    }
}
