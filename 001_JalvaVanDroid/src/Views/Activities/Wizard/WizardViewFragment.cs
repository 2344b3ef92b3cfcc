/*
 * Hosts a paged wizard. The view model supplies one view model per page, a pager adapter turns
 * them into pages, and a single next button moves forward. The next button is hidden while the
 * first or last page is showing and visible in between, and this is decided on every scroll using
 * the view model's page checks. Forward moves come both from button taps and from the view model's
 * ContinueToNextPage event, and both share one handler. The host activity's back action steps one
 * page back. Handlers attached in OnCreateView and SubscribeEvents are detached in OnDestroyView
 * and UnSubscribeEvents.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using JalvaVan.Droid.Adapters;
using JalvaVan.ViewModels;
using JalvaVan.Droid.Helpers;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using System.Collections.Generic;
using JalvaVan.Droid.Views.Fragments;
namespace JalvaVan.Droid.Views.Activities.Wizard
{
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.content_frame)]
    [Register("jalvaVan.droid.views.activities.wizard.wizardViewFragment")]
    public class WizardViewFragment : BaseFragment<WizardViewModel>
    {
        #region Override methods and properties
        protected override int FragmentId => Resource.Layout.wizard_view;

        private ViewPager _viewPager;
        private Button _nextButton;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            _nextButton = view.FindViewById<Button>(Resource.Id.nextButton);
            _viewPager = view.FindViewById<ViewPager>(Resource.Id.viewPager);

            // Pager setup is skipped when the layout has no pager, but OnBackPressed and
            // OnContinueToNextPage still read _viewPager.
            if (_viewPager != null)
            {
                var viewModels = ViewModel.GetPagesViewModels();
                _viewPager.Adapter = new FragmentPagerAdapter(Activity, Activity.SupportFragmentManager,
                    viewModels);
                _viewPager.PageScrolled += OnPageScrolled;
            }


            // The activity must be a StartView; the handler added here is removed again in
            // OnDestroyView, which keeps one subscription per view lifetime.
            var startView = Activity as StartView;
            startView.OnBackPressedAction += OnBackPressed;

            Bind();
            return view;
        }

        /// <summary>
        /// Moves one page back when past the first page, for example from page 2 to page 1, and
        /// does nothing on page 0; it returns false in both cases.
        /// </summary>
        private bool OnBackPressed()
        {
            if (_viewPager.CurrentItem > 0)
            {
                _viewPager.CurrentItem--;
            }
            return false;
        }

        public override void OnDestroyView()
        {
            var startView = Activity as StartView;
            startView.OnBackPressedAction -= OnBackPressed;
            base.OnDestroyView();
        }
        #endregion

        #region Bind Controls

        private void Bind()
        {
            var set = this.CreateBindingSet<WizardViewFragment, WizardViewModel>();
            this.AddBindings(new Dictionary<object, string>()
            {
                { _nextButton,"Text TextNext"},
            });
        }

        #endregion

        #region Methods

        private void SetTheme()
        {
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Position is the page shown at the left edge while scrolling; with four pages, positions
        /// 0 and 3 hide the button and positions 1 and 2 show it.
        /// </summary>
        private void OnPageScrolled(object sender, ViewPager.PageScrolledEventArgs evt)
        {
            var position = evt.Position;
            var viewModel = ViewModel.GetPageViewModel(position);

            if (ViewModel.IsFirstModel(viewModel) || ViewModel.IsLastViewModel(viewModel))
                HideButtonNext();
            else
                ShowButtonNext();
        }

        /// <summary>
        /// Invisible keeps the button's space in the layout, so the pages do not shift when it
        /// hides.
        /// </summary>
        private void HideButtonNext()
        {
            _nextButton.Visibility = ViewStates.Invisible;
        }


        private void ShowButtonNext()
        {
            _nextButton.Visibility = ViewStates.Visible;
        }

        #endregion

        #region Subscribe Events

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            // Removing first keeps one subscription of this handler even if SubscribeEvents runs
            // again without an UnSubscribeEvents in between.
            if (ViewModel.ContinueToNextPage != null)
            {
                ViewModel.ContinueToNextPage -= OnContinueToNextPage;

            }
            ViewModel.ContinueToNextPage += OnContinueToNextPage;
            _nextButton.Click += OnClickNextButton;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            ViewModel.ContinueToNextPage -= OnContinueToNextPage;
            _nextButton.Click -= OnClickNextButton;
        }

        /// <summary>
        /// Refreshes the button text from the view model, then jumps to the next page without a
        /// smooth scroll.
        /// </summary>
        private void OnContinueToNextPage()
        {
            _nextButton.Text = ViewModel.TextNext;
            var currentPosition = _viewPager.CurrentItem;
            _viewPager.SetCurrentItem(currentPosition + 1, false);
        }

        private void OnClickNextButton(object sender, EventArgs e)
        {
            OnContinueToNextPage();
        }

        #endregion
    }
}
