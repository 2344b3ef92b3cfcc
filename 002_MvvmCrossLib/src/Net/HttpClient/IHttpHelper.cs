using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace MvvmCrossLib.Net.HttpClient
{
    /// <summary>
    /// Platform HTTP: builds the HttpClient and uploads multipart forms.
    /// </summary>
    public interface IHttpHelper
    {
        System.Net.Http.HttpClient CreateClient(ICredentials credentials = null);
        Task<HttpResponse> UploadFile(string requestUri, List<HttpContent> fields, IHttpHelperListener listener = null);
    }
}
