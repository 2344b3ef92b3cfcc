// Stand-in for Android's android.telephony.TelephonyManager (Mono.Android): the device has no phone radio.
namespace Android.Telephony
{
    public enum PhoneType { None = 0, Gsm = 1, Cdma = 2, Sip = 3 }

    public class TelephonyManager : Java.Lang.Object
    {
        internal static readonly TelephonyManager Instance = new TelephonyManager();
        public string NetworkOperatorName => "";
        public PhoneType PhoneType => PhoneType.None;
    }
}
