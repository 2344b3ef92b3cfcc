// Stand-in for MvvmCross (Android platform): the one setup of the running app, made by the application
// and run once, either in the background for the splash screen or at once where a view needs it.
using System;
using System.Threading.Tasks;
using MvvmCross.Core;

namespace MvvmCross.Platforms.Android.Core
{
    public class MvxAndroidSetupSingleton
    {
        private readonly object _lock = new object();
        private Task _initialization;

        private MvxAndroidSetupSingleton(MvxSetup setup)
        {
            Setup = setup;
        }

        public static MvxAndroidSetupSingleton Instance { get; private set; }

        public MvxSetup Setup { get; }

        public static MvxAndroidSetupSingleton RegisterSetup(MvxSetup setup) => Instance = new MvxAndroidSetupSingleton(setup);

        /// <summary>Runs the setup off the UI thread (once); the task ends when it has run.</summary>
        public Task InitializeInBackground()
        {
            lock (_lock)
                return _initialization ??= Task.Run(() => Setup.Initialize());
        }

        /// <summary>Makes sure the setup has run, running it here when nothing started it yet.</summary>
        public void EnsureInitialized()
        {
            lock (_lock)
            {
                if (_initialization == null)
                {
                    Setup.Initialize();
                    _initialization = Task.CompletedTask;
                    return;
                }
            }
            _initialization.GetAwaiter().GetResult();
        }

        internal static void EnsureSetupInitialized()
        {
            if (Instance == null)
                throw new InvalidOperationException("No MvxAndroidApplication has made the setup");
            Instance.EnsureInitialized();
        }
    }
}
