// Stand-in for Android's android.text.format.DateFormat (Mono.Android): the device's date format.
using Android.Content;

namespace Android.Text.Format
{
    public class DateFormat : Java.Lang.Object
    {
        public static Java.Text.DateFormat GetDateFormat(Context context) => new Java.Text.DateFormat();
    }
}
