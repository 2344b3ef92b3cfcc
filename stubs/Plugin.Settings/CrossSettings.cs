// Stand-in for Xam.Plugins.Settings: the entry to the app's settings.
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        public static ISettings Current { get; } = new SettingsImplementation();
    }
}
