// Stand-in for the remote APIs the app calls: `dotnet run --project stubs/Servers -- --port 5080` serves them
// all on 127.0.0.1; the device reaches it through DEVICE_NETWORK, keeping each request's own Host. Beside it
// the socket link listens (on --socket-port, else a free port), which link.example hands out.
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
                Console.Error.WriteLine("usage: dotnet run --project stubs/Servers -- --port 5080 [--socket-port 5180]");
                return 2;
            }
            int socket = Array.IndexOf(args, "--socket-port");
            using var server = Server.Start(port);
            using var link = SocketLink.Start(socket < 0 || socket + 1 >= args.Length ? 0 : int.Parse(args[socket + 1]));
            Console.WriteLine("serving " + string.Join(", ", Server.Hosts) + " on " + server.Address + ", the socket link on port " + link.Port);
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
