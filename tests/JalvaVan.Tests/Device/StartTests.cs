using System;
using System.IO;
using Android.StandIn;
using JalvaVan.Helpers;
using Phone;
using Xunit;

namespace JalvaVan.Tests.OnDevice
{
    /// <summary>
    /// The app starts on the device as Android starts it: on a new data folder with the
    /// wizard's first page; once the settings say the wizard is finished, with the flight search
    /// form and the menu in the drawer.
    /// </summary>
    [Collection("Device")]
    public class StartTests : IDisposable
    {
        private readonly string _data = Path.Combine(Path.GetTempPath(), "jalvavan-device-" + Guid.NewGuid().ToString("N"));
        private readonly string _documents = Environment.GetEnvironmentVariable("XDG_DOCUMENTS_DIR");

        [Fact]
        public void StartsWithTheWizardThenWithTheSearchFormAndMenu()
        {
            Assert.True(Program.Boot(_data), "the app did not pass its splash screen\n" + Screen.Render());
            var wizard = Commands.Settle();
            Assert.Contains("(WizardViewFragment)", wizard);
            Assert.Contains("[gotItButton] Button \"Next\"", wizard);
            Assert.Contains("[skipButton] Button \"skip\"", wizard);

            Settings.IsFinishedWizard = true;
            Assert.True(Program.Boot(_data), "the app did not pass its splash screen\n" + Screen.Render());
            var search = Commands.Settle();
            Assert.Contains("(FlightQueryViewController)", search);
            Assert.DoesNotContain("Wizard", search);

            var output = new StringWriter();
            new Commands(output).Run("tap navigation");
            Assert.Contains("(MenuViewController)", output.ToString());
            Assert.Contains("[menu_flight] MenuItem", output.ToString());
            Assert.Empty(Device.Crashes);
        }

        public void Dispose()
        {
            Device.Reset();
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", _documents);
            try { Directory.Delete(_data, true); } catch (IOException) { }
        }
    }
}
