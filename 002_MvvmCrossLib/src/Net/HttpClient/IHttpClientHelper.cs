namespace MvvmCrossLib.Net.HttpClient
{
    public interface IHttpClientHelper
    {
    }
}
