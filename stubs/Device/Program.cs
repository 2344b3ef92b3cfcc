// Stand-in for the Android host (the phone): installs and launches the app as Android does (its
// [Application] class, then its MainLauncher activity), shows the screen as text and takes typed commands.
using System;
using System.IO;
using System.Reflection;
using Android.StandIn;
using MvvmCross.Platforms.Android.Views;

namespace Phone
{
    public static class Program
    {
        public static int Main(string[] args) => Run(args, typeof(JalvaVan.Droid.MainApplication).Assembly);

        /// <summary>The device with <paramref name="app"/> installed (another app, such as an example, starts through
        /// this): takes "--data DIR", boots the app and runs the typed commands.</summary>
        public static int Run(string[] args, Assembly app)
        {
            int at = Array.IndexOf(args, "--data");
            if (at < 0 || at + 1 >= args.Length)
            {
                Console.Error.WriteLine("usage: dotnet run --project stubs/Device (or examples/<Name>) -- --data DIR");
                return 2;
            }
            var data = Directory.CreateDirectory(args[at + 1]).FullName;
            var screen = Console.Out;
            var log = TextWriter.Synchronized(new StreamWriter(Path.Combine(data, "app.log"), true) { AutoFlush = true });
            Console.SetOut(log);
            Console.SetError(log);
            bool terminal = !Console.IsInputRedirected;
            var phone = new Commands(screen, !terminal);
            Boot(data, app);
            phone.Show();
            while (true)
            {
                if (terminal)
                    screen.Write("> ");
                var line = Console.In.ReadLine();
                if (line == null || !phone.Run(line))
                    break;
            }
            screen.Flush();
            Environment.Exit(0);
            return 0;
        }

        /// <summary>Installs the app (the travel app unless <paramref name="app"/> names another) with its data in
        /// <paramref name="data"/>, launches it and waits until it has passed its splash screen and is idle; false
        /// when it did not get there.</summary>
        public static bool Boot(string data, Assembly app = null)
        {
            Device.Install(app ?? typeof(JalvaVan.Droid.MainApplication).Assembly, data);
            Device.Launch();
            bool started = Device.WaitFor(() => Device.TopActivity != null && !(Device.TopActivity is MvxSplashScreenActivity) || Device.Crashes.Count > 0, TimeSpan.FromSeconds(60));
            return Device.WaitForIdle(Commands.Timeout) && started;
        }
    }
}
