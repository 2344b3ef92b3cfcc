using System.Net;

namespace MvvmCrossLib.Net.HttpClient
{
    /// <summary>
    /// Progress of an upload: start, bytes sent of the total, and the final status.
    /// </summary>
    public interface IHttpHelperListener
    {
        void OnStart();
        void OnProgress(long total, long progress);
        void OnFinish(HttpStatusCode status);
    }
}
