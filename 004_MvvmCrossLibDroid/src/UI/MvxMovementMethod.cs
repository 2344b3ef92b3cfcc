using Android.Text;
using Android.Text.Method;
using Android.Views;

namespace MvvmCrossLib.Droid.UI
{
    /// <summary>
    /// Link movement method that also raises OnClick with an empty string once a touch on the text
    /// is released. The touched link is never identified.
    /// </summary>
    public class MvxMovementMethod : LinkMovementMethod
    {
        public delegate void OnClickLinkDelegate(string link);

        public OnClickLinkDelegate OnClick;

        public override bool OnTouchEvent(Android.Widget.TextView widget, ISpannable buffer, MotionEvent evt)
        {
            // Runs before the base handling, for a released touch anywhere on the text.
            if (evt.Action == MotionEventActions.Up)
            {
                OnClick?.Invoke("");
            }

            return base.OnTouchEvent(widget, buffer, evt);
        }
    }
}
