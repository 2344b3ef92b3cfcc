// Stand-in for Xamarin.Android.Net.AndroidClientHandler (Mono.Android): with DEVICE_NETWORK set (e.g.
// http://127.0.0.1:5080) every request goes there, keeping its original Host header.
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Android.StandIn;

namespace Xamarin.Android.Net
{
    public class AndroidClientHandler : HttpClientHandler
    {
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Redirect(request);
            Device.Work(1);
            try
            {
                return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                Device.Work(-1);
            }
        }

        protected override HttpResponseMessage Send(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Redirect(request);
            return base.Send(request, cancellationToken);
        }

        static void Redirect(HttpRequestMessage request)
        {
            var original = request.RequestUri;
            Device.WriteLog('I', "http", request.Method + " " + original);
            var network = Environment.GetEnvironmentVariable("DEVICE_NETWORK");
            if (string.IsNullOrEmpty(network) || original == null || !original.IsAbsoluteUri)
                return;
            var target = new Uri(network);
            request.Headers.Host = original.IsDefaultPort ? original.Host : original.Authority;
            // Only scheme, host and port change to those of DEVICE_NETWORK, while path and query
            // stay; the real AndroidClientHandler sends the request to the original server
            // unchanged.
            request.RequestUri = new UriBuilder(original) { Scheme = target.Scheme, Host = target.Host, Port = target.Port }.Uri;
        }
    }
}
