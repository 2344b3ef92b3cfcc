/*
 * Result of a file upload: the HTTP status code, an error text and the response body as a string.
 */
using System.Net;
using System.Net.Http;
using MvvmCross;
using Newtonsoft.Json;

namespace MvvmCrossLib.Net.HttpClient
{
    public class HttpResponse
    {
        public HttpStatusCode Status { get; set; }
        public string Error { get; set; }
        public string Response { get; set; }
    }
}
