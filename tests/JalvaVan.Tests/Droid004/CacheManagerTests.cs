/*
 * Checks that the cache manager downloads a URL into the device's external files folder and names
 * the file by its key, or by the last URL segment when the key is empty. It also checks that a
 * stored file is reused without a new request, that a redirect and an answer without a length both
 * still give the file, and that a cut-off download leaves no path and no file. Each test instance
 * installs the device into its own temporary folder and starts an HttpListener on a free loopback
 * port, which it publishes through DEVICE_NETWORK. Serve answers and counts every request, and the
 * first URL path segment picks how it answers.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Android.StandIn;
using MvvmCross;
using MvvmCrossLib.Droid.IO;
using MvvmCrossLib.Droid.Net.Cache;
using MvvmCrossLib.IO;
using Xunit;

namespace JalvaVan.Tests.Droid004
{
    /// <summary>
    /// Photos and logos are downloaded by the cache manager into the device's external files
    /// folder, from a loopback server that counts the requests.
    /// </summary>
    public class CacheManagerTests : IDisposable
    {
        private const string PhotoPath = "image_v2/crop/h42_1/432/220.auto";
        /// <summary>
        /// 3000 bytes counting up and wrapping at 256, so a truncated or misordered copy fails the
        /// byte comparison.
        /// </summary>
        private static readonly byte[] Photo = Enumerable.Range(0, 3000).Select(i => (byte)i).ToArray();

        /// <summary>
        /// Unique for each test instance; Dispose deletes it with everything under it.
        /// </summary>
        private readonly string _data = Path.Combine(Path.GetTempPath(), "htest004-" + Guid.NewGuid().ToString("N"));
        private readonly string _documents = Environment.GetEnvironmentVariable("XDG_DOCUMENTS_DIR");
        private readonly string _network = Environment.GetEnvironmentVariable("DEVICE_NETWORK");
        private readonly HttpListener _server = new HttpListener();
        private readonly string _address;
        /// <summary>
        /// Bumped with Interlocked by the server loop, which runs apart from the test; tests
        /// compare snapshots of it.
        /// </summary>
        private int _requests;

        public CacheManagerTests()
        {
            Device.Install(typeof(CacheManagerTests).Assembly, _data);
            // The documents folder stays the test database's; the cache lives in the external dir.
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", _documents);
            Mvx.IoCProvider.RegisterSingleton<IFileManager>(new FileManager());

            // Binding port 0 lets the OS pick a free port; the probe is stopped so the
            // HttpListener can take that port under an http prefix.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            _address = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            Environment.SetEnvironmentVariable("DEVICE_NETWORK", _address);
            _server.Prefixes.Add(_address);
            _server.Start();
            // Not awaited: Serve keeps answering for the listener's life while the constructor
            // returns.
            _ = Serve();
        }

        private async Task Serve()
        {
            while (true)
            {
                var context = await _server.GetContextAsync();
                Interlocked.Increment(ref _requests);
                // Segments[0] is "/", so this is the first path segment with its slash, e.g.
                // "moved/"; a plain photo URL gives "image_v2/", which gets the full answer with a
                // length.
                var how = context.Request.Url.Segments[1];
                if (how == "moved/")
                {
                    context.Response.Redirect(_address + PhotoPath);
                    context.Response.Close();
                    continue;
                }
                if (how == "chunked/")
                    context.Response.SendChunked = true;
                else
                    context.Response.ContentLength64 = Photo.Length;
                // A HEAD on broken/ still gets the full length and no body; a GET gets 100 of the
                // 3000 bytes before the connection is dropped.
                if (context.Request.HttpMethod != "HEAD" && how == "broken/")
                {
                    context.Response.OutputStream.Write(Photo, 0, 100);
                    context.Response.Abort();
                    continue;
                }
                if (context.Request.HttpMethod != "HEAD")
                    context.Response.OutputStream.Write(Photo);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Read from the installed device's context each time; both the expected path and the
        /// leftover-file check use it.
        /// </summary>
        private string ExternalDir => Android.App.Application.Context.GetExternalFilesDir(null).AbsolutePath;

        [Theory]
        [InlineData("h42", "h42")]
        [InlineData("", "220.auto")]
        public async Task FileIsNamedByTheKeyOrTheLastUrlSegment(string key, string name)
        {
            var path = await new CacheManager().GetPathFileFromUrl(_address + PhotoPath, key);

            Assert.Equal(Path.Combine(ExternalDir, name), path);
            Assert.Equal(Photo, File.ReadAllBytes(path));
        }

        [Fact]
        public async Task SecondRequestForAKeyServesTheStoredFile()
        {
            var first = await new CacheManager().GetPathFileFromUrl(_address + PhotoPath, "h42");
            // Snapshot after the first download; an equal count after the second means no request
            // of any kind went out.
            var requests = _requests;

            var second = await new CacheManager().GetPathFileFromUrl(_address + PhotoPath, "h42");

            Assert.Equal(first, second);
            Assert.Equal(requests, _requests);
            Assert.Equal(Photo, File.ReadAllBytes(second));
        }

        [Theory]
        [InlineData("moved/")]
        [InlineData("chunked/")]
        public async Task ARedirectOrAnAnswerWithoutALengthGivesTheFile(string how)
        {
            var path = await new CacheManager().GetPathFileFromUrl(_address + how + PhotoPath, "h42");

            Assert.Equal(Photo, File.ReadAllBytes(path));
        }

        [Fact]
        public async Task ABrokenDownloadGivesNoPathAndLeavesNoFileToBeServedLater()
        {
            var path = await new CacheManager().GetPathFileFromUrl(_address + "broken/" + PhotoPath, "h42");

            Assert.Equal("", path);
            Assert.False(File.Exists(Path.Combine(ExternalDir, "h42")));
        }

        public void Dispose()
        {
            _server.Close();
            // Restored so later tests see the network setting they started with.
            Environment.SetEnvironmentVariable("DEVICE_NETWORK", _network);
            Directory.Delete(_data, true);
        }
    }
}
