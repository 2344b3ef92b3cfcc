/*
 * Shows one airline group's results in a fragment placed in the tab bar root container. It hides
 * the hamburger menu, takes its title from the view model, binds the label's text to GroupName and
 * fills the recycler list with a ResultAirlineAdapter that shares this fragment's view model and
 * binding context.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using JalvaVan.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using JalvaVan.Droid.Adapters;
using MvvmCross.DroidX.RecyclerView;

namespace JalvaVan.Droid.Views.Fragments.Flight
{
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.TabBarRootContainer, true)]
    [Register("jalvaVan.droid.views.fragments.flight.resultAirlineView")]
    public class ResultAirlineView : BaseFragment<ResultAirlineViewModel>
    {     
        TextView _airlineLabel;
        private MvxRecyclerView _resultTable;
        private ResultAirlineAdapter _adapter;

        protected override int FragmentId => Resource.Layout.ResultAirlineViewController;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The title is read once, after the base creates the view, so later changes to the
            // view model's Title do not reach it.
            this.Title = ViewModel.Title;

            return view;
        }

        protected override void BindControls()
        {
            base.BindControls();
            var set = this.CreateBindingSet<ResultAirlineView, ResultAirlineViewModel>();
            set.Bind(_airlineLabel).For("Text").To("GroupName");
            set.Apply();
        }

        protected override void InitControls(View view)
        {
            base.InitControls(view);
            _airlineLabel = view.FindViewById<TextView>(Resource.Id.airlineTextView);
            InitResultTable(view);
        }

        private void InitResultTable(View view)
        {
            _resultTable = view.FindViewById<MvxRecyclerView>(Resource.Id.resultList);
            // The adapter is only built when the layout holds the list; otherwise _adapter stays
            // null and only the label is shown.
            if (_resultTable != null)
            {
                // The binding context is cast to the Android kind; if that cast fails, the adapter
                // receives null.
                _adapter = new ResultAirlineAdapter(Activity, BindingContext as IMvxAndroidBindingContext){ViewModel = ViewModel};
                _resultTable.Adapter = _adapter;
            }
        }
    }
}
