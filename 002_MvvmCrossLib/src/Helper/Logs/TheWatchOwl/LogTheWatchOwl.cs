namespace MvvmCrossLib.Helper.Logs.TheWatchOwl
{
    /// <summary>
    /// Settings of the remote log service: its configuration and the app's build details.
    /// </summary>
    public static class LogTheWatchOwl
    {
        public static TheWatchOwlConfig Config { get; private set; }
        public static IBuildInfo BuildInfo { get; set; }

        public static void SetupWithConfiguration(TheWatchOwlConfig config)
        {
            Config = config;
        }
    }
}
