/*
 * Shows progress while a flight search runs, binding the result count, labels and the stop and
 * cancel commands to the view model. A System.Timers.Timer created in OnCreateView ticks every 500
 * ms and animates the searching label by cycling its trailing dots; because Elapsed is raised on a
 * thread-pool thread, each update is posted to the UI thread. When the view model raises
 * OnShowResultView, the fragment asks it to show the flight query. OnDestroyView stops the timer
 * and removes that handler.
 */
using System;
using System.Timers;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using JalvaVan.Droid.Helpers;
using JalvaVan.ViewModels;
using JalvaVan.ViewModels.Flight;

namespace JalvaVan.Droid.Views.Fragments.Flight
{
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("jalvaVan.droid.views.fragments.flight.waitViewFragment")]
    public class WaitViewController : BaseFragment<FlightWaitViewModel>
    {
        /// <summary>
        /// A new timer is created on each view creation and stopped when the view is destroyed.
        /// </summary>
        private Timer _timer;
        private TextView _searchingLabel;

        private TextView _countResult;
        private TextView _resultLabel;

        #region Properties

        protected Button StopButton { get; set; }
        protected Button CancelButton { get; set; }

        protected RelativeLayout ProgressView { get; set; }

        protected override int FragmentId => Resource.Layout.fragment_wait_result;

        #endregion Properties

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;

            var view = base.OnCreateView(inflater, container, savedInstanceState);

            CreateAnimationl();

            Utils.HideKeyboard(Activity);

            // _progressBar is assigned in InitControls and shown here as an indeterminate spinner.
            _progressBar.Indeterminate = true;
            _progressBar.Visibility = ViewStates.Visible;

            // The handler is added on every view creation and removed in OnDestroyView, so the
            // view model holds at most one handler from this fragment.
            ViewModel.OnShowResultView += OnShowResultView;

            return view;
        }

        public override void OnDestroyView()
        {
            // Stopping the timer prevents new ticks, but a tick that is already running can still
            // post one label update.
            _timer?.Stop();

            ViewModel.OnShowResultView -= OnShowResultView;

            base.OnDestroyView();
        }

        /// <summary>
        /// Forwards the view model's signal back to it, so the view model itself performs the
        /// navigation.
        /// </summary>
        private void OnShowResultView()
        {
            ViewModel.ShowFlightQuery();
        }

        #region Init

        protected override void InitControls(View view)
        {
            _searchingLabel = view.FindViewById<TextView>(Resource.Id.textViewLabelSearhing);

            _countResult = view.FindViewById<TextView>(Resource.Id.countResult);
            _resultLabel = view.FindViewById<TextView>(Resource.Id.label_results);

            StopButton = view.FindViewById<Button>(Resource.Id.button_stop);
            CancelButton = view.FindViewById<Button>(Resource.Id.button_cancel);

            _progressBar = view.FindViewById<ProgressBar>(Resource.Id.progress_bar);
            ProgressView = view.FindViewById<RelativeLayout>(Resource.Id.progress_view);
        }

        protected override void BindControls()
        {
            base.BindControls();
            var bindingSet = this.CreateBindingSet<WaitViewController, FlightWaitViewModel>();

            bindingSet.Bind(_countResult).For(v => v.Text).To(vm => vm.CountResult);

            bindingSet.Bind(StopButton).To(vm => vm.StopCommand);
            bindingSet.Bind(CancelButton).To(vm => vm.CancelCommand);
            bindingSet.Bind(_resultLabel).For(v => v.Text).To(vm => vm.TextResultLabel);
            bindingSet.Bind(_searchingLabel).For(v => v.Text).To(vm => vm.TextSearching);
            bindingSet.Bind(StopButton).For(v => v.Text).To(vm => vm.TextStop);
            bindingSet.Bind(CancelButton).For(v => v.Text).To(vm => vm.TextCancel);

            bindingSet.Apply();
        }

        #endregion Init

        private void CreateAnimationl()
        {
            // The timer ticks every 500 ms, so each dot step lasts half a second.
            _timer = new Timer();
            _timer.Interval = 500;
            _timer.Start();

            _timer.Elapsed += OnAnimateSearchLabelEvent;
        }

        /// <summary>
        /// Elapsed is raised on a thread-pool thread, which is why the label update is posted to
        /// the UI thread.
        /// </summary>
        private void OnAnimateSearchLabelEvent(object sender, ElapsedEventArgs e)
        {
            OnAnimateSearchLabel();
        }

        private void OnAnimateSearchLabel()
        {
            (Activity as Activity).RunOnUiThread(() =>
            {
                // Removes "..." from the view model's text to get the base text; for example,
                // "Searching..." gives "Searching".
                var textOriginalLabel = ViewModel.TextSearching
                    .Replace("...", "");

                // The label steps from three dots to one, one to two, and two to three. Text that
                // matches none of these forms is left as it is, so the cycle runs only once the
                // label holds one of them.
                if (_searchingLabel.Text == $"{textOriginalLabel}...")
                {
                    _searchingLabel.Text = $"{textOriginalLabel}.";
                    return;
                }

                if (_searchingLabel.Text == $"{textOriginalLabel}..")
                {
                    _searchingLabel.Text = $"{textOriginalLabel}...";
                    return;
                }

                if (_searchingLabel.Text == $"{textOriginalLabel}.")
                {
                    _searchingLabel.Text = $"{textOriginalLabel}..";
                    return;
                }
            });
        }
    }
}
