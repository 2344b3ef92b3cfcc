// Stand-in for Android's android.app notifications, PendingIntent, AlarmManager and ActivityManager
// (Mono.Android): notifications and alarms are kept on the device to show and fire.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.StandIn;

namespace Android.App
{
    public class Notification : Java.Lang.Object, IParcelable
    {
        public const string ExtraTitle = "android.title";
        public const string ExtraText = "android.text";
        public const string ExtraBigText = "android.bigText";

        public Bundle Extras { get; } = new Bundle();
        public string ChannelId { get; set; }
        public int Icon { get; set; }
        public int Color { get; set; }
        public NotificationFlags Flags { get; set; }
        public PendingIntent ContentIntent { get; set; }
        public IList<Action> Actions { get; } = new List<Action>();

        public override string ToString() => $"{Extras.GetString(ExtraTitle)}: {Extras.GetString(ExtraBigText) ?? Extras.GetString(ExtraText)}";

        public class Action : Java.Lang.Object
        {
            public Action(int icon, string title, PendingIntent intent) => (Icon, Title, ActionIntent) = (icon, title, intent);
            public int Icon { get; }
            public string Title { get; }
            public PendingIntent ActionIntent { get; }
        }
    }

    [Flags]
    public enum NotificationFlags { OngoingEvent = 2, AutoCancel = 16, ForegroundService = 64 }

    [Flags]
    public enum NotificationDefaults { All = -1, Sound = 1, Vibrate = 2, Lights = 4 }

    public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4 }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, Java.Lang.ICharSequence name, NotificationImportance importance) => (Id, Name, Importance) = (id, name?.ToString(), importance);
        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public string Description { get; set; }
    }

    public class NotificationManager : Java.Lang.Object
    {
        internal static readonly NotificationManager Instance = new NotificationManager();
        readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();

        public void Notify(int id, Notification notification)
        {
            lock (Device.notifications)
                Device.notifications[id] = notification;
            Device.WriteLog('I', "NotificationManager", $"notify #{id} {notification}");
        }

        public void Cancel(int id)
        {
            lock (Device.notifications)
                Device.notifications.Remove(id);
        }

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (channels)
                channels[channel.Id] = channel;
        }

        public NotificationChannel GetNotificationChannel(string channelId)
        {
            lock (channels)
                return channels.TryGetValue(channelId, out var c) ? c : null;
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        Mutable = 0x2000000,
        Immutable = 0x4000000,
        UpdateCurrent = 0x8000000,
        CancelCurrent = 0x10000000,
        NoCreate = 0x20000000,
        OneShot = 0x40000000,
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        enum Kind { Activity, Broadcast, Service }

        static readonly List<PendingIntent> all = new List<PendingIntent>();
        readonly Kind kind;
        readonly int requestCode;

        PendingIntent(Kind kind, int requestCode, Intent intent) => (this.kind, this.requestCode, Intent) = (kind, requestCode, intent);

        /// <summary>The intent it sends.</summary>
        public Intent Intent { get; private set; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => Get(Kind.Activity, requestCode, intent, flags);
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => Get(Kind.Broadcast, requestCode, intent, flags);
        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => Get(Kind.Service, requestCode, intent, flags);

        static PendingIntent Get(Kind kind, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            lock (all)
            {
                var existing = all.Find(p => p.kind == kind && p.requestCode == requestCode && p.Intent.FilterEquals(intent));
                // Only NoCreate, CancelCurrent and UpdateCurrent are looked at; OneShot, Mutable
                // and Immutable are ignored, so unlike Android a OneShot intent can be sent again.
                if (flags.HasFlag(PendingIntentFlags.NoCreate))
                    return existing;
                if (existing != null && flags.HasFlag(PendingIntentFlags.CancelCurrent))
                    all.Remove(existing);
                else if (existing != null)
                {
                    if (flags.HasFlag(PendingIntentFlags.UpdateCurrent))
                        existing.Intent = new Intent(intent);
                    return existing;
                }
                var created = new PendingIntent(kind, requestCode, new Intent(intent));
                all.Add(created);
                return created;
            }
        }

        /// <summary>Delivers the intent: starts the activity (a new task), sends the broadcast or starts the service.</summary>
        public void Send()
        {
            var intent = new Intent(Intent);
            switch (kind)
            {
                case Kind.Activity:
                    Android.App.Activity.Start(intent.AddFlags(ActivityFlags.NewTask));
                    break;
                case Kind.Broadcast:
                    BroadcastReceiver.Send(intent);
                    break;
                default:
                    Service.Start(intent);
                    break;
            }
        }

        /// <summary>
        /// Cancel only drops this object from the lookup list, and Send does not check it. A
        /// cancelled or replaced PendingIntent still delivers here, where Android throws
        /// PendingIntent.CanceledException.
        /// </summary>
        public void Cancel()
        {
            lock (all)
                all.Remove(this);
        }
    }

    public enum AlarmType { RtcWakeup = 0, Rtc = 1, ElapsedRealtimeWakeup = 2, ElapsedRealtime = 3 }

    public class AlarmManager : Java.Lang.Object
    {
        internal static readonly AlarmManager Instance = new AlarmManager();
        readonly List<Alarm> alarms = new List<Alarm>();

        /// <summary>A set alarm: when it fires next (device clock, SystemClock.ElapsedRealtime ms), how often, what it sends.</summary>
        public sealed class Alarm
        {
            internal Alarm(long due, long interval, PendingIntent operation) => (Due, IntervalMillis, Operation) = (due, interval, operation);
            public long Due { get; internal set; }
            public long IntervalMillis { get; }
            public PendingIntent Operation { get; }
        }

        internal IReadOnlyList<Alarm> Alarms
        {
            get { lock (alarms) return alarms.ToList(); }
        }

        /// <summary>
        /// Alarms fire at their exact due time here. On Android since KitKat, Set and SetRepeating
        /// are inexact and may be deferred, and non-wakeup types wait while the device sleeps.
        /// </summary>
        public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation) => Schedule(type, triggerAtMillis, 0, operation);
        public void SetRepeating(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation) => Schedule(type, triggerAtMillis, intervalMillis, operation);

        public void Cancel(PendingIntent operation)
        {
            lock (alarms)
                foreach (var alarm in alarms.Where(a => a.Operation == operation).ToList())
                {
                    alarms.Remove(alarm);
                    Looper.MainLooper.RemoveTimers(alarm);
                }
        }

        void Schedule(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
        {
            Cancel(operation);
            long now = SystemClock.ElapsedRealtime();
            long due = type == AlarmType.Rtc || type == AlarmType.RtcWakeup ? now + (triggerAtMillis - Java.Lang.JavaSystem.CurrentTimeMillis()) : triggerAtMillis;
            var alarm = new Alarm(due, intervalMillis, operation);
            lock (alarms)
                alarms.Add(alarm);
            Post(alarm);
        }

        void Post(Alarm alarm) => Looper.MainLooper.Post(() => Fire(alarm), alarm.Due - SystemClock.ElapsedRealtime(), token: alarm, timer: true);

        void Fire(Alarm alarm)
        {
            lock (alarms)
            {
                if (!alarms.Contains(alarm))
                    return;
                if (alarm.IntervalMillis <= 0)
                    alarms.Remove(alarm);
            }
            Device.WriteLog('I', "AlarmManager", "fire " + alarm.Operation.Intent);
            if (alarm.IntervalMillis > 0)
            {
                long now = SystemClock.ElapsedRealtime();
                while (alarm.Due <= now)
                    alarm.Due += alarm.IntervalMillis;
                Post(alarm);
            }
            alarm.Operation.Send();
        }
    }

    public class ActivityManager : Java.Lang.Object
    {
        internal static readonly ActivityManager Instance = new ActivityManager();

        /// <summary>
        /// The figures come from this process's garbage-collector heap, not from the device's
        /// memory as on Android, and this MemoryInfo has no Threshold or LowMemory to fill.
        /// </summary>
        public void GetMemoryInfo(MemoryInfo outInfo)
        {
            var info = GC.GetGCMemoryInfo();
            outInfo.TotalMem = info.TotalAvailableMemoryBytes;
            outInfo.AvailMem = Math.Max(0, info.TotalAvailableMemoryBytes - GC.GetTotalMemory(false));
        }

        public class MemoryInfo : Java.Lang.Object
        {
            public long AvailMem { get; set; }
            public long TotalMem { get; set; }
        }
    }
}
