// Stand-in for Android's android.app.Activity and [Activity] (Mono.Android): activities on the device's
// stack, driven through their lifecycle in Android's order, with a window holding the content view.
using System;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.StandIn;
using Android.Views;

namespace Android.App
{
    public class Activity : ContextThemeWrapper
    {
        /// <summary>Lifecycle stage: 0 new, 1 created, 2 started, 3 resumed, -1 destroyed.</summary>
        internal int State;
        Window window;
        internal bool stopped;

        public Activity() { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Intent Intent { get; set; }
        public Application Application => Device.Application;
        public Window Window => window ??= new Window(this);
        public IWindowManager WindowManager => Android.Views.WindowManager.Instance;
        public View CurrentFocus => Window.CurrentFocus;
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public bool IsFinishing { get; private set; }
        public string Title { get; set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }
        public virtual void OnRestoreInstanceState(Bundle savedInstanceState, PersistableBundle persistentState) { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnAttachFragment(Fragment fragment) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }

        /// <summary>What the Back key does: finish.</summary>
        public virtual void OnBackPressed() => Finish();

        public virtual void SetContentView(int layoutResID) => Window.SetContentView(layoutResID);
        public virtual void SetContentView(View view) => Window.SetContentView(view);
        public View FindViewById(int id) => Window.DecorView.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => Window.FindViewById<T>(id);
        /// <summary>
        /// Always true whatever feature is asked, unlike Android, which returns whether the feature
        /// is supported.
        /// </summary>
        public bool RequestWindowFeature(WindowFeatures featureId) => true;

        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread)
                action();
            else
                Looper.MainLooper.Post(action);
        }

        /// <summary>
        /// Grants every permission, posted to the main looper, with no prompt; Android asks the
        /// user and reports each choice.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) =>
            Looper.MainLooper.Post(() => OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => Permission.Granted).ToArray()));

        /// <summary>Closes the activity (on the UI thread's next pass), returning to the one below.</summary>
        public virtual void Finish()
        {
            if (IsFinishing || State < 0)
                return;
            IsFinishing = true;
            Looper.MainLooper.Post(() =>
            {
                var stack = Device.activities;
                if (stack.LastOrDefault() == this)
                {
                    MoveTo(2);
                    stack.Remove(this);
                    stack.LastOrDefault()?.MoveTo(3);
                }
                else
                    stack.Remove(this);
                MoveTo(-1);
            });
        }

        /// <summary>Hook for the fragment host: called after each lifecycle step.</summary>
        internal virtual void OnStateChanged() { }

        internal void MoveTo(int target)
        {
            while (State != target && State >= 0)
            {
                if (target > State)
                {
                    switch (State)
                    {
                        case 0:
                            // Saved state is always null here, whereas Android passes the saved
                            // bundle when it re-creates an activity.
                            OnCreate(null);
                            State = 1;
                            break;
                        case 1:
                            if (stopped)
                                OnRestart();
                            OnStart();
                            State = 2;
                            if (!stopped)
                                OnPostCreate(null);
                            stopped = false;
                            break;
                        default:
                            OnResume();
                            State = 3;
                            Window.Attach();
                            break;
                    }
                }
                else
                {
                    switch (State)
                    {
                        case 3:
                            OnPause();
                            State = 2;
                            break;
                        case 2:
                            OnStop();
                            State = 1;
                            stopped = true;
                            break;
                        default:
                            OnDestroy();
                            State = -1;
                            Window.Detach();
                            break;
                    }
                }
                OnStateChanged();
            }
        }

        internal static void Start(Intent intent) => Looper.MainLooper.Post(() => Launch(intent));

        static void Launch(Intent intent)
        {
            if (Device.Application == null)
                Device.CreateApplication();
            var type = intent.ComponentType;
            if (type == null)
            {
                // With no activity type, only a view action with data is handled and anything else
                // is just logged, where Android's startActivity throws ActivityNotFoundException.
                if (intent.Action == Intent.ActionView && intent.Data != null)
                    Device.OpenUrl(intent.DataString);
                else
                    Android.Util.Log.Warn("ActivityManager", "No Activity found to handle " + intent);
                return;
            }
            var stack = Device.activities;
            var info = type.GetCustomAttribute<ActivityAttribute>();
            bool singleTop = info?.LaunchMode == LaunchMode.SingleTop || intent.Flags.HasFlag(ActivityFlags.SingleTop);
            int existing = stack.FindLastIndex(a => a.GetType() == type && !a.IsFinishing);
            if (intent.Flags.HasFlag(ActivityFlags.ClearTop) && existing >= 0)
            {
                for (int i = stack.Count - 1; i > existing; i--)
                {
                    var above = stack[i];
                    stack.RemoveAt(i);
                    above.MoveTo(-1);
                }
                if (!singleTop)
                {
                    var old = stack[existing];
                    stack.RemoveAt(existing);
                    old.MoveTo(-1);
                }
            }
            var top = stack.LastOrDefault();
            if (singleTop && top != null && top.GetType() == type)
            {
                top.MoveTo(2);
                top.OnNewIntent(intent);
                top.MoveTo(3);
                return;
            }
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            activity.Title = info?.Label;
            top?.MoveTo(2);
            stack.Add(activity);
            activity.MoveTo(3);
            if (top != null && top.State > 0)
            {
                top.MoveTo(1);
                if (top.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                {
                    top.IsFinishing = true;
                    stack.Remove(top);
                    top.MoveTo(-1);
                }
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    /// <summary>The platform's own (deprecated) fragment: none is ever attached on this device.</summary>
    public class Fragment : Java.Lang.Object
    {
    }

    public enum Result { Canceled = 0, Ok = -1 }
}
