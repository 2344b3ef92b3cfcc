/*
 * Runs the navigation drawer: it finds the drawer's header title and five menu items, binds the
 * title and fills the item titles from the view model. A selected item is marked checked, the
 * drawer closes, and after a short pause the matching view model command runs. Item titles are not
 * bound, so they are pushed again on every resume and whenever the refreshMenu event fires.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using JalvaVan.ViewModels;
using JalvaVan.Droid.Helpers;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Presenters;
using Google.Android.Material.Navigation;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Binding;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using System.Threading.Tasks;
using System;
using MvvmCrossLib.EventFirer;

namespace JalvaVan.Droid.Views.Fragments
{
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.navigation_frame)]
    [Register("jalvaVan.droid.views.fragments.menu.MenuViewController")]
    public class MenuViewController : BaseFragment<MenuViewModel>, NavigationView.IOnNavigationItemSelectedListener
    {
		#region Override methods and properties

		protected override int FragmentId => Resource.Layout.menu_view;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Bind reads _titleMenu, which InitControls sets, so it must come after the controls
            // are found.
            Bind();

			Utils.HideKeyboard(Activity);
			return view;
		}
		#endregion

		#region Properties

		private NavigationView _navigationView;
        private IMenuItem _previousMenuItem;
		private TextView _titleMenu;

        private IMenuItem _flightMenuItem;
        private IMenuItem _hotelMenuItem;
        private IMenuItem _rentalCarMenuItem;
        private IMenuItem _assistantMenuItem;
        private IMenuItem _settingsMenuItem;
        #endregion
        #region Bind Controls

        private void Bind()
        {
            var set = this.CreateBindingSet<MenuViewController, MenuViewModel>();
            set.Bind(_titleMenu).For(v => v.Text).To(vm => vm.TextTitleMenu);
            set.Apply();
        }

		public override void OnResume()
		{
			base.OnResume();
            // Reapplied on each resume so the item titles follow the view model's current texts.
            SetTitleMenuItem();
		}

        /// <summary>
        /// Menu items are titled by hand because only the header title has a binding; all five
        /// items must already have been found in InitControls.
        /// </summary>
        private void SetTitleMenuItem()
        {
			_flightMenuItem.SetTitle(ViewModel.TextFlightSearch);
			_hotelMenuItem.SetTitle(ViewModel.TextHotelSearch);
			_rentalCarMenuItem.SetTitle(ViewModel.TextRentalCarSearch);
			_assistantMenuItem.SetTitle(ViewModel.TextAssistantTasks);
			_settingsMenuItem.SetTitle(ViewModel.TextSettings);
		}

		#endregion

		#region Methods

		protected override void InitControls(View view)
        {
            base.InitControls(view);
            _navigationView = view.FindViewById<NavigationView>(Resource.Id.navigation_view);
            _navigationView.SetNavigationItemSelectedListener(this);

            // Header 0 is the drawer's first header view, where the title text lives.
            var header = _navigationView.GetHeaderView(0);
            _titleMenu = header.FindViewById<TextView>(Resource.Id.titleMenu);
            var menu = _navigationView.Menu;
            _flightMenuItem = menu.FindItem(Resource.Id.menu_flight);
            _hotelMenuItem = menu.FindItem(Resource.Id.menu_hotel);
            _rentalCarMenuItem = menu.FindItem(Resource.Id.menu_rental_car);
            _assistantMenuItem = menu.FindItem(Resource.Id.menu_assistant);
            _settingsMenuItem = menu.FindItem(Resource.Id.menu_settings);
        }

		public override bool IsCloseFrame()
		{
			return false;
		}

		#endregion

        #region Event Handlers

        /// <summary>
        /// Only one item stays checked: the previous one is unchecked unless it is the same item,
        /// then the new one is made checkable, checked and remembered. Navigate is async void, so
        /// this returns true before navigation happens.
        /// </summary>
        public bool OnNavigationItemSelected(IMenuItem item)
        {
            if (item != _previousMenuItem)
                _previousMenuItem?.SetChecked(false);

            item.SetCheckable(true);
            item.SetChecked(true);
            _previousMenuItem = item;

            Navigate(item.ItemId);

            return true;

        }

        /// <summary>
        /// Closes every drawer, waits 250 ms, then runs the command for the item id; an id outside
        /// the five items does nothing, though the item stays checked.
        /// </summary>
        private async void Navigate(int itemId)
        {
            (Activity as StartView).DrawerLayout.CloseDrawers();
            await Task.Delay(TimeSpan.FromMilliseconds(250));

            switch (itemId)
            {
                case Resource.Id.menu_flight:
                    ViewModel.ShowFlightSearchCommand.Execute();
                    break;
                case Resource.Id.menu_hotel:
                    ViewModel.ShowHotelsQueryCommand.Execute();
                    break;
                case Resource.Id.menu_rental_car:
                    ViewModel.ShowRentalCarQueryCommand.Execute();
                    break;
                case Resource.Id.menu_assistant:
                    ViewModel.ShowAssistantLastQueryCommand.Execute();
                    break;
                case Resource.Id.menu_settings:
                    ViewModel.ShowSettingsCommand.Execute();
                    break;
                default:
                    break;

            }
        }


		#endregion

		#region Subscribe Events

		protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            // The string key and the handler must match those in UnSubscribeEvents for the removal
            // to take effect.
            SafePartnerEventFirer.Instance.Subscribe("refreshMenu", OnRefreshMenu);
        }

		protected override void UnSubscribeEvents()
		{
			base.UnSubscribeEvents();
			SafePartnerEventFirer.Instance.UnSubscribe("refreshMenu", OnRefreshMenu);
		}

		private void OnRefreshMenu(object sender, EventArgs e)
		{
			// The view model refreshes its bound texts (the menu's title) when the language changed.
			ViewModel.ShowMenu();
			// Item titles have no binding, so they are pushed again after the refresh.
			SetTitleMenuItem();
		}

		#endregion
	}
}
