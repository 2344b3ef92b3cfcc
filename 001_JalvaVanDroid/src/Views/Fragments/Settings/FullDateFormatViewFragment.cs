/*
 * Shows the settings page for choosing the full date format: a label bound to
 * CurrentFullDateFormate and a vertical list of options filled by FullDateFormatListAdapter.
 * Everything is set up in OnCreateView after the base call returns the view. Bind must run after
 * the label lookup so the binding has a target.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using JalvaVan.Droid.Adapters;
using JalvaVan.Droid.Controls;
using JalvaVan.ViewModels;
using JalvaVan.ViewModels.Settings;
using Android.Widget;

namespace JalvaVan.Droid.Views.Fragments.Settings
{
    /// <summary>
    /// The fragment is shown in main_content and added to the back stack, so Back returns to the
    /// previous screen.
    /// </summary>
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.main_content, AddToBackStack = true)]
    public class FullDateFormatViewFragment : BaseFragment<FullDateFormatViewModel>
    {
        protected override int FragmentId => Resource.Layout.fullDateFormatView; private TextView _fullDateFormatLabel;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            _fullDateFormatLabel = view.FindViewById<TextView>(Resource.Id.fullDateFormatLabel);

            var optionList = view.FindViewById<MvvmCross.DroidX.RecyclerView.MvxRecyclerView>(Resource.Id.optionListView);
            if (optionList != null)
            {
                // The direct cast throws if BindingContext is not an IMvxAndroidBindingContext.
                var adapter = new FullDateFormatListAdapter((IMvxAndroidBindingContext)BindingContext, Activity);
                optionList.Adapter = adapter;
                // HasFixedSize tells the RecyclerView that item changes never change its own size,
                // so it can skip relayout of itself.
                optionList.HasFixedSize = true;
                var layoutManager = new AndroidX.RecyclerView.Widget.LinearLayoutManager(Activity); optionList.SetLayoutManager(layoutManager);
            }

            Bind();

            return view;
        }

        private void Bind()
        {
            var set = this.CreateBindingSet<FullDateFormatViewFragment, FullDateFormatViewModel>();
            // With no For(), the binding targets the TextView's default binding property.
            set.Bind(_fullDateFormatLabel).To(vm => vm.CurrentFullDateFormate);
            set.Apply();
        }

    }
}
