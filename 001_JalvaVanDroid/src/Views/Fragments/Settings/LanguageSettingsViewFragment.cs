/*
 * Shows the current language and a list of languages for LanguageSettingsViewModel, following the
 * same steps as the currency settings screen. The base class builds the view, the label and the
 * RecyclerView are found, a LanguageSettingsListAdapter with a LinearLayoutManager is attached,
 * and Bind ties the label to CurrentLanguage.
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
using JalvaVan.ViewModels.Settings.LanguageSettings;

namespace JalvaVan.Droid.Views.Fragments.Settings
{
    [MvxFragmentPresentation(
     typeof(StartViewModel), Resource.Id.main_content, false, popBackStackImmediateFlag: MvxPopBackStack.Inclusive, AddToBackStack = true)]
    [Register("jalvaVan.droid.views.fragments.settings.languageSettingsViewFragment")]
    public class LanguageSettingsViewFragment : BaseFragment<LanguageSettingsViewModel>
    {
        private TextView _currentLanguageLabel;
        protected override int FragmentId => Resource.Layout.LanguageSettingsViewFragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;
            var ignored = base.OnCreateView(inflater, container, savedInstanceState);


            // The label is looked up under the defaultcurrencyText id, so this fragment's layout
            // must contain a view with that id for the binding to reach a widget.
            _currentLanguageLabel = ignored.FindViewById<TextView>(Resource.Id.defaultcurrencyText);

            var recyclerView = ignored.FindViewById<MvxRecyclerView>(Resource.Id.language_recycler);
            // A missing language_recycler only skips the list setup; the fragment still binds the
            // label and returns its view.
            if (recyclerView != null)
            {
                // Casting BindingContext lets the adapter inflate its rows against the same view
                // model; the cast fails with InvalidCastException for any other context type.
                var adapter = new LanguageSettingsListAdapter((IMvxAndroidBindingContext)BindingContext, Activity);
                recyclerView.Adapter = adapter;
                // The list's own size does not depend on its items, which lets the RecyclerView
                // avoid a full relayout on item changes.
                recyclerView.HasFixedSize = true;

                var layoutManager = new LinearLayoutManager(Activity);
                recyclerView.SetLayoutManager(layoutManager);
            }

            Bind();
            return ignored;
        }

        private void Bind()
        {
            var set = this.CreateBindingSet<LanguageSettingsViewFragment, LanguageSettingsViewModel>();
            set.Bind(_currentLanguageLabel).To(vm => vm.CurrentLanguage);
            // The label binding is inactive until this call.
            set.Apply();

        }
    }
}
