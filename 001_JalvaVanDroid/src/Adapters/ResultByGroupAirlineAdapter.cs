/*
 * Drives an expandable list of airline groups from ResultByGroupAirlineViewModel.GroupResults.
 * Each group shows a header with its NameGroup and at most one child. That child is a result cell
 * for the group's first flight result. Every cell action carries the group position. Buy goes to
 * BuyTicket, while a click on the cell or its detail button runs ShowDetailAirlineCommand.
 * GetGroup and GetChild return null, and ids are the raw positions. The view model and its
 * GroupResults must be set before the list asks for GroupCount.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using Java.Interop;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using JalvaVan.Droid.Views.Fragments.Flight.ResultByGroupAirlineView;
using JalvaVan.Models;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Flight;
using JalvaVan.Services.DataStore;

namespace JalvaVan.Droid.Adapters
{
    public class ResultByGroupAirlineAdapter : MvxAdapter, IExpandableListAdapter
    {
        private readonly Context _context;
        public ViewModels.ResultByGroupAirlineViewModel ViewModel { get; set; }
        public int GroupCount => ViewModel.GroupResults.Count;

        private readonly FlightResultStore _flightResultStore = new FlightResultStore();
        public ResultByGroupAirlineAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
            _context = context;
        }

        public Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            return null;
        }

        public long GetChildId(int groupPosition, int childPosition)
        {
            return childPosition;
        }

        /// <summary>
        /// Returns 1 when the group has any results and 0 otherwise. A group with five results
        /// still shows one child, the first.
        /// </summary>
        public int GetChildrenCount(int groupPosition)
        {
            GroupFlightResults group = ViewModel.GroupResults[groupPosition];
            if (group.Results.Count > 0)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Builds or reuses the single child cell. The convertView is reused only if it is already
        /// a result cell. If the group is null or has no results, the unchanged convertView cast
        /// comes back, which may be null. Any exception is written to the console and whatever cell
        /// exists at that point is returned.
        /// </summary>
        public View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            var cell = convertView as ResultTableViewCell<SearchResultsWithQuery>;
            try
            {
                FlightSearchResult result = null;
                GroupFlightResults groupResults = ViewModel.GroupResults[groupPosition];
                if (groupResults != null && groupResults.Results.Count > 0)
                {
                    result = groupResults.Results.First();
                }
                if (result == null)
                {
                    return cell;
                }

                if (cell == null)
                {
                    // The cell is built with the group position rather than childPosition. Its
                    // button events then report the group index, which BuyTicket and
                    // ShowDetailAirlineCommand expect.
                    cell = new ResultTableViewCell<SearchResultsWithQuery>(_context, ViewModel, result, groupPosition);
                }
                else
                {
                    cell.UpdateCell(result, groupPosition);
                }

                // Each handler is removed before it is added. Repeated calls for a recycled view
                // therefore leave one subscription per event.
                cell.OnViewClick -= OnClickItem;
                cell.OnViewClick += OnClickItem;

                cell.OnBuyButtonClick -= OnBuyButtonClick;
                cell.OnBuyButtonClick += OnBuyButtonClick;

                cell.OnDetailButtonClick -= OnDetailButtonClick;
                cell.OnDetailButtonClick += OnDetailButtonClick;

                cell.Tag = groupPosition;
            }
            catch(Exception exception)
            {
                System.Console.WriteLine(string.Format("{0}", exception));
            }

            return cell;
        }

        private void OnBuyButtonClick(int position)
        {
            ViewModel.BuyTicket(position);
        }

        private void OnDetailButtonClick(int position)
        {
            OnSelectItem(position);
        }

        private void OnClickItem(int position)
        {
            OnSelectItem(position);
        }

        public void OnSelectItem(int position)
        {
            System.Console.WriteLine(string.Format("OnSelectItem({0})", position));
            ViewModel.ShowDetailAirlineCommand.Execute(position);
        }

        /// <summary>
        /// Ids pass through unchanged, so child ids equal childPosition and group ids equal
        /// groupPosition.
        /// </summary>
        public long GetCombinedChildId(long groupId, long childId)
        {
            return childId;
        }

        public long GetCombinedGroupId(long groupId)
        {
            return groupId;
        }

        public Java.Lang.Object GetGroup(int groupPosition)
        {
            return null;
        }

        public long GetGroupId(int groupPosition)
        {
            return groupPosition;
        }

        /// <summary>
        /// Inflates the group header once and reuses the convertView after that. Only the header
        /// text is set, from the group's NameGroup. Exceptions are logged and the view is returned
        /// as it stands.
        /// </summary>
        public View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
        {
            View view = convertView;
            try
            {
                if (view == null)
                {
                    var layoutInflater = _context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
                    // The view is inflated without a parent, so layout parameters from the root
                    // element of the layout are not applied.
                    view = layoutInflater.Inflate(Resource.Layout.ResultGroupAirlineView, null);
                }
                var group = ViewModel.GroupResults[groupPosition];
                var header = view.FindViewById<TextView>(Resource.Id.header);
                header.Text = group.NameGroup;

            }
            catch (Exception exception)
            {
                System.Console.WriteLine(string.Format("{0}", exception));
            }
            return view;
        }

        public bool IsChildSelectable(int groupPosition, int childPosition)
        {
            return true;
        }

        public void OnGroupCollapsed(int groupPosition)
        {
        }

        public void OnGroupExpanded(int groupPosition)
        {
        }
    }
}
