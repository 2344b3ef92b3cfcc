/*
 * Shows the list of Bluetooth devices for a BaseBluetoothViewModel. It turns on the drawer toggle,
 * sets the title, and wires a BluetoothDeviceListAdapter whose connect callback calls the view
 * model's SetConnectedDevice. Swipe-to-refresh is enabled only while the activity's app bar is
 * fully expanded. The app bar listener is kept in fields so OnDestroyView can remove it.
 */
using System;
using Android.Views;
using Android.OS;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.AppBar;
using MvvmCrossLib.Droid.Adapters;
using MvvmCrossLib.Droid.Views.Activities;
using MvvmCrossLib.ViewModel;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.DroidX;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCrossLib.Model;
using AndroidX.SwipeRefreshLayout.Widget;

namespace MvvmCrossLib.Droid.Views.Fragments
{
    public class BluetoothListLayout<TViewModel> : BaseFragment<TViewModel> where TViewModel : BaseBluetoothViewModel<object>
    {
        MvxSwipeRefreshLayout _refreshControl;
        AppBarLayout _appbar;
        EventHandler<AppBarLayout.OffsetChangedEventArgs> _offsetChangedHandler;
        protected override int FragmentId => Resource.Layout.bluetoothListLayout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Must be set before the base call, which reads it to build the drawer toggle.
            ShowHamburgerMenu = true;
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            if (Activity is IMainActivity mainActivity)
            {
                mainActivity.SupportMainActionBar.Title = "Bluetooth devices";
            }

            _refreshControl = view.FindViewById<MvxSwipeRefreshLayout>(Resource.Id.refresher);

            MvxRecyclerView listView = view.FindViewById<MvxRecyclerView>(Resource.Id.DeviceListView);
            if (null != listView)
            {
                // The adapter uses this fragment's binding context, and its OnConnectDevice event
                // carries a row's Connect press to the view model.
                var adapter = new BluetoothDeviceListAdapter((IMvxAndroidBindingContext)BindingContext);
                adapter.OnConnectDevice += OnConnectDevice;
                listView.Adapter = adapter;
                listView.HasFixedSize = true;
                LinearLayoutManager lm = new LinearLayoutManager(Activity);
                listView.SetLayoutManager(lm);

            }

            MvxSwipeRefreshLayout swipeToRefresh = view.FindViewById<MvxSwipeRefreshLayout>(Resource.Id.refresher);
            // The app bar belongs to the activity rather than this view, so it can outlive the
            // fragment's view; that is why its handler is stored and detached in OnDestroyView.
            AppBarLayout appbar = Activity.FindViewById<AppBarLayout>(Resource.Id.appbar);
            if (appbar != null)
            {
                _appbar = appbar;
                _offsetChangedHandler = (object sender, AppBarLayout.OffsetChangedEventArgs args) =>
                {
                    // An offset of 0 means the app bar is fully expanded. Collapsing it gives a
                    // negative offset, which disables pull-to-refresh until it is expanded again.
                    swipeToRefresh.Enabled = (args.VerticalOffset == 0);
                };
                appbar.OffsetChanged += _offsetChangedHandler;
            }

            return view;
        }

        public override void OnDestroyView()
        {
            if (_appbar != null && _offsetChangedHandler != null)
            {
                _appbar.OffsetChanged -= _offsetChangedHandler;
            }
            _appbar = null;
            _offsetChangedHandler = null;
            base.OnDestroyView();
        }

        public override AndroidX.AppCompat.Widget.Toolbar GetToolBar(View view)
        {
            // Returning a toolbar here is what makes the base class install it as the action bar.
            return view.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
        }

        void OnConnectDevice(BluetoothDevice device)
        {
            // Hands the device picked in the adapter to the view model.
            ViewModel.SetConnectedDevice(device);
        }
    }
}
