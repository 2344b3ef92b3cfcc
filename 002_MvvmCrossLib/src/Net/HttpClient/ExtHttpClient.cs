/*
 * Wraps one System.Net.Http.HttpClient behind a lazily created, lock-guarded singleton, although
 * the public constructor also allows separate instances. The client comes from the IHttpHelper
 * registered in the MvvmCross IoC container. The request helpers turn a List<HttpContent> of
 * name/value fields into a form-urlencoded or multipart body before sending. Header methods change
 * DefaultRequestHeaders, so every later request through the same client carries those changes.
 * Dispose releases the shared client.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using MvvmCross;

namespace MvvmCrossLib.Net.HttpClient
{
    public class ExtHttpClient : IDisposable
    {
        private const int TIMEOUT_SECONDS_NORMAL_REQUEST = 30;
        /// <summary>
        /// Volatile, so a thread that skips the lock still sees a fully built instance.
        /// </summary>
        private static volatile ExtHttpClient _instance;
        private static readonly object SyncRoot = new object();
        private readonly IHttpClientHelper _httpClientHelper;
        public System.Net.Http.HttpClient Client;

        public static ExtHttpClient Instance
        {
            get
            {
                // The first check avoids taking the lock on every access. The second check, inside
                // the lock, stops two threads that both saw null from building two clients.
                if (_instance == null)
                {
                    lock (SyncRoot)
                    {
                        if (_instance == null)
                            _instance = new ExtHttpClient();
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// Takes optional credentials for the created client and an optional IHttpClientHelper,
        /// which is stored but not used by the methods here.
        /// </summary>
        public ExtHttpClient(ICredentials credentials = null, IHttpClientHelper httpClientHelper = null)
        {
            _httpClientHelper = httpClientHelper;
            if (Client != null) return;
            Client = CreateClient(credentials);

            // Sets an empty CacheControl once, removes any header named "ConnectionClose" and sets
            // ConnectionClose to false, so requests ask for the connection to be kept alive.
            if (Client.DefaultRequestHeaders.CacheControl == null)
            {
                Client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                if (Client.DefaultRequestHeaders.Contains("ConnectionClose"))
                    Client.DefaultRequestHeaders.Remove("ConnectionClose");
                Client.DefaultRequestHeaders.ConnectionClose = false;
            }

            // The timeout is 120 seconds for every request unless SetClientTimeout changes it.
            Client.Timeout = new TimeSpan(0, 0, 120);
        }

        private System.Net.Http.HttpClient CreateClient(ICredentials credentials = null)
        {
            // Null-conditional calls give null when there is no IoC provider or the helper
            // resolves to null.
            return Mvx.IoCProvider?.Resolve<IHttpHelper>()?.CreateClient(credentials);
        }

        /// <summary>
        /// Later requests, header calls and Dispose all act on the new client.
        /// </summary>
        public void SetHttpClient(System.Net.Http.HttpClient httpClient)
        {
            Client = httpClient;
        }

        public Task<HttpResponseMessage> DeleteAsync(string requestUri)
        {
            return Client.DeleteAsync(requestUri);
        }

        /// <summary>
        /// The PUT body is form-urlencoded from the fields' names and values.
        /// </summary>
        public Task<HttpResponseMessage> PutAsync(string requestUri, List<HttpContent> fields)
        {
            var data = CreateRequestData(fields);
            return Client.PutAsync(requestUri, data);
        }

        /// <summary>
        /// The body is form-urlencoded; a non-empty contentType replaces its Content-Type header,
        /// and an empty one keeps the default.
        /// </summary>
        public Task<HttpResponseMessage> PostAsync(string requestUri, List<HttpContent> fields, string contentType = "")
        {
            var data = CreateRequestData(fields);
            if (!string.IsNullOrEmpty(contentType))
            {
                data.Headers.ContentType = new MediaTypeHeaderValue(contentType);
            }

            return Client.PostAsync(requestUri, data);
        }

        /// <summary>
        /// Builds a multipart body and returns null if building it or starting the POST throws
        /// synchronously. Failures during the request itself come out through the returned task.
        /// </summary>
        public Task<HttpResponseMessage> PostStreamAsync(string requestUri, List<HttpContent> fields,
            string contentType = "")
        {
            Task<HttpResponseMessage> result = null;
            try
            {
                var data = CreateRequestHttpContent(fields);
                if (!string.IsNullOrEmpty(contentType))
                {
                    data.Headers.ContentType = new MediaTypeHeaderValue(contentType);
                }

                result = Client.PostAsync(requestUri, data);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return result;
        }

        /// <summary>
        /// Skips null entries and calls Dispose on each remaining field.
        /// </summary>
        public void DisposeFields(List<HttpContent> fields)
        {
            if (fields == null)
                return;
            foreach (var field in fields)
            {
                field?.Dispose();
            }
        }

        /// <summary>
        /// Fields with FileType STREAM become StreamContent parts with ContentValue as the file
        /// name, so their Stream must be set. All other fields become string parts.
        /// </summary>
        private MultipartFormDataContent CreateRequestHttpContent(List<HttpContent> fields)
        {
            var requestContent = new MultipartFormDataContent();
            foreach (var field in fields)
            {
                if (field.FileType == ContentFileType.STREAM)
                {
                    requestContent.Add(new StreamContent(field.Stream), field.ContentName, field.ContentValue);
                }
                else
                {
                    requestContent.Add(new StringContent(field.ContentValue), field.ContentName);
                }
            }

            return requestContent;
        }

        public Task<HttpResponseMessage> PostJsonAsync(string requestUri, string json)
        {
            // Sends the JSON text as a UTF-8 body with the content type application/json.
            var conntent = new StringContent(json, Encoding.UTF8, "application/json");
            return Client.PostAsync(requestUri, conntent);
        }

        /// <summary>
        /// Hands the upload to the IoC-resolved IHttpHelper with the fields. It returns null when
        /// the helper cannot be resolved.
        /// </summary>
        public Task<HttpResponse> UploadFile(
            string requestUri, string filePath,List<HttpContent> fields
        )
        {
            return Mvx.IoCProvider?.Resolve<IHttpHelper>()?.UploadFile(requestUri, fields, null);
        }

        public Task<HttpResponseMessage> GetAsync(string requestUri)
        {
            return Client.GetAsync(requestUri);
        }

        public Task<byte[]> GetByteArrayAsync(string requestUri)
        {
            return Client.GetByteArrayAsync(requestUri);
        }

        public Task<byte[]> GetByteArrayAsync(Uri requestUri)
        {
            return Client.GetByteArrayAsync(requestUri);
        }

        /// <summary>
        /// The Authorization header stays on every later request until ClearAuthorizationHeader or
        /// ClearHeader is called.
        /// </summary>
        public void AddAuthorizationHeader(string sheme, string param)
        {
            Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(sheme, param);
        }

        public void ClearAuthorizationHeader()
        {
            Client.DefaultRequestHeaders.Authorization = null;
        }

        /// <summary>
        /// Add appends values, so calling it twice with the same name sends both values.
        /// </summary>
        public void AddDefaultRequestHeaders(string sheme, string param)
        {
            Client.DefaultRequestHeaders.Add(sheme, param);
        }

        public void ClearDefaultRequestHeaders()
        {
            Client.DefaultRequestHeaders.Clear();
        }

        /// <summary>
        /// Removes the Authorization header and all other default headers, including the ones the
        /// constructor set.
        /// </summary>
        public void ClearHeader()
        {
            ClearAuthorizationHeader();
            ClearDefaultRequestHeaders();
        }

        /// <summary>
        /// Keeps the fields' order. Only ContentName and ContentValue are sent, so stream and file
        /// data are left out of this body.
        /// </summary>
        public FormUrlEncodedContent CreateRequestData(List<HttpContent> fields)
        {
            var content = new List<KeyValuePair<string, string>>();
            foreach (var field in fields)
            {
                content.Add(new KeyValuePair<string, string>(field.ContentName, field.ContentValue));
            }

            return new FormUrlEncodedContent(content);
        }

        /// <summary>
        /// The argument is the whole timeout as a TimeSpan, not a count of seconds.
        /// </summary>
        public void SetClientTimeout(TimeSpan seconds)
        {
            Client.Timeout = seconds;
        }

        public void Dispose()
        {
            Client.Dispose();
        }
    }
}
