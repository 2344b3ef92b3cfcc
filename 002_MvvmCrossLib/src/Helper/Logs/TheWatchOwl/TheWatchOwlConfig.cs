namespace MvvmCrossLib.Helper.Logs.TheWatchOwl
{
    public class TheWatchOwlConfig
    {
        public int TwoProjectId { get; set; }
    }
}
