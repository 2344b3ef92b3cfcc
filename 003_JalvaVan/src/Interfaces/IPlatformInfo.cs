/*
 * Reports the running app's version and build as strings.
 */
namespace JalvaVan.Interfaces
{
    public interface IPlatformInfo
    {
        string AppVersion { get; }
        string AppBuild { get; }
    }
}
