using Android.Text;
using Android.Text.Method;
using Android.Views;

namespace MvvmCrossLib.Droid.UI
{
    /// <summary>
    /// Link movement method that also raises OnClick with an empty string on every touch event,
    /// including move and up. The touched link is never identified.
    /// </summary>
    public class MvxMovementMethod : LinkMovementMethod
    {
        public delegate void OnClickLinkDelegate(string link);

        public OnClickLinkDelegate OnClick;

        public override bool OnTouchEvent(Android.Widget.TextView widget, ISpannable buffer, MotionEvent evt)
        {
            // Runs before the base handling, for any touch on the text and not only on links.
            OnClick?.Invoke("");

            return base.OnTouchEvent(widget, buffer, evt);
        }
    }
}
