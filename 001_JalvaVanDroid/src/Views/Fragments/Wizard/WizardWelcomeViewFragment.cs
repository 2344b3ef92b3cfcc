/*
 * Shows the wizard's welcome page in the StartViewModel host's content frame and adds it to the
 * back stack, so Back returns to the previous fragment. It looks up three labels and two buttons
 * from wizard_welcome_layout and binds them to WizardWelcomeViewModel: the labels to its welcome,
 * app name and description texts, and the buttons to its continue and skip commands.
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
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.fragment_content_frame, AddToBackStack = true)]
    [Register("jalvaVan.droid.views.fragments.wizard.wizardWelcomeViewFragment")]
    public class WizardWelcomeViewFragment : BaseFragment<WizardWelcomeViewModel>
    {
        private TextView _welcomeLabel;
        private TextView _travelBeginsLabel;
        private TextView _suggestLabel;
        private Button _gotItButton;
        private Button _skipButton;

        protected override int FragmentId => Resource.Layout.wizard_welcome_layout;

        public WizardWelcomeViewFragment()
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The views must be found after base.OnCreateView has inflated the layout and before
            // Bind, which needs them set.
            _welcomeLabel = view.FindViewById<TextView>(Resource.Id.welcomeLabel);
            _travelBeginsLabel = view.FindViewById<TextView>(Resource.Id.travelBeginsLabel);
            _suggestLabel = view.FindViewById<TextView>(Resource.Id.suggestLabel);
            _gotItButton = view.FindViewById<Button>(Resource.Id.gotItButton);
            _skipButton = view.FindViewById<Button>(Resource.Id.skipButton);

            SetTheme();
            Bind();
            return view;
        }

        private void SetTheme()
        {
        }

        private void Bind()
        {
            var bindings = this.CreateBindingSet<WizardWelcomeViewFragment, WizardWelcomeViewModel>();
            bindings.Bind(_welcomeLabel).To(vm => vm.TextWelcome);
            bindings.Bind(_travelBeginsLabel).To(vm => vm.TextNameApp);
            bindings.Bind(_suggestLabel).To(vm => vm.TextDescription);
            // With no target property given, each button's command is bound to its Click: Got it
            // runs ContinueWizardCommand and Skip runs SkipWizardCommand.
            bindings.Bind(_gotItButton).To(vm => vm.ContinueWizardCommand);
            bindings.Bind(_skipButton).To(vm => vm.SkipWizardCommand);
            bindings.Apply();

            // Button captions come from the view model's TextSkip and TextContinueToNextPageButton
            // through the Text binding.
            this.AddBindings(new Dictionary<object, string>
            {
                {_skipButton, "Text TextSkip"}
            });

            // A second dictionary gives the continue button its own caption binding; each entry
            // pairs a control with a text binding description.
            this.AddBindings(new Dictionary<object, string>
            {
                {_gotItButton, "Text TextContinueToNextPageButton"}
            });
        }
    }
}
