// Stand-in for Android's android.os.Looper/Handler/Message/SystemClock (Mono.Android): one UI thread
// runs a queue of posted work, delayed messages and due alarms, timed by the device clock.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Android.StandIn;

namespace Android.OS
{
    public sealed class Looper : Java.Lang.Object
    {
        sealed class Entry
        {
            public long Due;
            public Action Run;
            public Handler Owner;
            public int What = int.MinValue;
            public object Token;
            public bool Timer;
        }

        static Looper main;
        readonly object gate = new object();
        readonly List<Entry> queue = new List<Entry>();
        readonly Thread thread;
        bool running;

        Looper()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        /// <summary>The UI thread's looper; it starts on first use.</summary>
        public static Looper MainLooper
        {
            get
            {
                lock (typeof(Looper))
                    return main ??= new Looper();
            }
        }

        public static Looper MyLooper() => main != null && main.IsCurrentThread ? main : null;

        public Thread Thread => thread;
        public bool IsCurrentThread => Thread.CurrentThread == thread;

        internal SynchronizationContext Context { get; } = new LooperContext();

        internal void Post(Action run, long delayMillis = 0, Handler owner = null, int what = int.MinValue, object token = null, bool timer = false)
        {
            lock (gate)
            {
                var entry = new Entry { Due = SystemClock.ElapsedRealtime() + Math.Max(0, delayMillis), Run = run, Owner = owner, What = what, Token = token, Timer = timer };
                int i = queue.Count;
                while (i > 0 && (queue[i - 1].Due > entry.Due))
                    i--;
                queue.Insert(i, entry);
                Monitor.PulseAll(gate);
            }
        }

        internal void Remove(Handler owner, int what, object token)
        {
            lock (gate)
                queue.RemoveAll(e => e.Owner == owner && (what == int.MinValue || e.What == what) && (token == null || Equals(e.Token, token)));
        }

        internal void RemoveTimers(object token)
        {
            lock (gate)
                queue.RemoveAll(e => e.Timer && Equals(e.Token, token));
        }

        internal void Wake()
        {
            lock (gate)
                Monitor.PulseAll(gate);
        }

        /// <summary>True when nothing runs and nothing is due (non-timer work due within <paramref name="horizonMillis"/> counts as due).</summary>
        internal bool IsIdle(long horizonMillis)
        {
            lock (gate)
            {
                if (running)
                    return false;
                long now = SystemClock.ElapsedRealtime();
                return !queue.Exists(e => e.Due <= now || (!e.Timer && e.Due <= now + horizonMillis));
            }
        }

        internal void WaitChange(int millis)
        {
            lock (gate)
                Monitor.Wait(gate, millis);
        }

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(Context);
            while (true)
            {
                Entry next;
                lock (gate)
                {
                    long now = SystemClock.ElapsedRealtime();
                    if (queue.Count == 0 || queue[0].Due > now)
                    {
                        Monitor.PulseAll(gate);
                        int wait = queue.Count == 0 ? 50 : (int)Math.Min(50, queue[0].Due - now);
                        Monitor.Wait(gate, Math.Max(1, wait));
                        continue;
                    }
                    next = queue[0];
                    queue.RemoveAt(0);
                    running = true;
                }
                try
                {
                    next.Run();
                }
                catch (System.Exception ex)
                {
                    Device.Crash(ex);
                }
                finally
                {
                    lock (gate)
                    {
                        running = false;
                        Monitor.PulseAll(gate);
                    }
                }
            }
        }

        sealed class LooperContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => MainLooper.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (MainLooper.IsCurrentThread)
                    d(state);
                else
                    Device.RunOnUiThread(() => d(state));
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }

    public class Handler : Java.Lang.Object
    {

        public Handler() : this(Looper.MyLooper() ?? Looper.MainLooper)
        {
        }

        public Handler(Looper looper) => Looper = looper;

        public Looper Looper { get; }

        public virtual void HandleMessage(Message msg) { }

        public bool Post(Action action) => PostDelayed(action, 0);

        public bool PostDelayed(Action action, long delayMillis)
        {
            Looper.Post(action, delayMillis, this, int.MinValue, action);
            return true;
        }

        public Message ObtainMessage(int what, Java.Lang.Object obj) => new Message { Target = this, What = what, Obj = obj };

        public bool SendMessageDelayed(Message msg, long delayMillis)
        {
            msg.Target = this;
            Looper.Post(() => HandleMessage(msg), delayMillis, this, msg.What, msg.Obj);
            return true;
        }

        public void RemoveMessages(int what) => Looper.Remove(this, what, null);
    }

    public sealed class Message : Java.Lang.Object
    {
        public int What { get; set; }
        public int Arg1 { get; set; }
        public Java.Lang.Object Obj { get; set; }
        public Handler Target { get; set; }

    }

    public static class SystemClock
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static long offset;

        /// <summary>Milliseconds since the device started, including time the device was told to skip.</summary>
        public static long ElapsedRealtime() => clock.ElapsedMilliseconds + Interlocked.Read(ref offset);

        internal static void Advance(long millis) => Interlocked.Add(ref offset, millis);
    }
}
