/*
 * Boots the Oximeters example on the in-process device for each test, with a socket link running
 * beside it. Typed commands then sign in, connect oximeters, drop the link and upload readings,
 * and the tests check what the rendered screen shows. The constructor boots the example and
 * Dispose stops the link and the session. xUnit makes a new instance per test, so every test
 * starts from the splash screen. Until polls the rendered screen for a piece of text for up to 30
 * seconds and returns the screen, and Line picks one text view out of a screen for comparison.
 */
using System;
using System.Text;
using System.Threading;
using Android.StandIn;
using JalvaVan.Tests.OnDevice;
using Phone;
using Servers;
using Xunit;

namespace JalvaVan.Tests.Example
{
    /// <summary>
    /// The example of the library jobs the travel app doesn't call, started on the device as the README
    /// starts it (the servers and the socket link in-process), driven by typed commands.
    /// </summary>
    [Collection("Device")]
    public class OximetersExampleTests : IDisposable
    {
        private readonly DeviceSession _session = new DeviceSession();
        private readonly SocketLink _link = SocketLink.Start(0);

        public OximetersExampleTests()
        {
            // The rendered screen goes into the failure message, so a stuck boot shows where it
            // stopped.
            Assert.True(Phone.Program.Boot(_session.Data, typeof(Oximeters.Program).Assembly), "the example did not pass its splash screen\n" + Screen.Render());
        }

        private static string Until(string text)
        {
            Device.WaitFor(() => Screen.Render().Contains(text), TimeSpan.FromSeconds(30));
            // Rendering again after the wait returns a screen at least as recent as the one that
            // matched.
            return Screen.Render();
        }

        private void SignIn() => _session.Run("type Login anna", "tap SignInButton");

        [Fact]
        public void EmptyUserNameIsRefusedThenTheSignInGoesOverTheSocketLinkToTheOximeters()
        {
            var refused = _session.Run("tap SignInButton");
            Assert.Contains("[Message] TextView \"Enter your user name\"", refused);
            Assert.Contains("[SignInButton] Button \"Sign in\" {fill #ff2e7d32, text #ffffffff}", refused);

            // OK dismisses the message; picking spinner item 2 is what the screen later reports as
            // "signed out every week".
            _session.Run("tap OK", "type Login anna", "tap RememberCredentialsCheck", "tap SignOutCheck", "item periodSpinner 2", "tap SignInButton");
            var oximeters = Until("link connected");

            Assert.Contains("(OximetersView)", oximeters);
            Assert.Contains("TextView \"anna, signed out every week; link connected 1 time(s)\"", oximeters);
            Assert.Contains("TextView \"Network: Wifi\"", oximeters);
            Assert.Contains("Button \"Upload readings\" {fill #ff1e88e5, text #ffffffff}", oximeters);
            Assert.Empty(Device.Crashes);
        }

        [Fact]
        public void ConnectedOximetersShowTheirReadingsAsTheyChange()
        {
            SignIn();
            Until("2. Jumper oximeter | Connect");
            _session.Run("item DeviceListView 1 Connect");
            var contec = Until("Contec oximeter SpO2");
            // The list's Connect buttons take one tap in 2.5 s.
            Thread.Sleep(2500);
            _session.Run("item DeviceListView 2 Connect");
            var both = Until("Jumper oximeter SpO2");
            // Five seconds gives the Contec reading time to change, which the NotEqual below
            // expects.
            _session.Run("wait 5");
            var later = Screen.Render();

            // Contec's PI is expected as 0, Jumper's with one decimal place.
            Assert.Matches("Contec oximeter SpO2: 9\\d BPM: \\d+ PI: 0; Jumper oximeter SpO2: 9\\d BPM: \\d+ PI: \\d\\.\\d", both);
            Assert.NotEqual(Line(both, "Contec oximeter"), Line(later, "Contec oximeter"));
            Assert.Contains("{fill #00000000, border #ffc62828, text #ffc62828}", Line(later, "Contec oximeter"));
            Assert.Empty(Device.Crashes);
        }

        [Fact]
        public void DroppedLinkIsConnectedAgain()
        {
            SignIn();
            Until("link connected 1 time(s)");

            // Dropping the link should make the example connect again and raise the count to 2.
            _link.Drop();

            Assert.Contains("link connected 2 time(s)", Until("link connected 2"));
            // Once: the link that came back is not connected again.
            Thread.Sleep(500);
            Assert.Contains("link connected 2 time(s)", Screen.Render());
        }

        [Fact]
        public void ReadingsAreUploadedWithTheProgressShown()
        {
            SignIn();
            Until("2. Jumper oximeter | Connect");
            _session.Run("item DeviceListView 2 Connect");
            Until("Jumper oximeter SpO2");

            _session.Run("tap Upload readings");
            var upload = Until("answer ");

            // The answer echoes the stored file name and the signed-in user.
            Assert.Matches("TextView \"started, 4 of 0 bytes, \\d+ of \\d+ bytes, finished OK, answer \\{\"stored\":\\[\\{\"file\":\"readings.txt\",\"bytes\":\\d+}],\"fields\":\\{\"user\":\"anna\"}}\"", upload);
            // Uploads.Stored holds what the server received, under the file name.
            Assert.StartsWith("Jumper oximeter SpO2: 9", Encoding.UTF8.GetString(Uploads.Stored["readings.txt"]));
        }

        /// <summary>
        /// Returns null when no line matches; two nulls are equal, so the NotEqual check fails if
        /// both screens lack the line.
        /// </summary>
        private static string Line(string screen, string start)
        {
            foreach (var line in screen.Split('\n'))
                if (line.Trim().StartsWith("TextView \"" + start))
                    return line;
            return null;
        }

        public void Dispose()
        {
            _link.Dispose();
            _session.Dispose();
        }
    }
}
