/*
 * Shows the waiting screen while a rental car search runs. The screen has an indeterminate
 * progress bar, a result count, and stop and cancel buttons bound to RentalCarWaitViewModel
 * commands. It also has a searching label whose trailing dots are stepped by a timer. The timer
 * and the OnShowResultView handler are set up in OnCreateView and torn down in OnDestroyView, so
 * those two methods must stay paired. When the view model raises OnShowResultView, the fragment
 * calls ShowRentalCarQuery on it.
 */
using System;
using System.Timers;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.Views;
using Android.Widget;
using JalvaVan.ViewModels;
using JalvaVan.ViewModels.RentalCar;
using JalvaVan.Droid.Helpers;
using Android.Text;

namespace JalvaVan.Droid.Views.Fragments.RentalCar
{
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.content_frame, true)]
    public class RentalCarWaitViewController : BaseFragment<RentalCarWaitViewModel>
    {
        private Timer _timer;
        private TextView _searchingLabel, _countResult, _resultLabel;

        protected override int FragmentId => Resource.Layout.wait_rent_a_car;
        protected Button StopButton { get; set; }
        protected Button CancelButton { get; set; }
        protected RelativeLayout ProgressView { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            this.ShowHamburgerMenu = false;
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            Utils.HideKeyboard(Activity);

            CreateAnimationl();

            // Indeterminate mode shows a continuous spinner with no progress value, since no count
            // of finished work is tracked here.
            _progressBar.Indeterminate = true;
            _progressBar.Visibility = ViewStates.Visible;

            // This handler is attached here and removed again in OnDestroyView.
            ViewModel.OnShowResultView += OnShowResultView;

            return view;
        }

        public override void OnDestroyView()
        {
            // Stopping the timer keeps further ticks from posting label updates to a view that is
            // being destroyed.
            _timer.Stop();
            ViewModel.OnShowResultView -= OnShowResultView;
            base.OnDestroyView();
        }

        private void OnShowResultView()
        {
            ViewModel.ShowRentalCarQuery();
        }

        protected override void InitControls(View view)
        {
            _searchingLabel = view.FindViewById<TextView>(Resource.Id.allianSearchLabel);
            _countResult = view.FindViewById<TextView>(Resource.Id.countResult);
            _resultLabel = view.FindViewById<TextView>(Resource.Id.rentalCarResultLabel);
            StopButton = view.FindViewById<Button>(Resource.Id.buttonStop);
            CancelButton = view.FindViewById<Button>(Resource.Id.buttonCancel);
            _progressBar = view.FindViewById<ProgressBar>(Resource.Id.progressBar);
            ProgressView = view.FindViewById<RelativeLayout>(Resource.Id.progressView);
        }

        protected override void BindControls()
        {
            base.BindControls();

            var set = this.CreateBindingSet<RentalCarWaitViewController, RentalCarWaitViewModel>();
            // The result count text and the button captions all come from the view model.
            set.Bind(_countResult).For(v => v.Text).To(v => v.CountResult);
            set.Bind(StopButton).To(v => v.StopCommand);
            set.Bind(CancelButton).To(v => v.CancelCommand);
            set.Bind(_resultLabel).For(v => v.Text).To(v => v.TextResultLabel);
            set.Bind(_searchingLabel).For(v => v.Text).To(v => v.TextSearching);
            set.Bind(StopButton).For(v => v.Text).To(v => v.TextStop);
            set.Bind(CancelButton).For(v => v.Text).To(v => v.TextCancel);
            set.Apply();
        }

        private void CreateAnimationl()
        {
            // A System.Timers.Timer repeats by default, so it fires every 500 ms until
            // OnDestroyView stops it.
            _timer = new Timer();
            _timer.Interval = 500;
            _timer.Start();
            _timer.Elapsed += OnAnimateSearchLabelEvent;
        }

        private void OnAnimateSearchLabelEvent(object sender, ElapsedEventArgs e)
        {
            OnAnimateSearchLabel();
        }

        private void OnAnimateSearchLabel()
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the label is changed
            // inside RunOnUiThread.
            Activity.RunOnUiThread(() =>
            {
                // Example: if TextSearching is "Searching...", searchText is "Searching", and the
                // label cycles "Searching..." → "Searching." → "Searching.." → "Searching...", one
                // step every 500 ms, which is a full cycle in 1.5 s. If the current label text
                // matches none of the three forms, no branch runs and the label stays as it is.
                string searchText = ViewModel.TextSearching.Replace("...", "");
                string currText = _searchingLabel.Text;
                if (currText == (searchText + "..."))
                {
                    _searchingLabel.Text = (searchText + ".");
                }
                else if (currText == (searchText + ".."))
                {
                    _searchingLabel.Text = (searchText + "...");
                }
                else if (currText == (searchText + "."))
                {
                    _searchingLabel.Text = (searchText + "..");
                }
            });
        }

    }
}
