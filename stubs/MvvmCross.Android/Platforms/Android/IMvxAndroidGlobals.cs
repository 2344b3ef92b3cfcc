// Stand-in for MvvmCross (Android platform): what the platform knows globally, the application context.
using Android.Content;

namespace MvvmCross.Platforms.Android
{
    public interface IMvxAndroidGlobals
    {
        Context ApplicationContext { get; }
    }
}
