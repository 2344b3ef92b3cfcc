using System;
using System.IO;
using System.Reflection;
using Android.StandIn;
using JalvaVan.Helpers;
using JalvaVan.Services.RequrestService;
using JalvaVan.Tests.Data;
using Phone;
using Server = Servers.Server;
using Xunit;

namespace JalvaVan.Tests.OnDevice
{
    /// <summary>
    /// A fresh install on the device stand-in with the remote APIs' stand-in (stubs/Servers) started on a
    /// free loopback port and the device's network pointed at it, as the README's Start runs them.
    /// </summary>
    public sealed class DeviceSession : IDisposable
    {
        public readonly string Data = Path.Combine(Path.GetTempPath(), "jalvavan-device-" + Guid.NewGuid().ToString("N"));
        public readonly Server Servers = Server.Start(0);
        readonly string _network = Environment.GetEnvironmentVariable("DEVICE_NETWORK");
        readonly string _documents = Environment.GetEnvironmentVariable("XDG_DOCUMENTS_DIR");

        public DeviceSession() => Environment.SetEnvironmentVariable("DEVICE_NETWORK", Servers.Address);

        /// <summary>Starts the app with the first-run wizard already finished, on its search form. The app's
        /// stores keep the database they open first for the whole process: the tests' one database.</summary>
        public void Start()
        {
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Directory.CreateDirectory(Path.Combine(Data, "files")).FullName);
            Settings.IsFinishedWizard = true;
            // As in a new process, the backend's client is made again on the device's network (the core
            // tests' one answers offline).
            typeof(RequrestServerService).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Assert.True(Program.Boot(Data), "the app did not pass its splash screen\n" + Screen.Render());
        }

        /// <summary>Starts the app again on the same data, as a new process: the texts' culture unset, the app sets
        /// it from the settings.</summary>
        public void Restart()
        {
            typeof(App).Assembly.GetType("JalvaVan.Resources.Language.AppResource")
                .GetProperty("Culture", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            Assert.True(Program.Boot(Data), "the app did not start again\n" + Screen.Render());
        }

        /// <summary>Runs typed commands as a user types them; returns what the device printed.</summary>
        public string Run(params string[] lines)
        {
            var output = new StringWriter();
            var phone = new Commands(output);
            foreach (var line in lines)
                phone.Run(line);
            return output.ToString();
        }

        public void Dispose()
        {
            Device.Reset();
            Servers.Dispose();
            Environment.SetEnvironmentVariable("DEVICE_NETWORK", _network);
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", _documents);
            try { Directory.Delete(Data, true); } catch (IOException) { }
        }
    }
}
