namespace MvvmCrossLib.Helper.Logs.TheWatchOwl
{
    public enum OsEnum
    {
        Android
    }
}
