// Stand-in for MvvmCross (core): dispatch onto the platform's main (UI) thread.
using System;
using System.Threading.Tasks;
using MvvmCross.IoC;

namespace MvvmCross.Base
{
    public interface IMvxMainThreadAsyncDispatcher
    {
        bool IsOnMainThread { get; }
        /// <summary>
        /// Only the Action overload exists here; MvvmCross also takes a Func&lt;Task&gt; to await.
        /// </summary>
        Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true);
    }

    public abstract class MvxMainThreadDispatchingObject
    {
        /// <summary>The dispatcher the platform registered; without one, work runs inline.</summary>
        protected static IMvxMainThreadAsyncDispatcher Dispatcher
        {
            get
            {
                var ioc = MvxIoCProvider.Instance;
                return ioc != null && ioc.CanResolve<IMvxMainThreadAsyncDispatcher>()
                    ? ioc.Resolve<IMvxMainThreadAsyncDispatcher>()
                    : null;
            }
        }

        protected void InvokeOnMainThread(Action action, bool maskExceptions = true)
        {
            RunOnMainThread(action, maskExceptions);
        }

        protected static Task RunOnMainThread(Action action, bool maskExceptions = true)
        {
            var dispatcher = Dispatcher;
            if (dispatcher == null || dispatcher.IsOnMainThread)
            {
                try
                {
                    action();
                }
                catch (Exception ex) when (maskExceptions)
                {
                    Console.Error.WriteLine("Exception masked on main thread: " + ex);
                }
                return Task.CompletedTask;
            }
            return dispatcher.ExecuteOnMainThreadAsync(action, maskExceptions);
        }
    }
}
