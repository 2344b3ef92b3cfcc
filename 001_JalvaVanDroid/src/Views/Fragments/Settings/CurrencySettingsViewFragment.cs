/*
 * Shows the default currency and a list of currencies for CurrencySettingsViewModel. OnCreateView
 * has the base class build the view, finds the label and the RecyclerView, attaches a
 * CurrencySettingsListAdapter and a LinearLayoutManager to the list, and finally binds the label
 * to CurrentCurrency.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using JalvaVan.Droid.Adapters;
using JalvaVan.Droid.Controls;
using JalvaVan.ViewModels;
using JalvaVan.ViewModels.Settings;


namespace JalvaVan.Droid.Views.Fragments.Settings
{
    [MvxFragmentPresentation(
     typeof(StartViewModel), Resource.Id.main_content, false, popBackStackImmediateFlag: MvxPopBackStack.Inclusive, AddToBackStack = true)]
    [Register("jalvaVan.droid.views.fragments.settings.currencySettingsViewFragment")]
    public class CurrencySettingsViewFragment : BaseFragment<CurrencySettingsViewModel>
    {
        private TextView _currentLanguageLabel;
        protected override int FragmentId => Resource.Layout.CurrencySettingsViewFragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;
            var ignored = base.OnCreateView(inflater, container, savedInstanceState);


            _currentLanguageLabel = ignored.FindViewById<TextView>(Resource.Id.defaultcurrencyText);
            
            var recyclerView = ignored.FindViewById<MvxRecyclerView>(Resource.Id.currency_recycler);
            // If the layout has no currency_recycler, the list setup is skipped but the label is
            // still bound and the view returned.
            if (recyclerView != null)
            {
                // The adapter shares this fragment's binding context so its rows can bind against
                // the same view model; the cast throws InvalidCastException if BindingContext is
                // not an IMvxAndroidBindingContext.
                var adapter = new CurrencySettingsListAdapter((IMvxAndroidBindingContext)BindingContext, Activity);
                recyclerView.Adapter = adapter;
                // Tells the RecyclerView its own size does not change with the adapter's contents,
                // so it can skip a full relayout when items change.
                recyclerView.HasFixedSize = true;

                var layoutManager = new LinearLayoutManager(Activity);
                recyclerView.SetLayoutManager(layoutManager);
            }

            Bind();
            return ignored;
        }

        private void Bind()
        {
            var set = this.CreateBindingSet<CurrencySettingsViewFragment, CurrencySettingsViewModel>();
            // After Apply the label follows CurrentCurrency whenever the view model raises a
            // change for it.
            set.Bind(_currentLanguageLabel).To(vm => vm.CurrentCurrency);
            set.Apply();
        }
    }
}
