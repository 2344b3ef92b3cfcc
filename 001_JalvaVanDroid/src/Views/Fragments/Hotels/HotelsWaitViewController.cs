/*
 * Shows the waiting screen while a hotel search runs. It displays an indeterminate progress bar
 * and binds the result counter, the labels and the stop and cancel buttons to the view model. A
 * timer cycles one to three dots on the searching label every 500 ms. When the view model raises
 * OnShowResultView, the fragment calls ShowHotelQuery on it. OnDestroyView stops the timer and
 * removes the event handler that OnCreateView added.
 */
using System.Timers;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using JalvaVan.Droid.Helpers;
using JalvaVan.ViewModels.Hotels;
using ElapsedEventArgs = System.Timers.ElapsedEventArgs;
using JalvaVan.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace JalvaVan.Droid.Views.Fragments.Hotels
{
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.TabBarRootContainer, true)]
    [Register("jalvaVan.droid.views.fragments.hotels.HotelsWaitViewController")]
    public class HotelsWaitViewController : BaseFragment<HotelsWaitViewModel>
    {
        /// <summary>
        /// Fires on a thread-pool thread. It is created in OnCreateView and stopped in
        /// OnDestroyView.
        /// </summary>
        private Timer _timer;
        protected Button StopButton { get; set; }
        protected Button CancelButton { get; set; }
        protected RelativeLayout ProgressView { get; set; }

        TextView _searchingLabel;
        TextView _countResult;
        TextView _resultLabel;
        
        protected override int FragmentId => Resource.Layout.HotelsWaitViewController;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            CreateAnimationl();
            Utils.HideKeyboard(Activity);

            // Indeterminate mode shows continuous motion instead of a progress value.
            _progressBar.Indeterminate = true;
            _progressBar.Visibility = ViewStates.Visible;
            // The handler is added on each view creation and removed in OnDestroyView, so a
            // recreated view does not end up with two handlers.
            ViewModel.OnShowResultView += OnShowResultView;
            
            return view;
        }

        public override void OnDestroyView()
        {
            // Stopping the timer keeps it from posting label updates after the view is gone.
            _timer.Stop();
            ViewModel.OnShowResultView -= OnShowResultView;
            base.OnDestroyView();
        }

        void OnShowResultView()
        {
            ViewModel.ShowHotelQuery();
        }

        protected override void InitControls(View view)
        {
            _searchingLabel = view.FindViewById<TextView>(Resource.Id.searchingTextView); 
            _countResult = view.FindViewById<TextView>(Resource.Id.resultsCounterTextView);
            _resultLabel = view.FindViewById<TextView>(Resource.Id.resultsTitleTextView);
            StopButton = view.FindViewById<Button>(Resource.Id.stopButton);
            CancelButton = view.FindViewById<Button>(Resource.Id.cancelButton);
            ProgressView = view.FindViewById<RelativeLayout>(Resource.Id.progressView);
            _progressBar = view.FindViewById<ProgressBar>(Resource.Id.progressBar);
        }
        
        protected override void BindControls()
        {
            base.BindControls();
            var set = this.CreateBindingSet<HotelsWaitViewController, HotelsWaitViewModel>();
            set.Bind(_countResult).For("Text").To("CountResult");
            set.Bind(StopButton).To("StopCommand");
            set.Bind(CancelButton).To("CancelCommand");
            set.Bind(_resultLabel).For("Text").To("TextResultLabel");
            set.Bind(_searchingLabel).For("Text").To("TextSearching");
            set.Bind(StopButton).For("Text").To("TextStop");
            set.Bind(CancelButton).For("Text").To("TextCancel");
            set.Apply();
        }

        private void CreateAnimationl()
        {
            _timer = new Timer();
            // Each tick is 500 ms, so the full cycle of one, two and three dots takes 1.5 seconds.
            _timer.Interval = 500;
            _timer.Start();
            // The handler is attached right after Start, and the first tick only comes after 500
            // ms, so no tick is lost.
            _timer.Elapsed += OnAnimateSearchLabelEvent;
        }
        
        private void OnAnimateSearchLabelEvent(object sender, ElapsedEventArgs e)
        {
            OnAnimateSearchLabel();
        }
        
        private void OnAnimateSearchLabel()
        {
            // Elapsed runs off the UI thread, so the label is read and changed on the UI thread.
            Activity.RunOnUiThread(() =>
            {
                // Every "..." is removed from the view model text to get the base text that the
                // dots are appended to.
                string rawString = ViewModel.TextSearching.Replace("...", "");
                var text = _searchingLabel.Text;

                // With TextSearching "Searching...", the base text is "Searching". A label showing
                // "Searching..." becomes "Searching.", then "Searching..", then "Searching..."
                // again. Label text that matches none of the three forms is left as it is, so the
                // cycle needs the bound text to end in one to three dots.
                if (text == $"{rawString}...")
                {
                    _searchingLabel.Text = $"{rawString}.";
                    return;
                }
                if (text == $"{rawString}..")
                {
                    _searchingLabel.Text = $"{rawString}...";
                    return;
                }

                if (text == $"{rawString}.")
                {
                    _searchingLabel.Text = $"{rawString}..";
                }
            });
        }
    }
}
