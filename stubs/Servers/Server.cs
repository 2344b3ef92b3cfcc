// Part of the remote APIs' stand-in: the HTTP server on 127.0.0.1. Each request goes to the handler whose
// [Host] names the request's Host header (the device keeps the app's own host); unknown hosts get 404.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace Servers
{
    /// <summary>Marks a static handler <c>Task Name(HttpContext)</c> as serving every request to the named host.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class HostAttribute : Attribute
    {
        public HostAttribute(string name) => Name = name;
        public string Name { get; }
    }

    public sealed class Server : IDisposable
    {
        static readonly Dictionary<string, RequestDelegate> handlers =
            typeof(Server).Assembly.GetTypes()
                .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .SelectMany(m => m.GetCustomAttributes<HostAttribute>().Select(h => (h.Name, m)))
                .ToDictionary(x => x.Name, x => (RequestDelegate)x.m.CreateDelegate(typeof(RequestDelegate)), StringComparer.OrdinalIgnoreCase);

        readonly WebApplication _app;

        /// <summary>The hosts served.</summary>
        public static IEnumerable<string> Hosts => handlers.Keys.OrderBy(h => h);

        /// <summary>The address to give the device as DEVICE_NETWORK, e.g. http://127.0.0.1:5080.</summary>
        public string Address { get; }

        Server(WebApplication app, string address)
        {
            _app = app;
            Address = address;
        }

        /// <summary>Starts serving on 127.0.0.1:<paramref name="port"/> (0 picks a free port).</summary>
        public static Server Start(int port)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port));
            var app = builder.Build();
            app.Run(Handle);
            app.StartAsync().GetAwaiter().GetResult();
            var address = app.Services.GetService(typeof(Microsoft.AspNetCore.Hosting.Server.IServer)) is Microsoft.AspNetCore.Hosting.Server.IServer s
                ? s.Features.Get<IServerAddressesFeature>().Addresses.First() : null;
            return new Server(app, address);
        }

        static async Task Handle(HttpContext context)
        {
            var request = context.Request;
            try
            {
                if (handlers.TryGetValue(request.Host.Host, out var handler))
                    await handler(context);
                else
                    context.Response.StatusCode = 404;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                context.Response.StatusCode = 500;
            }
            Console.WriteLine($"{request.Method} {request.Host}{request.Path}{request.QueryString} -> {context.Response.StatusCode}");
        }

        public void Dispose() => _app.DisposeAsync().AsTask().GetAwaiter().GetResult();
    }
}
