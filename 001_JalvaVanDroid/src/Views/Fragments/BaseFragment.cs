/*
 * Supplies the shared base for the app's fragments: it fills the toolbar with a title, a left view
 * or back arrow, and an optional row of image buttons, and ties the host activity's progress bar
 * to the view model's loading flag. GetToolBar looks up the toolbar's title, left and right
 * containers, then asks the overridable GetLeftViewToolBar and GetRightViewToolBar hooks what to
 * put in them. Right-side buttons come from the developer tab bar items whose tags appear in
 * NavigationButtonIndex, and a click hands that tag to a new ManagerNavigateViewModel.
 * SubscribeEvents and UnSubscribeEvents are hooks run on resume and on stop or destroy.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Fragment.App;
using MvvmCross.Binding.BindingContext;
using MvvmCrossLib.Droid.Views.Fragments;
using MvvmCrossLib.ViewModel;
using JalvaVan.Droid.Helpers;
using JalvaVan.Helpers;
using JalvaVan.Models;
using JalvaVan.Services;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace JalvaVan.Droid.Views.Fragments
{
    public abstract class BaseFragment<TViewModel> : MvvmCrossLib.Droid.Views.Fragments.BaseFragment<TViewModel>
        where TViewModel : BaseViewModel
    {
        /// <summary>
        /// Set only by GetToolBar; while it is null, Title reads as an empty string and ignores
        /// writes.
        /// </summary>
        private TextView _titleToolbar;

        protected string Title
        {
            get => _titleToolbar?.Text ?? "";
            set
            {
                if (_titleToolbar != null) _titleToolbar.Text = value;
            }
        }

        /// <summary>
        /// Tags of the tab bar items to show as right-side toolbar buttons; the default null, like
        /// an empty list, makes AddNavigationButtons add none.
        /// </summary>
        protected virtual List<int> NavigationButtonIndex => null;

        protected LinearLayout _rightNavigateBarLayout { get; set; }

        protected ProgressBar _progressBar { get; set; }

        /// <summary>
        /// Returns null when the view has no toolbar_id, and then no title, left or right views are
        /// set up.
        /// </summary>
        public override AndroidX.AppCompat.Widget.Toolbar GetToolBar(View view)
        {
            var toolbar = view.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar_id);

            if (toolbar != null)
            {
                _titleToolbar = toolbar.FindViewById<TextView>(Resource.Id.textTitle_id);
                var leftLayout = toolbar.FindViewById<LinearLayout>(Resource.Id.leftViewLayout_id);
                SetLeftViewToolBar(leftLayout, toolbar);
                var rightLayout = toolbar.FindViewById<LinearLayout>(Resource.Id.rightViewLayout_id);
                SetRightViewToolBar(rightLayout);
            }

            return toolbar;
        }

        private void SetLeftViewToolBar(LinearLayout leftLayout, AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            var leftView = GetLeftViewToolBar();

            if (leftView != null)
            {
                var leftLayoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
                {
                    LeftMargin = 8
                };
                // LayoutParams margins are in pixels, so this is 8 px whatever the screen density.
                leftView.LayoutParameters = leftLayoutParams;

                leftLayout.AddView(leftView);
            }
            else
            {
                // With no custom left view the toolbar falls back to a back-arrow navigation icon.
                toolbar.SetNavigationIcon(Resource.Drawable.ic_leftarrow);
            }
        }

        protected virtual View GetLeftViewToolBar()
        {
            return null;
        }

        private void SetRightViewToolBar(LinearLayout rightLayout)
        {
            var rightView = GetRightViewToolBar();

            if (rightView != null)
            {
                var leftLayoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
                {
                    RightMargin = 5
                };

                rightView.LayoutParameters = leftLayoutParams;

                rightLayout.AddView(rightView);
            }
        }

        /// <summary>
        /// By default the right side is the navigation button row; it stays null, so nothing is
        /// added, unless AddNavigationButtons has built a row.
        /// </summary>
        protected virtual View GetRightViewToolBar()
        {
            AddNavigationButtons();

            return _rightNavigateBarLayout;
        }

        protected virtual void AddNavigationButtons()
        {
            if (NavigationButtonIndex == null || NavigationButtonIndex.Count == 0) return;

            _rightNavigateBarLayout = new LinearLayout(Activity)
            {
                LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
                {
                    RightMargin = 5
                }
            };

            var navigationItems = GetTabBarItems();

            // Buttons follow the order of the tab bar items list, not of NavigationButtonIndex,
            // and tags with no matching item are skipped.
            foreach (var index in navigationItems)
            {
                if (NavigationButtonIndex.Contains(index.Tag))
                {
                    // Each button is 48 dp wide, e.g. 144 px at 480 dpi, and as tall as the row.
                    var imageBtn = new ImageButton(Activity)
                    {
                        LayoutParameters = new LinearLayout.LayoutParams((int)ConvertDpToPixel(48, Context.Resources.DisplayMetrics), ViewGroup.LayoutParams.MatchParent)
                    };

                    var attrs = new TypedValue();
                    // Uses the theme's selectableItemBackground so the button shows the standard
                    // touch feedback.
                    Context.Theme.ResolveAttribute(Android.Resource.Attribute.SelectableItemBackground, attrs, true);
                    imageBtn.SetBackgroundResource(attrs.ResourceId);
                    // Looks up the static Resource.Mipmap field named by the item's Image string,
                    // so that name must match a mipmap resource exactly.
                    var drawableRes = (int)typeof(Resource.Mipmap).GetField(index.Image).GetValue(null);
                    imageBtn.SetImageResource(drawableRes);
                    // Read back in OnNavigationButtonClick to choose which view model to show.
                    imageBtn.Tag = index.Tag;
                    imageBtn.Click += OnNavigationButtonClick;

                    _rightNavigateBarLayout.AddView(imageBtn);
                }
            }
        }

        private void OnNavigationButtonClick(object sender, EventArgs e)
        {
            if (sender is ImageView imageButton)
            {
                var interfaceView = new ManagerNavigateViewModel();
                interfaceView.ShowViewModel((int)imageButton.Tag);
            }
        }

        private List<TabBarItem> GetTabBarItems()
        {
            return DeveloperOptions.TAB_BAR_ITEMS;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The host activity must implement IMainActivity; its single progress bar is shared by
            // the fragments and starts hidden here.
            var activity = Activity as MvvmCrossLib.Droid.Views.Activities.IMainActivity;
            _progressBar = activity.ProgressBarControl;
            _progressBar.Visibility = ViewStates.Gone;

            var bindings = this.CreateBindingSet<BaseFragment<TViewModel>, BaseViewModel>();

            // Visibility follows IsLoading through the ExtVisibility converter, so the bar shows
            // while the view model is loading.
            bindings.Bind(_progressBar)
                .For(x => x.Visibility)
                .To(vm => vm.IsLoading)
                .WithConversion("ExtVisibility", null);

            bindings.Apply();

            return view;
        }

        public override void OnStop()
        {
            // OnStop and OnDestroy both unsubscribe, so overrides of UnSubscribeEvents may run
            // twice in a row and must tolerate that.
            UnSubscribeEvents();

            base.OnStop();
        }

        public override void OnResume()
        {
            base.OnResume();

            SetThemeControls();

            // Subscribing on every resume pairs with the unsubscribe in OnStop.
            SubscribeEvents();
        }

        private void SetThemeControls()
        {
        }

        public override void OnDestroy()
        {
            UnSubscribeEvents();

            base.OnDestroy();
        }

        protected virtual void SubscribeEvents()
        {
        }

        protected virtual void UnSubscribeEvents()
        {
        }

        public float ConvertDpToPixel(float dp, DisplayMetrics metrics)
        {
            float pixels = 0;

            if (metrics != null)
            {
                // Scales by density relative to the 160 dpi baseline: 48 dp at 480 dpi gives 48 ×
                // 3 = 144 px; null metrics give 0.
                pixels = dp * ((int)metrics.DensityDpi / 160f);
            }

            return pixels;
        }
    }
}
