// Stand-in for Mono.Android's java.net URL/HttpURLConnection and javax.net.ssl.HttpsURLConnection:
// requests go through the device's AndroidClientHandler (so DEVICE_NETWORK applies).
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Collections.Generic;

namespace Java.Net
{
    public enum HttpStatus
    {
        Ok = 200,
        Created = 201,
        Accepted = 202,
        NoContent = 204,
        MovedPerm = 301,
        MovedTemp = 302,
        NotModified = 304,
        BadRequest = 400,
        Unauthorized = 401,
        Forbidden = 403,
        NotFound = 404,
        InternalError = 500,
        Unavailable = 503,
    }

    public class MalformedURLException : Java.IO.IOException
    {
        public MalformedURLException(string message) : base(message) { }
    }

    public class URL : Java.Lang.Object
    {
        readonly string spec;

        public URL(string spec)
        {
            if (!System.Uri.TryCreate(spec, UriKind.Absolute, out var uri))
                throw new MalformedURLException("no protocol: " + spec);
            this.spec = spec;
            Uri = uri;
        }

        internal System.Uri Uri { get; }
        public string Protocol => Uri.Scheme;
        public string Host => Uri.Host;
        public string Path => Uri.AbsolutePath;

        /// <summary>
        /// Every scheme but https, file included, gets an HttpURLConnection in this stub, where
        /// Java picks a handler by protocol.
        /// </summary>
        public URLConnection OpenConnection() => Protocol == "https" ? new Javax.Net.Ssl.HttpsURLConnection(this) : new HttpURLConnection(this);
        public Stream OpenStream() => ((HttpURLConnection)OpenConnection()).InputStream;
        public override string ToString() => spec;
    }

    public class URI : Java.Lang.Object
    {
        readonly string str;
        /// <summary>
        /// Keeps the string unchecked, unlike java.net.URI, which throws URISyntaxException; a bad
        /// string fails only later, in ToURL.
        /// </summary>
        public URI(string str) => this.str = str;
        public URL ToURL() => new URL(str);
        public override string ToString() => str;
    }

    public abstract class URLConnection : Java.Lang.Object
    {
        protected URLConnection(URL url) => Url = url;

        public URL Url { get; }
        public bool DoInput { get; set; } = true;
        public bool DoOutput { get; set; }
        public bool UseCaches { get; set; } = true;
        public abstract void Connect();
        public abstract Stream InputStream { get; }
        public abstract Stream OutputStream { get; }
        public abstract int ContentLength { get; }
        public abstract string GetHeaderField(string name);
        public abstract void SetRequestProperty(string key, string value);
    }

    public class HttpURLConnection : URLConnection
    {
        static readonly HttpClient follow = new HttpClient(new Xamarin.Android.Net.AndroidClientHandler());
        static readonly HttpClient noFollow = new HttpClient(new Xamarin.Android.Net.AndroidClientHandler { AllowAutoRedirect = false });

        readonly List<KeyValuePair<string, string>> properties = new List<KeyValuePair<string, string>>();
        MemoryStream body;
        HttpResponseMessage response;
        byte[] content;

        protected internal HttpURLConnection(URL url) : base(url) { }

        public string RequestMethod { get; set; } = "GET";
        public bool InstanceFollowRedirects { get; set; } = true;
        /// <summary>
        /// Does nothing here: the body is buffered in memory and sent whole when Connect runs.
        /// </summary>
        public void SetChunkedStreamingMode(int chunkLen) { }
        /// <summary>
        /// Adds an entry even when the key is already set, where Java's setRequestProperty replaces
        /// the old value.
        /// </summary>
        public override void SetRequestProperty(string key, string value) => properties.Add(new KeyValuePair<string, string>(key, value));

        /// <summary>The request body; it is sent when the connection connects.</summary>
        public override Stream OutputStream => body ??= new MemoryStream();

        public override void Connect()
        {
            if (response != null)
                return;
            var request = new HttpRequestMessage(new HttpMethod(RequestMethod), Url.Uri);
            // The body goes out with RequestMethod as set, GET included, whatever DoOutput is;
            // Java's connection needs DoOutput for a body and sends a GET with one as a POST.
            if (body != null)
                request.Content = new ByteArrayContent(body.ToArray());
            foreach (var p in properties)
                if (!request.Headers.TryAddWithoutValidation(p.Key, p.Value))
                    (request.Content ??= new ByteArrayContent(Array.Empty<byte>())).Headers.TryAddWithoutValidation(p.Key, p.Value);
            try
            {
                response = (InstanceFollowRedirects ? follow : noFollow).Send(request);
                using var copy = new MemoryStream();
                response.Content.ReadAsStream().CopyTo(copy);
                content = copy.ToArray();
            }
            catch (HttpRequestException ex)
            {
                throw new Java.IO.IOException(ex.Message);
            }
        }

        public HttpStatus ResponseCode
        {
            get
            {
                Connect();
                return (HttpStatus)(int)response.StatusCode;
            }
        }

        public string ResponseMessage
        {
            get
            {
                Connect();
                return response.ReasonPhrase;
            }
        }

        public override Stream InputStream
        {
            get
            {
                Connect();
                if ((int)response.StatusCode >= 400)
                    throw new Java.IO.FileNotFoundException(Url.ToString());
                return new MemoryStream(content, false);
            }
        }

        public override int ContentLength
        {
            get
            {
                Connect();
                return (int)(response.Content.Headers.ContentLength ?? -1);
            }
        }

        public override string GetHeaderField(string name)
        {
            Connect();
            if (response.Headers.TryGetValues(name, out var values) || response.Content.Headers.TryGetValues(name, out values))
                return values.LastOrDefault();
            return null;
        }

        public void Disconnect()
        {
            response?.Dispose();
        }
    }
}

namespace Javax.Net.Ssl
{
    public class HttpsURLConnection : Java.Net.HttpURLConnection
    {
        protected internal HttpsURLConnection(Java.Net.URL url) : base(url) { }
    }
}
