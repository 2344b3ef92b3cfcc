/*
 * Shows the currency format screen: three caption labels and three spinners for symbol position,
 * decimal symbol and digit group symbol, all tied to CurrencyFormatViewModel through MvvmCross
 * bindings. OnCreateView lets the base class build the view, looks up the six widgets by resource
 * id into the fields, and only then calls Bind, so the bindings always target widgets that have
 * already been looked up.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using JalvaVan.ViewModels;
using JalvaVan.ViewModels.Settings.CurrencySettings;

namespace JalvaVan.Droid.Views.Fragments.Settings
{
    /// <summary>
    /// The screen is placed in the main_content container of the StartViewModel host. The named
    /// AddToBackStack = true is a property set after the constructor arguments, so it is the value
    /// that holds.
    /// </summary>
    [MvxFragmentPresentation(
     typeof(StartViewModel), Resource.Id.main_content, false, popBackStackImmediateFlag: MvxPopBackStack.Inclusive, AddToBackStack = true)]
    [Register("jalvaVan.droid.views.fragments.settings.currencyFormatViewFragment")]
    public class CurrencyFormatViewFragment : BaseFragment<CurrencyFormatViewModel>
    {
        private TextView _symbolPositionLabel;
        private TextView _decimalSymbolLabel;
        private TextView _digitGroupSymbolLabel;
        private MvxSpinner _symbolPosition;
        private MvxSpinner _decimalSymbol;
        private MvxSpinner _digitGroupSymbol;

        protected override int FragmentId => Resource.Layout.CurrencyFormatViewFragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Set before the base call so the value is already in place while the base builds the
            // view.
            ShowHamburgerMenu = false;
            // Despite its name, this root view is used for every lookup below and is the value
            // returned.
            var ignored = base.OnCreateView(inflater, container, savedInstanceState);

            _symbolPositionLabel = ignored.FindViewById<TextView>(Resource.Id.symbol_position_label);
            _decimalSymbolLabel = ignored.FindViewById<TextView>(Resource.Id.decimal_symbol_label);
            _digitGroupSymbolLabel = ignored.FindViewById<TextView>(Resource.Id.digrit_group_symbol_label);
            
            _symbolPosition = ignored.FindViewById<MvxSpinner>(Resource.Id.symbol_position);
            _decimalSymbol = ignored.FindViewById<MvxSpinner>(Resource.Id.decimal_symbol);
            _digitGroupSymbol = ignored.FindViewById<MvxSpinner>(Resource.Id.digrit_group_symbol);

            Bind();
            return ignored;
        }

        private void Bind()
        {
            var set = this.CreateBindingSet<CurrencyFormatViewFragment, CurrencyFormatViewModel>();
             
            set.Bind(_symbolPositionLabel).To(vm => vm.CurrencyFormatText);
            set.Bind(_decimalSymbolLabel).To(vm => vm.DecimalSymbolText);
            set.Bind(_digitGroupSymbolLabel).To(vm => vm.GroupSymbolText);

            // For(v => v.SelectedItem) names the spinner property explicitly, so the chosen entry,
            // not the list of entries, is what maps to CurrencyFormat, DecimalSymbol and
            // GroupSymbol.
            set.Bind(_symbolPosition).For(v => v.SelectedItem).To(vm => vm.CurrencyFormat);
            set.Bind(_decimalSymbol).For(v => v.SelectedItem).To(vm => vm.DecimalSymbol);
            set.Bind(_digitGroupSymbol).For(v => v.SelectedItem).To(vm => vm.GroupSymbol);

            // None of the bindings above take effect until Apply runs, and a Bind added after this
            // line would not be applied by it.
            set.Apply();
        }
    }
}
