// Stand-in for Firebase analytics (Xamarin.Firebase.Analytics): logged events are kept on the device
// (Device.AnalyticsEvents).
using Android.Content;
using Android.OS;
using Android.StandIn;

namespace Firebase.Analytics
{
    public sealed class FirebaseAnalytics : Java.Lang.Object
    {
        static readonly FirebaseAnalytics instance = new FirebaseAnalytics();

        public static FirebaseAnalytics GetInstance(Context context) => instance;

        public void LogEvent(string name, Bundle parameters) => Device.AddEvent(name, parameters);
    }
}
