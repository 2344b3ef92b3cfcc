// Stand-in for Mono.Android's java.text.DateFormat: the device's short date format.
using System.Globalization;

namespace Java.Text
{
    public class DateFormat : Java.Lang.Object
    {
        public string Format(Java.Util.Date date) => date.Local.ToString("d", CultureInfo.CurrentCulture);
    }
}
