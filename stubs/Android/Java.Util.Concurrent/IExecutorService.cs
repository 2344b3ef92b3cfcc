// Stand-in for Mono.Android's java.util.concurrent.ExecutorService, as the ticket SDK's binding names it.
namespace Java.Util.Concurrent
{
    public interface IExecutorService : Android.Runtime.IJavaObject
    {
    }
}
