// Stand-in for androidx.core (Xamarin.AndroidX.Core): ContextCompat, PermissionChecker, ActivityCompat
// (all permissions granted), GravityCompat and NotificationCompat.Builder.
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace AndroidX.Core.Content
{
    public class ContextCompat : Java.Lang.Object
    {
        public static Drawable GetDrawable(Context context, int id) => context.GetDrawable(id);
        public static Color GetColor(Context context, int id) => context.Resources.GetColor(id);
        public static int CheckSelfPermission(Context context, string permission) => (int)context.CheckSelfPermission(permission);
        public static void StartForegroundService(Context context, Intent intent) => context.StartForegroundService(intent);
    }

    public sealed class PermissionChecker
    {
        public const int PermissionGranted = 0;
        public static int CheckSelfPermission(Context context, string permission) => (int)context.CheckSelfPermission(permission);
    }
}

namespace AndroidX.Core.App
{
    public class ActivityCompat : Java.Lang.Object
    {
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
    }

    public class NotificationCompat : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(Context context, string channelId) => notification.ChannelId = channelId;

            public Builder SetContentTitle(string title) { notification.Extras.PutString(Notification.ExtraTitle, title); return this; }
            public Builder SetSmallIcon(int icon) { notification.Icon = icon; return this; }
            /// <summary>
            /// The bitmap and the defaults are dropped here, while NotificationCompat stores both
            /// on the notification.
            /// </summary>
            public Builder SetLargeIcon(Bitmap icon) => this;
            public Builder SetColor(int argb) { notification.Color = argb; return this; }
            public Builder SetDefaults(int defaults) => this;
            public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }
            public Builder SetAutoCancel(bool autoCancel) => SetFlag(NotificationFlags.AutoCancel, autoCancel);
            public Builder AddAction(int icon, string title, PendingIntent intent) { notification.Actions.Add(new Notification.Action(icon, title, intent)); return this; }

            public Builder SetStyle(Style style)
            {
                style.Apply(notification);
                return this;
            }

            Builder SetFlag(NotificationFlags flag, bool on)
            {
                notification.Flags = on ? notification.Flags | flag : notification.Flags & ~flag;
                return this;
            }

            /// <summary>
            /// Returns the one Notification this builder keeps filling, so setters called after
            /// Build change a notification already built. NotificationCompat builds a new one on
            /// each call.
            /// </summary>
            public Notification Build() => notification;
        }

        public abstract class Style : Java.Lang.Object
        {
            internal abstract void Apply(Notification notification);
        }

        public class BigTextStyle : Style
        {
            string text;
            public BigTextStyle BigText(string cs) { text = cs; return this; }
            internal override void Apply(Notification notification) => notification.Extras.PutString(Notification.ExtraBigText, text);
        }
    }
}

namespace AndroidX.Core.View
{
    public sealed class GravityCompat
    {
        public const int Start = 0x800003;
        public const int End = 0x800005;
    }
}
