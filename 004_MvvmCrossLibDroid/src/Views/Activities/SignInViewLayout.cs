/*
 * Sign-in screen for view models that derive from BaseSignInViewModel. Once the view model is set,
 * it registers itself with both dialog classes, inflates the layout and looks up its controls. It
 * then hides the remember-password button, sets the visibility of the dependent options, binds the
 * buttons and text fields to the view model, and subscribes to the remember check box. The auto
 * sign-in and sign-out check boxes and the period spinner are visible only while remembering
 * credentials is on, judged first from the view model and then from the check box.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCrossLib.Droid.UI;
using MvvmCrossLib.Droid.UI.Alert;
using MvvmCrossLib.ViewModel;

namespace MvvmCrossLib.Droid.Views.Activities
{
    public class SignInViewLayout<TViewModel> : BaseActivity<TViewModel> where TViewModel : BaseSignInViewModel
    {
        private CheckBox _rememberCheckBox;
        private CheckBox _signInAutoCheckBox;
        private CheckBox _signOutCheckBox;
        private Spinner _periodSpinner;
        private Button _signInButton;
        protected Button _signUpButton;
        private Button _rememberPassword;
        private EditText _login;
        private EditText _password;

        /// <summary>
        /// Subclasses can swap the layout, but it must still contain RememberCredentialsCheck, plus
        /// the two option check boxes and the period spinner, which the toggle handler and Reset
        /// use without null checks.
        /// </summary>
        protected virtual int LayoutResId => Resource.Layout.signInLayout;

        protected override void OnViewModelSet()
        {
            // Both dialog classes now use this activity as their context until another one
            // registers.
            ActionSheetDialog.Init(this);
            CustomAlertDialog.SetCurrentActivity(this);

            SetContentView(LayoutResId);
            _signInButton = FindViewById<Button>(Resource.Id.SignInButton);
            _signUpButton = FindViewById<Button>(Resource.Id.SignUpUserButton);
            _rememberPassword = FindViewById<Button>(Resource.Id.RememberPasswordButton);

            _login = FindViewById<EditText>(Resource.Id.Login);
            _password = FindViewById<EditText>(Resource.Id.Password);

            _rememberCheckBox = FindViewById<CheckBox>(Resource.Id.RememberCredentialsCheck);
            _signInAutoCheckBox = FindViewById<CheckBox>(Resource.Id.SignInAutoCheck);
            _signOutCheckBox = FindViewById<CheckBox>(Resource.Id.SignOutCheck);
            _periodSpinner = FindViewById<Spinner>(Resource.Id.periodSpinner);

            if (_rememberPassword != null)
            {
                _rememberPassword.Visibility = Android.Views.ViewStates.Gone;
            }

            // The controls must be found before these three calls, which all read the fields.
            HideCheck();
            Bind();
            SubscribeEvent();
        }

        /// <summary>
        /// Empty and without a call to the base, so the back button does nothing on this screen.
        /// </summary>
        public override void OnBackPressed()
        { }

        private void HideCheck()
        {
            // A null view model counts as not remembering, so the options are hidden.
            if (ViewModel?.RememberCredentials != true)
            {
                if (_signInAutoCheckBox != null)
                {
                    _signInAutoCheckBox.Visibility = Android.Views.ViewStates.Gone;
                }
                if (_signOutCheckBox != null)
                {
                    _signOutCheckBox.Visibility = Android.Views.ViewStates.Gone;
                }
                if (_periodSpinner != null)
                {
                    _periodSpinner.Visibility = Android.Views.ViewStates.Gone;
                }

                return;
            }

            if (_signInAutoCheckBox != null)
            {
                _signInAutoCheckBox.Visibility = Android.Views.ViewStates.Visible;
            }
            if (_signOutCheckBox != null)
            {
                _signOutCheckBox.Visibility = Android.Views.ViewStates.Visible;
            }
            if (_periodSpinner != null)
            {
                _periodSpinner.Visibility = Android.Views.ViewStates.Visible;
            }
        }

        private void SubscribeEvent()
        {
            _rememberCheckBox.CheckedChange += OnRememberCreditChange;
        }

        /// <summary>
        /// Reads the box's own state rather than the event args; inside the handler both agree.
        /// </summary>
        private void OnRememberCreditChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (_rememberCheckBox.Checked)
            {
                _signInAutoCheckBox.Visibility = Android.Views.ViewStates.Visible;
                _signOutCheckBox.Visibility = Android.Views.ViewStates.Visible;
                _periodSpinner.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                _signInAutoCheckBox.Visibility = Android.Views.ViewStates.Gone;
                _signOutCheckBox.Visibility = Android.Views.ViewStates.Gone;
                _periodSpinner.Visibility = Android.Views.ViewStates.Gone;
            }
        }

        private void Bind()
        {
            MvxFluentBindingDescriptionSet<SignInViewLayout<TViewModel>, TViewModel> bindSet = this.CreateBindingSet<SignInViewLayout<TViewModel>, TViewModel>();

            // Each binding targets the view's default MvvmCross property, and none takes effect
            // until Apply runs.
            bindSet.Bind<Button>(_signInButton).To(vm => vm.SignInCommand);
            bindSet.Bind<Button>(_signUpButton).To(vm => vm.SignUpCommand);

            bindSet.Bind(_login).To(vm => vm.UserName);
            bindSet.Bind(_password).To(vm => vm.Password);

            bindSet.Apply();
        }

        protected void Reset()
        {
            _login.Text = string.Empty;
            _password.Text = string.Empty;
            // Unchecking remember raises CheckedChange when it was checked, which hides the
            // dependent options through OnRememberCreditChange.
            _rememberCheckBox.Checked = false;
            _signInAutoCheckBox.Checked = false;
            _signOutCheckBox.Checked = false;

            _periodSpinner.SetSelection(4);
        }
    }
}
