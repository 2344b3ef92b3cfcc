/*
 * Shows the hotel search results with sorting. It binds the travel summary, the sort button texts
 * and the map and filter commands to the view model. The results go into a recycler list driven by
 * HotelResultsAdapter, shown as a two-column grid on tablets and as a single list on phones. Each
 * of the four sort buttons carries a HotelSortType value as its Tag. A click clears every icon,
 * marks the clicked button, runs SortResultCommand with that value, and then asks GetImageSort
 * which direction icon to show. SubscribeEvents and UnSubscribeEvents attach and remove the same
 * four click handlers.
 */
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using JalvaVan.Droid.Adapters;
using JalvaVan.Droid.Controls;
using JalvaVan.Droid.Helpers;
using JalvaVan.Models.Hotels;
using JalvaVan.ViewModels.Hotels;
using JalvaVan.ViewModels.Hotels.Enum;
using Android.Widget;
using System;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using JalvaVan.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using JalvaVan.Models.BaseSearchObject;

namespace JalvaVan.Droid.Views.Fragments.Hotels
{
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.TabBarRootContainer, true)]
    [Register("jalvaVan.droid.views.fragments.hotels.ResultHotelsViewController")]
    public class ResultHotelsViewController : BaseFragment<ResultHotelsViewModel>
    {
        /// <summary>
        /// The Tag on each sort button is the int form of its HotelSortType, which
        /// OnSortButtonClick passes to the view model.
        /// </summary>
        ButtonWithIcon PriceButton { get; set; }
        ButtonWithIcon StarsButton { get; set; }
        ButtonWithIcon RatingButton { get; set; }
        ButtonWithIcon DistanceButton { get; set; }
        Button MapButton { get; set;}
        Button FilterButton { get; set; }

        TextView _travelLabel;
        MvxRecyclerView _resultTable;
        private HotelResultsAdapter _adapter;
        private ImageView _priceImageView;
        private ImageView _starsImageView;
        private ImageView _ratingImageView;
        private ImageView _distanceImageView;

        protected override int FragmentId => Resource.Layout.ResultHotelsViewController;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            this.Title = ViewModel.Title;

            return view;
        }

        protected override void BindControls()
        {
            base.BindControls();
            var set = this.CreateBindingSet<ResultHotelsViewController, ResultHotelsViewModel>();
            set.Bind(this._travelLabel).For("Text").To("HotelDateAndGuestAndRoom");
            set.Bind(PriceButton).For("Text").To("TextPrice");
            set.Bind(StarsButton).For("Text").To("TextStars");
            set.Bind(RatingButton).For("Text").To("TextRating");
            set.Bind(DistanceButton).For("Text").To("TextDistance");
            set.Bind(MapButton).To("OpenMapResultsCommand");
            set.Bind(FilterButton).To("ShowFilterViewCommand");
            set.Apply();
            
            // Each dictionary entry pairs a view with a binding description in "target source"
            // form: here the map button's Text to TextMap, and below the filter button's Text to
            // TextLastFilterButton.
            this.AddBindings(this, new Dictionary<object, string>()
            {
                {MapButton, "Text TextMap" }
            });

            this.AddBindings(this, new Dictionary<object, string>()
            {
                {FilterButton, "Text TextLastFilterButton" }
            });
        }

        protected override void InitControls(View view)
        {
            base.InitControls(view);
            
            MapButton = view.FindViewById<Button>(Resource.Id.mapResultsButton);
            FilterButton = view.FindViewById<Button>(Resource.Id.lastFilterButton);
            _travelLabel = view.FindViewById<TextView>(Resource.Id.travelDateAndGuests);
            PriceButton = view.FindViewById<ButtonWithIcon>(Resource.Id.priceView);
            // Every sort button holds its own icon view under the same id, so the search is done
            // inside that button and not in the whole layout.
            _priceImageView = PriceButton.FindViewById<ImageView>(Resource.Id.buttonIconResult);
            // Price starts as the marked sort: it gets the default sort icon and its icon view is
            // shown, while the other three keep whatever the layout gives them.
            PriceButton.Tag = (int)HotelSortType.PRICE;
            PriceButton.SetIcon(Resource.Mipmap.sortIcon);
            _priceImageView.Visibility = ViewStates.Visible;
            
            StarsButton = view.FindViewById<ButtonWithIcon>(Resource.Id.startsView);
            _starsImageView = StarsButton.FindViewById<ImageView>(Resource.Id.buttonIconResult);
            StarsButton.Tag = (int)HotelSortType.STARS;

            RatingButton = view.FindViewById<ButtonWithIcon>(Resource.Id.ratingView);
            _ratingImageView = RatingButton.FindViewById<ImageView>(Resource.Id.buttonIconResult);
            RatingButton.Tag = (int)HotelSortType.RATING;

            DistanceButton = view.FindViewById<ButtonWithIcon>(Resource.Id.distantceView);
            _distanceImageView = DistanceButton.FindViewById<ImageView>(Resource.Id.buttonIconResult);
            DistanceButton.Tag = (int)HotelSortType.DISTANCE;

            SetThemeButtons();
            InitResultTable(view);
        }

        private void SetThemeButtons()
        {
        }

        private void InitResultTable(View view)
        {
            _resultTable = view.FindViewById<MvxRecyclerView>(Resource.Id.resultList);
            if (_resultTable != null)
            {
                _adapter = new HotelResultsAdapter(Activity, BindingContext as IMvxAndroidBindingContext){ViewModel = ViewModel};
                    // Declared as LinearLayoutManager because GridLayoutManager derives from it,
                    // so one variable holds either kind.
                    LinearLayoutManager layoutManager;
                    if (Helpers.Utils.IsTablet(Context))
                    {
                        // Tablets get two columns; phones get the default vertical single-column
                        // list.
                        layoutManager = new GridLayoutManager(Context, 2);
                    }
                    else
                    {
                        layoutManager = new LinearLayoutManager(Context);
                    }
                    _resultTable.SetLayoutManager(layoutManager);
                    _resultTable.Adapter = _adapter;
                }
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            // All four buttons share one handler, which tells them apart by sender and Tag.
            PriceButton.Click += OnSortButtonClick;
            StarsButton.Click += OnSortButtonClick;
            RatingButton.Click += OnSortButtonClick;
            DistanceButton.Click += OnSortButtonClick;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            PriceButton.Click -= OnSortButtonClick;
            StarsButton.Click -= OnSortButtonClick;
            RatingButton.Click -= OnSortButtonClick;
            DistanceButton.Click -= OnSortButtonClick;
        }

        void OnSortButtonClick(object sender, EventArgs e)
        {
            // The sender is one of the four ButtonWithIcon instances this handler was attached to
            // in SubscribeEvents.
            var button = sender as ButtonWithIcon;

            // Every icon and icon view is reset first, so only the clicked button ends up marked.
            PriceButton.ClearIcon();
            StarsButton.ClearIcon();
            RatingButton.ClearIcon();
            DistanceButton.ClearIcon();
            
            _priceImageView.Visibility = ViewStates.Gone;
            _starsImageView.Visibility = ViewStates.Gone;
            _ratingImageView.Visibility = ViewStates.Gone;
            _distanceImageView.Visibility = ViewStates.Gone;
            
            button.FindViewById<ImageView>(Resource.Id.buttonIconResult).Visibility = ViewStates.Visible;
            // Sorting runs before the direction is read, so GetImageSort reports the state after
            // this click.
            ViewModel.SortResultCommand.Execute((int)button.Tag);
            var sortDirecction = ViewModel.GetImageSort((int)button.Tag);
            
            var resourceId = 0;

            // An answer of "sortDown" shows the up icon; any other answer, including null, shows
            // the default sortIcon.
            if (sortDirecction == "sortDown")
            {
                resourceId = Resource.Mipmap.sortIconUp;
            }
            else
            {
                resourceId = Resource.Mipmap.sortIcon;
            }

            button.SetIcon(resourceId);
        }
    }
}
