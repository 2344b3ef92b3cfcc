/*
 * Shows the wizard's last page in the StartViewModel host's content frame, without a back stack
 * entry, binding its description text and finish button to WizardFinishViewModel.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using JalvaVan.Droid.Helpers;
using JalvaVan.ViewModels;
using JalvaVan.ViewModels.Wizard;

namespace JalvaVan.Droid.Views.Fragments.Wizard
{
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.fragment_content_frame)]
    [Register("jalvaVan.droid.views.fragments.wizard.wizardFinishViewFragment")]
    public class WizardFinishViewFragment : BaseFragment<WizardFinishViewModel>
    {
        private TextView _descriptionLabel;
        private Button _finishButton;

        protected override int FragmentId => Resource.Layout.wizard_finish_layout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The controls are looked up after base.OnCreateView returns the inflated layout and
            // before Bind, which needs them set.
            _descriptionLabel = view.FindViewById<TextView>(Resource.Id.subDescText);
            _finishButton = view.FindViewById<Button>(Resource.Id.finish_wizard_button);

            SetTheme();
            Bind();
            return view;
        }

        private void SetTheme()
        {
        }

        private void Bind()
        {
            var bindings = this.CreateBindingSet<WizardFinishViewFragment, WizardFinishViewModel>();
            bindings.Bind(_descriptionLabel).To(vm => vm.TextFinish);
            // A Button bound without a target property takes the command on its Click, so tapping
            // it runs FinishedWizardCommand.
            bindings.Bind(_finishButton).To(vm => vm.FinishedWizardCommand);
            bindings.Apply();

            // The caption is bound separately by a text description that ties the button's Text to
            // TextFinishButton.
            this.AddBindings(new Dictionary<object, string>
            {
                { _finishButton, nameof(Button.Text) + " " + "TextFinishButton"},
            });
        }
    }
}
