/*
 * Binds each Bluetooth device row of an MvvmCross recycler list and turns a finger release on the
 * row's Connect button into an OnConnectDevice call. OnBindViewHolder lets the base adapter bind
 * first, then fills the name, labels the button and stores the row position in the button's Tag.
 * OnConnectTouch reads that Tag back to look up the device, so the Tag must match the position the
 * row was last bound to. A single timestamp field, shared by all rows, throttles these calls.
 */
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCrossLib.Helper;
using MvvmCrossLib.Model;
using System;

namespace MvvmCrossLib.Droid.Adapters
{
    public class BluetoothDeviceListAdapter : MvxRecyclerAdapter
    {
        public delegate void ConnectDeviceDelegate(BluetoothDevice device);
        public ConnectDeviceDelegate OnConnectDevice;
        /// <summary>
        /// Time of the last accepted Connect release, in the units DateTimeHelper.NowMillis
        /// returns. It starts at zero and is shared by every row, so a press on one row also holds
        /// back presses on the others.
        /// </summary>
        double _buttonConnectClickThreshold;

        public BluetoothDeviceListAdapter(IMvxAndroidBindingContext bindingContext)
          : base(bindingContext)
        {
        }

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            base.OnBindViewHolder(holder, position);
         
            var view = holder.ItemView;

            // Items that are not BluetoothDevice instances keep only the base binding.
            BluetoothDevice item = GetItem(position) as BluetoothDevice;
            if (item != null && view != null)
            {
                TextView nameView = view.FindViewById<TextView>(Resource.Id.DeviceName);
                nameView.Text = item.Name;

                Button connectButton = view.FindViewById<Button>(Resource.Id.ConnectButton);
                connectButton.Text = "Connect";
                connectButton.FocusableInTouchMode = false;

                connectButton.Touch += OnConnectTouch;
                connectButton.Tag = position;

            }
        }

        void OnDetachCell(object sender, View.ViewDetachedFromWindowEventArgs e)
        {
            View currView = sender as View;
            if (currView == null)
                return;

            Button connectButton = currView.FindViewById<Button>(Resource.Id.ConnectButton);

            connectButton.Touch -= OnConnectTouch;
        }

        void OnConnectTouch(object sender, View.TouchEventArgs evt)
        {
            // Only the finger-up action is handled, so one tap gives at most one call.
            if (evt.Event.Action == MotionEventActions.Up)
            {
                Button currButton = sender as Button;
                if (currButton == null)
                    return;

                // A release within 2500 of the last accepted one is dropped. With the last at
                // 10000, a release at 11000 is ignored and one at 12500 goes through.
                if (_buttonConnectClickThreshold + 2500 > DateTimeHelper.NowMillis())
                    return;

                _buttonConnectClickThreshold = DateTimeHelper.NowMillis();

                int position = (int)currButton.Tag;

                BluetoothDevice device = GetItem(position) as BluetoothDevice;

                if (device != null)
                {
                    OnConnectDevice?.Invoke(device);
                }
            }
        }

    }


}
