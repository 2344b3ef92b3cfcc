// Part of the Android stand-in: the system services Context.GetSystemService hands out (one of each on
// the device; the layout inflater is per context).
using Android.App;
using Android.Views;

namespace Android.Content
{
    internal static class SystemServices
    {
        public static Java.Lang.Object Get(string name, Context context) => name switch
        {
            Context.AlarmService => AlarmManager.Instance,
            Context.NotificationService => NotificationManager.Instance,
            Context.InputMethodService => Android.Views.InputMethods.InputMethodManager.Instance,
            Context.LayoutInflaterService => LayoutInflater.From(context),
            Context.ActivityService => ActivityManager.Instance,
            Context.WindowService => WindowManager.Instance,
            Context.ConnectivityService => Android.Net.ConnectivityManager.Instance,
            Context.TelephonyService => Android.Telephony.TelephonyManager.Instance,
            Context.BluetoothService => Android.Bluetooth.BluetoothManager.Instance,
            _ => null,
        };
    }
}
