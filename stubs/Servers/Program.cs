// Stand-in for the remote APIs the app calls: `dotnet run --project stubs/Servers -- --port 5080` serves them
// all on 127.0.0.1; the device reaches it through DEVICE_NETWORK, keeping each request's own Host.
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Servers
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int at = Array.IndexOf(args, "--port");
            if (at < 0 || at + 1 >= args.Length || !int.TryParse(args[at + 1], out int port))
            {
                Console.Error.WriteLine("usage: dotnet run --project stubs/Servers -- --port 5080");
                return 2;
            }
            using var server = Server.Start(port);
            Console.WriteLine("serving " + string.Join(", ", Server.Hosts) + " on " + server.Address);
            using var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
            // kill (SIGTERM) ends it too: the web host's own console handling would only mark the host stopping.
            using var terminate = PosixSignalRegistration.Create(PosixSignal.SIGTERM, e => { e.Cancel = true; stop.Set(); });
            stop.Wait();
            return 0;
        }
    }
}
