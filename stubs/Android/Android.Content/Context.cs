// Stand-in for Android's android.content.Context and ContextWrapper (Mono.Android): every context works
// on the one device (data folder, resources, system services, starting activities and services).
using System;
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.StandIn;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity";
        public const string AlarmService = "alarm";
        public const string BluetoothService = "bluetooth";
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string NotificationService = "notification";
        public const string TelephonyService = "phone";
        public const string WindowService = "window";

        protected Context()
        {
        }

        protected Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public virtual Context ApplicationContext => Application.Context;
        public virtual Resources Resources => Resources.Instance;
        public virtual Resources.Theme Theme => Resources.Instance.AppTheme;
        /// <summary>
        /// The package name comes from the app assembly's name in lower case, not from a manifest.
        /// </summary>
        public virtual string PackageName => (Device.App?.GetName().Name ?? "app").ToLowerInvariant();
        public virtual PackageManager PackageManager => PackageManager.Instance;
        public virtual ContentResolver ContentResolver => ContentResolver.Instance;
        public virtual ApplicationInfo ApplicationInfo => new ApplicationInfo();

        public virtual Java.IO.File FilesDir => Folder("files");
        public virtual Java.IO.File CacheDir => Folder("cache");
        /// <summary>
        /// External files live under the device's data folder here and the folder is always
        /// created, where Android can return null when shared storage is unavailable.
        /// </summary>
        public virtual Java.IO.File GetExternalFilesDir(string type) => Folder(type == null ? "external" : Path.Combine("external", type));

        static Java.IO.File Folder(string name)
        {
            var path = Path.Combine(Device.DataDirectory, name);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        public virtual Java.Lang.Object GetSystemService(string name) => SystemServices.Get(name, this);

        public string GetString(int resId) => Resources.GetString(resId);
        public Drawable GetDrawable(int id) => Resources.GetDrawable(id);
        /// <summary>
        /// Every permission counts as granted here, where Android returns Denied for one the user
        /// has not granted.
        /// </summary>
        public virtual Permission CheckSelfPermission(string permission) => Permission.Granted;

        public virtual void StartActivity(Intent intent) => Activity.Start(intent);
        public virtual ComponentName StartService(Intent service) => Service.Start(service);
        public virtual ComponentName StartForegroundService(Intent service) => Service.Start(service);
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper(Context @base) => BaseContext = @base;

        protected ContextWrapper(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public Context BaseContext { get; private set; }

    }

    /// <summary>The device's own context (ContextImpl): the base of applications, services and activities.</summary>
    internal sealed class DeviceContext : Context
    {
        public static readonly DeviceContext Instance = new DeviceContext();
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string packageName, string className)
        {
            PackageName = packageName;
            ClassName = className;
        }

        public string PackageName { get; }
        public string ClassName { get; }
        public override string ToString() => "ComponentInfo{" + PackageName + "/" + ClassName + "}";
    }

    public sealed class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Instance = new ContentResolver();
    }
}
