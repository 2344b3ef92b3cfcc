// Stand-in for Mono.Android's android.content.SharedPreferences, as the ticket SDK's binding names it.
namespace Android.Content
{
    public interface ISharedPreferences : Android.Runtime.IJavaObject
    {
    }
}
