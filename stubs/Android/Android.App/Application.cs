// Stand-in for Android's android.app.Application, Service and [Service] (Mono.Android): the one
// Application object, and services started by intents.
using System;
using System.Threading;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.StandIn;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        public Application() : base(DeviceContext.Instance) { }
        public Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The application context (the running Application, or the device's context before one exists).</summary>
        public static Context Context => (Context)Device.Application ?? DeviceContext.Instance;

        /// <summary>Posts to the UI thread.</summary>
        public static SynchronizationContext SynchronizationContext => Looper.MainLooper.Context;

        public override Context ApplicationContext => this;

        public virtual void OnCreate() { }
    }

    public enum StartCommandResult { StickyCompatibility = 0, Sticky = 1, NotSticky = 2, RedeliverIntent = 3 }

    [Flags]
    public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

    public abstract class Service : ContextWrapper
    {
        int startId;
        int foregroundId;

        protected Service() : base(DeviceContext.Instance) { }
        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Application Application => Device.Application;

        public abstract IBinder OnBind(Intent intent);
        public virtual void OnCreate() { }
        public virtual StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
        public virtual void OnDestroy() { }

        public void StartForeground(int id, Notification notification)
        {
            foregroundId = id;
            NotificationManager.Instance.Notify(id, notification);
        }

        public void StopForeground(bool removeNotification)
        {
            if (removeNotification && foregroundId != 0)
                NotificationManager.Instance.Cancel(foregroundId);
            foregroundId = 0;
        }

        public void StopSelf() => Stop(GetType());

        internal static ComponentName Start(Intent intent)
        {
            var type = intent.ComponentType;
            if (type == null)
                return null;
            Looper.MainLooper.Post(() =>
            {
                if (!Device.services.TryGetValue(type, out var service))
                {
                    service = (Service)Activator.CreateInstance(type);
                    Device.services[type] = service;
                    service.OnCreate();
                }
                // The StartCommandResult from OnStartCommand is discarded; on Android it decides
                // whether the service is restarted after its process is killed.
                service.OnStartCommand(intent, 0, ++service.startId);
            });
            return intent.Component;
        }

        internal static bool Stop(Type type)
        {
            Looper.MainLooper.Post(() =>
            {
                if (type != null && Device.services.Remove(type, out var service))
                    service.OnDestroy();
            });
            return type != null && Device.services.ContainsKey(type);
        }
    }

    /// <summary>
    /// This attribute takes no named properties in this stub, unlike Mono.Android's
    /// ServiceAttribute, which carries Name, Exported and others for the manifest.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }
}
