using System.Threading.Tasks;

namespace MvvmCrossLib.Net.Cache
{
    /// <summary>
    /// Downloads a file once and returns the path of its cached copy.
    /// </summary>
    public interface ICacheManager
    {
        Task<string> GetPathFileFromUrl(string url, string fileName = "");
    }
}
