namespace MvvmCrossLib.Helper
{
    /// <summary>
    /// Build details of the app, kept by the remote log service.
    /// </summary>
    public interface IBuildInfo
    {
    }
}
