// Stand-in for MvvmCross (Android platform): runs work on the UI thread, the main looper's thread.
using System;
using System.Threading.Tasks;
using Android.OS;
using MvvmCross.Base;

namespace MvvmCross.Platforms.Android.Views
{
    public class MvxAndroidMainThreadDispatcher : IMvxMainThreadAsyncDispatcher
    {
        private readonly Handler _handler = new Handler(Looper.MainLooper);

        public bool IsOnMainThread => Looper.MyLooper() == Looper.MainLooper;

        public Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true)
        {
            if (IsOnMainThread)
                return Run(action, maskExceptions);
            var done = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
            _handler.Post(() =>
            {
                var run = Run(action, maskExceptions);
                if (run.IsFaulted)
                    done.SetException(run.Exception.InnerExceptions);
                else
                    done.SetResult(null);
            });
            return done.Task;
        }

        private static Task Run(Action action, bool maskExceptions)
        {
            try
            {
                action();
                return Task.CompletedTask;
            }
            catch (Exception ex) when (maskExceptions)
            {
                Console.Error.WriteLine("Exception masked on main thread: " + ex);
                return Task.CompletedTask;
            }
            catch (Exception ex)
            {
                return Task.FromException(ex);
            }
        }
    }

    /// <summary>Runs work on the UI thread through the registered dispatcher (inline when on it or when none is).</summary>
    internal static class MvxMainThread
    {
        public static void Run(Action action)
        {
            var ioc = MvvmCross.IoC.MvxIoCProvider.Instance;
            if (ioc != null && ioc.TryResolve<IMvxMainThreadAsyncDispatcher>(out var dispatcher) && !dispatcher.IsOnMainThread)
                dispatcher.ExecuteOnMainThreadAsync(action);
            else
                action();
        }
    }
}
