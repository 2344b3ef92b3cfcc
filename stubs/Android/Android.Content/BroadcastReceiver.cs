// Stand-in for Android's android.content.BroadcastReceiver, [BroadcastReceiver] and dialog interfaces
// (Mono.Android): a broadcast to a receiver class calls a new receiver's OnReceive.
using System;
using Android.OS;

namespace Android.Content
{
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver()
        {
        }

        protected BroadcastReceiver(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public abstract void OnReceive(Context context, Intent intent);

        internal static void Send(Intent intent)
        {
            // An intent that names no receiver class is dropped here, where Android delivers it to
            // each registered receiver whose intent filter matches it.
            if (intent.ComponentType == null)
                return;
            Looper.MainLooper.Post(() =>
            {
                var app = Android.App.Application.Context;
                var receiver = (BroadcastReceiver)Activator.CreateInstance(intent.ComponentType);
                receiver.OnReceive(app, intent);
            });
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
    }

    public interface IDialogInterface : Android.Runtime.IJavaObject
    {
        void Cancel();
        void Dismiss();
    }

    public interface IDialogInterfaceOnClickListener : Android.Runtime.IJavaObject
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    public enum DialogButtonType { Neutral = -3, Negative = -2, Positive = -1 }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) => Which = which;
        public int Which { get; }
    }
}
