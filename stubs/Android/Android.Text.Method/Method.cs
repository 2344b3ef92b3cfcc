// Stand-in for Android's android.text.method movement methods (Mono.Android): kept as data.
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Text.Method
{
    /// <summary>
    /// LinkMovementMethod.OnTouchEvent always returns false in this stub, unlike Android, which
    /// follows tapped links.
    /// </summary>
    public interface IMovementMethod : IJavaObject
    {
    }

    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        static LinkMovementMethod instance;

        public static IMovementMethod Instance => instance ??= new LinkMovementMethod();

        public virtual bool OnTouchEvent(TextView widget, ISpannable buffer, MotionEvent e) => false;
    }
}
