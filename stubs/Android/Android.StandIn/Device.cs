// Part of the Android stand-in (no Android counterpart): the one running device, which installs and
// launches the app, owns the UI thread and clock, and keeps what a phone would show.
using System;
using System.Collections.Generic;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.StandIn
{
    /// <summary>The device the app runs on (one per process).</summary>
    public static class Device
    {
        static readonly object gate = new object();
        internal static readonly List<Activity> activities = new List<Activity>();
        internal static readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
        internal static readonly List<Dialog> dialogs = new List<Dialog>();
        internal static readonly Dictionary<int, Notification> notifications = new Dictionary<int, Notification>();
        static readonly List<string> urls = new List<string>();
        static readonly List<string> log = new List<string>();
        static readonly List<Exception> crashes = new List<Exception>();
        static readonly List<KeyValuePair<string, Bundle>> events = new List<KeyValuePair<string, Bundle>>();
        static int requests;
        static int hostBusy;
        static int sleeping;

        /// <summary>The folder that holds all app data (files, cache, external, device.log).</summary>
        public static string DataDirectory { get; private set; } = Path.Combine(Path.GetTempPath(), "standin-device");

        /// <summary>The installed app's assembly.</summary>
        public static Assembly App { get; private set; }

        /// <summary>The running [Application] object, once launched.</summary>
        public static Application Application { get; internal set; }

        /// <summary>Installs the app: its data lives in <paramref name="dataDirectory"/>, its resources are read
        /// from the Resources folder beside the assembly.</summary>
        public static void Install(Assembly app, string dataDirectory)
        {
            if (App != null)
                Reset();
            hostBusy = PoolBusy() - Volatile.Read(ref sleeping);
            App = app;
            DataDirectory = Path.GetFullPath(dataDirectory);
            foreach (var dir in new[] { "files", "cache", "external" })
                System.IO.Directory.CreateDirectory(Path.Combine(DataDirectory, dir));
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Path.Combine(DataDirectory, "files"));
            ResourceTable.Load(app);
        }

        /// <summary>Ends the installed app as if its process died and its data were wiped: activities, dialogs,
        /// services, notifications, alarms and queued work are dropped (no callbacks run) and the records cleared.</summary>
        public static void Reset() => RunOnUiThread(() =>
        {
            Generation++;
            foreach (var alarm in Alarms)
            {
                AlarmManager.Instance.Cancel(alarm.Operation);
                alarm.Operation.Cancel();
            }
            lock (notifications)
            {
                foreach (var n in notifications.Values)
                    n.ContentIntent?.Cancel();
                notifications.Clear();
            }
            Looper.MainLooper.Remove(null, int.MinValue, null);
            activities.Clear();
            services.Clear();
            dialogs.Clear();
            lock (gate)
            {
                urls.Clear();
                log.Clear();
                crashes.Clear();
                events.Clear();
            }
            Application = null;
        });

        /// <summary>Starts the app as the launcher does: the [Application] class (ctor, OnCreate), then the
        /// MainLauncher activity. Runs on the UI thread; wait with <see cref="WaitForIdle"/>.</summary>
        public static void Launch()
        {
            Looper.MainLooper.Post(() =>
            {
                var main = App.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                    ?? throw new InvalidOperationException("no [Activity(MainLauncher = true)] in " + App.GetName().Name);
                var intent = new Intent(Android.App.Application.Context, main);
                intent.SetAction(Intent.ActionMain).AddFlags(ActivityFlags.NewTask);
                Activity.Start(intent);
            });
        }

        internal static Application CreateApplication()
        {
            var type = App?.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null) ?? typeof(Application);
            var app = (Application)(type.GetConstructor(Type.EmptyTypes) != null
                ? Activator.CreateInstance(type)
                : Activator.CreateInstance(type, IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer));
            Application = app;
            app.OnCreate();
            return app;
        }

        /// <summary>Runs <paramref name="action"/> on the UI thread and waits for it; its exception is rethrown.</summary>
        public static void RunOnUiThread(Action action) => RunOnUiThread<object>(() => { action(); return null; });

        /// <summary>Runs <paramref name="func"/> on the UI thread and returns its result.</summary>
        public static T RunOnUiThread<T>(Func<T> func)
        {
            var looper = Looper.MainLooper;
            if (looper.IsCurrentThread)
                return func();
            T result = default;
            ExceptionDispatchInfo error = null;
            using var done = new ManualResetEventSlim();
            looper.Post(() =>
            {
                try { result = func(); }
                catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); }
                finally { done.Set(); }
            });
            done.Wait();
            error?.Throw();
            return result;
        }

        /// <summary>Waits until the UI thread has nothing to run (posted work, messages due within a second,
        /// alarms due so far), no request is on the network and the thread pool is quiet; false on timeout.</summary>
        public static bool WaitForIdle(TimeSpan timeout)
        {
            var looper = Looper.MainLooper;
            var clock = Stopwatch.StartNew();
            int quiet = 0;
            while (true)
            {
                long horizon = Math.Min(1000, (long)(timeout - clock.Elapsed).TotalMilliseconds);
                quiet = looper.IsIdle(horizon) && Volatile.Read(ref requests) == 0 && PoolIdle() ? quiet + 1 : 0;
                if (quiet >= 3)
                    return true;
                if (clock.Elapsed >= timeout)
                    return false;
                looper.WaitChange(10);
            }
        }

        /// <summary>No thread-pool thread but the caller's and the host's (a test runner's, counted at Install) runs
        /// work, and none is queued.</summary>
        static bool PoolIdle() => PoolBusy() - Volatile.Read(ref sleeping) <= hostBusy && ThreadPool.PendingWorkItemCount == 0;

        /// <summary>Counts the installs the app's links (Bluetooth) belong to: Reset ends them.</summary>
        internal static int Generation { get; private set; }

        /// <summary>Blocks the calling thread until the device clock reaches <paramref name="due"/>, as hardware that
        /// answers in its own time does (an oximeter's next frame), or for good once the links of
        /// <paramref name="generation"/> have ended; a pool thread waiting here counts as idle.</summary>
        internal static void SleepUntil(long due, int generation)
        {
            bool pool = Thread.CurrentThread.IsThreadPoolThread;
            if (pool)
                Interlocked.Increment(ref sleeping);
            try
            {
                while (SystemClock.ElapsedRealtime() < due || generation != Generation)
                    Thread.Sleep(10);
            }
            finally
            {
                if (pool)
                    Interlocked.Decrement(ref sleeping);
            }
        }

        static int PoolBusy()
        {
            ThreadPool.GetMaxThreads(out int max, out _);
            ThreadPool.GetAvailableThreads(out int available, out _);
            return max - available - (Thread.CurrentThread.IsThreadPoolThread ? 1 : 0);
        }

        /// <summary>Waits until <paramref name="condition"/> (checked on the UI thread) holds; false on timeout.</summary>
        public static bool WaitFor(Func<bool> condition, TimeSpan timeout)
        {
            var clock = Stopwatch.StartNew();
            while (!RunOnUiThread(condition))
            {
                if (clock.Elapsed >= timeout)
                    return false;
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>Moves the device clock (SystemClock.ElapsedRealtime) on: messages and alarms that become due run.</summary>
        public static void AdvanceTime(TimeSpan time)
        {
            SystemClock.Advance((long)time.TotalMilliseconds);
            Looper.MainLooper.Wake();
        }

        /// <summary>Presses Back: cancels the top dialog when it is cancelable, else the top activity's OnBackPressed.</summary>
        public static void Back() => RunOnUiThread(() =>
        {
            if (dialogs.LastOrDefault() is Dialog dialog)
            {
                if (dialog.Cancelable)
                    dialog.Cancel();
            }
            else
                TopActivity?.OnBackPressed();
        });

        /// <summary>Opens a posted notification as a tap would: sends its content intent (and removes it when auto-cancel).</summary>
        public static void OpenNotification(int id) => RunOnUiThread(() =>
        {
            var n = notifications[id];
            if (n.Flags.HasFlag(NotificationFlags.AutoCancel))
                notifications.Remove(id);
            n.ContentIntent?.Send();
        });

        /// <summary>The activity on top, or null when the app shows none.</summary>
        public static Activity TopActivity => activities.LastOrDefault();

        /// <summary>The activity stack, bottom first.</summary>
        public static IReadOnlyList<Activity> Activities => activities.ToList();

        /// <summary>The dialogs on screen, topmost last (AlertDialog, DatePickerDialog, dialog fragments' dialogs ...).</summary>
        public static IReadOnlyList<Dialog> Dialogs => dialogs.ToList();

        /// <summary>The posted notifications by id.</summary>
        public static IReadOnlyDictionary<int, Notification> Notifications => new Dictionary<int, Notification>(notifications);

        /// <summary>The alarms set with AlarmManager.</summary>
        public static IReadOnlyList<AlarmManager.Alarm> Alarms => AlarmManager.Instance.Alarms;

        /// <summary>Urls opened in the browser (ACTION_VIEW intents).</summary>
        public static IReadOnlyList<string> OpenedUrls { get { lock (gate) return urls.ToList(); } }

        /// <summary>The log (Android.Util.Log and device lines), oldest first; also in DataDirectory/device.log.</summary>
        public static IReadOnlyList<string> Log { get { lock (gate) return log.ToList(); } }

        /// <summary>Exceptions that escaped work on the UI thread (a phone would show "app has stopped").</summary>
        public static IReadOnlyList<Exception> Crashes { get { lock (gate) return crashes.ToList(); } }

        /// <summary>Events logged to Firebase analytics: name and parameters.</summary>
        public static IReadOnlyList<KeyValuePair<string, Bundle>> AnalyticsEvents { get { lock (gate) return events.ToList(); } }

        internal static void OpenUrl(string url)
        {
            lock (gate) urls.Add(url);
            WriteLog('I', "Browser", url);
        }

        internal static void AddEvent(string name, Bundle parameters)
        {
            lock (gate) events.Add(new KeyValuePair<string, Bundle>(name, parameters));
            WriteLog('I', "FirebaseAnalytics", name + " " + parameters);
        }

        internal static void Crash(Exception ex)
        {
            lock (gate) crashes.Add(ex);
            WriteLog('E', "AndroidRuntime", "FATAL EXCEPTION: main\n" + ex);
        }

        /// <summary>Counts work off the UI thread that will post back (network requests, filtering).</summary>
        internal static void Work(int delta) => Interlocked.Add(ref requests, delta);

        internal static void WriteLog(char level, string tag, string message)
        {
            var line = $"{DateTime.Now:MM-dd HH:mm:ss.fff} {level} {tag}: {message}";
            lock (gate)
            {
                log.Add(line);
                try { File.AppendAllText(Path.Combine(DataDirectory, "device.log"), line + "\n"); }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
        }
    }
}
