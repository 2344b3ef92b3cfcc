/*
 * Reports the app's version name and version code as strings, reading the package info from the
 * Android package manager on every property access instead of caching it.
 */
using Android.App;
using Android.Content.PM;
using JalvaVan.Interfaces;

namespace JalvaVan.Droid.Helpers
{
    public class PlatformInfo : IPlatformInfo
    {
        public string AppVersion
        {
            get
            {
                string version = Application.Context.ApplicationContext.PackageManager.GetPackageInfo(Application.Context.ApplicationContext.PackageName, 0).VersionName;

                return version;
            }
        }

        public string AppBuild
        {
            get
            {
                return Application.Context.ApplicationContext.PackageManager.GetPackageInfo(Application.Context.ApplicationContext.PackageName, 0).VersionCode.ToString();
            }
        }
    }
}
