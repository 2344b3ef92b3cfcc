// Stand-in for androidx.fragment.app FragmentManager, FragmentTransaction, FragmentActivity
// (Xamarin.AndroidX.Fragment): transactions into container views, and the back stack.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace AndroidX.Fragment.App
{
    public class FragmentManager : Java.Lang.Object
    {
        public const int PopBackStackInclusive = 1;

        readonly FragmentActivity host;
        readonly List<Fragment> added = new List<Fragment>();
        readonly List<BackStackRecord> backStack = new List<BackStackRecord>();
        readonly List<BackStackRecord> pending = new List<BackStackRecord>();
        int state;

        internal FragmentManager(FragmentActivity host, Fragment parent)
        {
            this.host = host;
            Parent = parent;
            state = parent?.State ?? 0;
        }

        internal Fragment Parent { get; }
        internal FragmentActivity Host => host ?? Parent.Activity;

        public IList<Fragment> Fragments => added.ToList();
        public int BackStackEntryCount => backStack.Count;

        public FragmentTransaction BeginTransaction() => new BackStackRecord(this);

        public Fragment FindFragmentById(int id) => added.LastOrDefault(f => f.Id == id) ?? Retained().LastOrDefault(f => f.Id == id);
        public Fragment FindFragmentByTag(string tag) => added.LastOrDefault(f => f.Tag == tag) ?? Retained().LastOrDefault(f => f.Tag == tag);

        IEnumerable<Fragment> Retained() => backStack.SelectMany(r => r.Ops).SelectMany(o => o.Removed.Append(o.Fragment)).Where(f => f.Manager == this);

        internal void Enqueue(BackStackRecord record)
        {
            pending.Add(record);
            if (pending.Count == 1)
                Looper.MainLooper.Post(() => ExecutePendingTransactions());
        }

        public bool ExecutePendingTransactions()
        {
            bool any = pending.Count > 0;
            while (pending.Count > 0)
            {
                var record = pending[0];
                pending.RemoveAt(0);
                Execute(record);
            }
            return any;
        }

        internal void Execute(BackStackRecord record)
        {
            foreach (var op in record.Ops)
            {
                var f = op.Fragment;
                switch (op.Command)
                {
                    case Command.Replace:
                        foreach (var old in added.Where(o => o.ContainerId == op.ContainerId && o != f).ToList())
                        {
                            op.Removed.Add(old);
                            Remove(old, record.OnBackStack);
                        }
                        // As Android's: a fragment already in that container stays, and is not added again.
                        if (!(added.Contains(f) && f.ContainerId == op.ContainerId))
                            Add(f, op);
                        break;
                    case Command.Add:
                        Add(f, op);
                        break;
                    case Command.Remove:
                        Remove(f, record.OnBackStack);
                        break;
                    case Command.Hide:
                        f.SetHidden(true);
                        break;
                    case Command.Show:
                        f.SetHidden(false);
                        break;
                }
            }
            if (record.OnBackStack)
            {
                backStack.Add(record);
            }
        }

        void Add(Fragment f, Op op)
        {
            if (added.Contains(f))
                throw new Java.Lang.IllegalStateException("Fragment already added: " + f);
            if (op != null && op.ContainerId != 0)
                f.ContainerId = op.ContainerId;
            if (op?.Tag != null)
                f.Tag = op.Tag;
            f.Manager = this;
            f.Removing = false;
            added.Add(f);
            f.MoveTo(Math.Max(0, state));
        }

        void Remove(Fragment f, bool keep)
        {
            if (!added.Remove(f))
                return;
            f.Removing = true;
            f.MoveTo(keep ? Math.Min(1, f.State) : 0);
            if (!keep)
                f.Manager = null;
        }

        void Pop(BackStackRecord record)
        {
            foreach (var op in Enumerable.Reverse(record.Ops))
            {
                switch (op.Command)
                {
                    case Command.Replace:
                        Remove(op.Fragment, false);
                        foreach (var old in op.Removed)
                            Add(old, null);
                        op.Removed.Clear();
                        break;
                    case Command.Add:
                        Remove(op.Fragment, false);
                        break;
                    case Command.Remove:
                        Add(op.Fragment, null);
                        break;
                    case Command.Hide:
                        op.Fragment.SetHidden(false);
                        break;
                    case Command.Show:
                        op.Fragment.SetHidden(true);
                        break;
                }
            }
            backStack.Remove(record);
        }

        public void PopBackStack() => Looper.MainLooper.Post(() => PopBackStackImmediate());
        public void PopBackStack(string name, int flags) => Looper.MainLooper.Post(() => PopBackStackImmediate(name, flags));
        public bool PopBackStackImmediate() => PopBackStackImmediate(null, 0);

        /// <summary>Pops to the entry named <paramref name="name"/> (a null name: the top one), with it too if inclusive.</summary>
        public bool PopBackStackImmediate(string name, int flags)
        {
            ExecutePendingTransactions();
            bool inclusive = (flags & PopBackStackInclusive) != 0;
            int index = name == null ? (inclusive ? 0 : backStack.Count - 1) : backStack.FindLastIndex(r => r.Name == name);
            if (name != null && index >= 0 && !inclusive)
                index++;
            if (index < 0 || index >= backStack.Count)
                return false;
            for (int i = backStack.Count - 1; i >= index; i--)
                Pop(backStack[i]);
            return true;
        }

        /// <summary>Moves every added fragment to the host's state.</summary>
        internal void Dispatch(int newState)
        {
            state = newState;
            foreach (var f in added.ToList())
                f.MoveTo(Math.Max(0, newState));
            if (newState <= 0)
                foreach (var f in Retained().ToList())
                    f.MoveTo(0);
        }

        internal ViewGroup FindContainer(int id) => (Parent?.View?.FindViewById(id) ?? Host?.FindViewById(id)) as ViewGroup;

        public interface IBackStackEntry : IJavaObject
        {
            int Id { get; }
            string Name { get; }
        }

        internal enum Command { Add, Replace, Remove, Hide, Show }

        internal sealed class Op
        {
            public Command Command;
            public Fragment Fragment;
            public int ContainerId;
            public string Tag;
            public readonly List<Fragment> Removed = new List<Fragment>();
        }

        internal sealed class BackStackRecord : FragmentTransaction, IBackStackEntry
        {
            /// <summary>
            /// Back stack ids come from one counter that every manager shares, whereas in AndroidX
            /// each FragmentManager counts its own ids.
            /// </summary>
            static int nextId;
            readonly FragmentManager manager;

            public BackStackRecord(FragmentManager manager) => this.manager = manager;

            public readonly List<Op> Ops = new List<Op>();
            public bool OnBackStack;
            public int Id { get; private set; } = -1;
            public string Name { get; private set; }

            /// <summary>
            /// Ops are recorded without checks. The library throws when a Replace has container id
            /// 0, or when an op would change the container id or tag a fragment already has; here
            /// Add just overwrites them.
            /// </summary>
            internal override FragmentTransaction Do(Command command, Fragment fragment, int containerId = 0, string tag = null)
            {
                Ops.Add(new Op { Command = command, Fragment = fragment, ContainerId = containerId, Tag = tag });
                return this;
            }

            public override FragmentTransaction AddToBackStack(string name)
            {
                OnBackStack = true;
                Name = name;
                return this;
            }

            public override int Commit()
            {
                // A second Commit of the same transaction enqueues it again, and takes a new id
                // when it is on the back stack. The library throws IllegalStateException on a
                // repeated commit.
                Id = OnBackStack ? nextId++ : -1;
                manager.Enqueue(this);
                return Id;
            }

            public override void CommitNow()
            {
                // Unlike the library's CommitNow, this runs every pending transaction first. It
                // also accepts a transaction added to the back stack, which the library rejects
                // with IllegalStateException.
                manager.ExecutePendingTransactions();
                manager.Execute(this);
            }
        }
    }

    public abstract class FragmentTransaction : Java.Lang.Object
    {
        internal abstract FragmentTransaction Do(FragmentManager.Command command, Fragment fragment, int containerId = 0, string tag = null);

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Do(FragmentManager.Command.Add, fragment, containerViewId);
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => Do(FragmentManager.Command.Add, fragment, containerViewId, tag);
        public FragmentTransaction Add(Fragment fragment, string tag) => Do(FragmentManager.Command.Add, fragment, 0, tag);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Do(FragmentManager.Command.Replace, fragment, containerViewId);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) => Do(FragmentManager.Command.Replace, fragment, containerViewId, tag);
        public FragmentTransaction Remove(Fragment fragment) => Do(FragmentManager.Command.Remove, fragment);
        public FragmentTransaction Hide(Fragment fragment) => Do(FragmentManager.Command.Hide, fragment);
        public FragmentTransaction Show(Fragment fragment) => Do(FragmentManager.Command.Show, fragment);
        public abstract FragmentTransaction AddToBackStack(string name);

        /// <summary>Runs the transaction on the UI thread's next pass.</summary>
        public abstract int Commit();
        /// <summary>
        /// Commit here never checks whether the host's state is saved, so both calls act alike. In
        /// the library, Commit throws once state is saved and only this variant goes ahead.
        /// </summary>
        public int CommitAllowingStateLoss() => Commit();
        /// <summary>Runs the transaction now.</summary>
        public abstract void CommitNow();
    }

    public class FragmentActivity : Activity
    {
        FragmentManager manager;

        public FragmentActivity() { }
        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentManager SupportFragmentManager => manager ??= new FragmentManager(this, null);

        public virtual void OnAttachFragment(Fragment fragment) { }

        /// <summary>Back pops the fragment back stack first; with nothing to pop, the activity finishes.</summary>
        public override void OnBackPressed()
        {
            if (manager != null && manager.PopBackStackImmediate())
                return;
            base.OnBackPressed();
        }

        internal override void OnStateChanged() => manager?.Dispatch(State switch { 3 => 4, 2 => 3, 1 => stopped ? 2 : 1, _ => 0 });
    }
}
