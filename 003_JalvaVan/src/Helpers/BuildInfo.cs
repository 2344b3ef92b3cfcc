/*
 * Holds build metadata with Json.NET property names. The constructor fills every field, so a
 * caller that finds no metadata still gets displayable values. The app version and build number
 * come from the IPlatformInfo service registered in the MvvmCross IoC container.
 */
using MvvmCross;
using MvvmCrossLib.Helper;
using Newtonsoft.Json;
using JalvaVan.Interfaces;

namespace JalvaVan.Helpers
{
    public class BuildInfo : IBuildInfo
    {
        /// <summary>
        /// Shared placeholder for both RevisionDate and BuildDate when info.xml does not supply
        /// them.
        /// </summary>
        private const string DefaultBuildDate = "1970-01-01 00:00:00";
        private const string DefaultRevision = "0";

        private const string BuildTypeProduction = "Production";
        private const string BuildTypeDebug = "Development";
        
        /// <summary>
        /// IPlatformInfo must be registered in the MvvmCross IoC container before any BuildInfo is
        /// created, because the constructor resolves it twice. BuildType is always set to
        /// Production here.
        /// </summary>
        public BuildInfo()
        {
            Revision = DefaultRevision;
            RevisionDate = DefaultBuildDate;
            BuildDate = DefaultBuildDate;
            BuildType = BuildTypeProduction;
            AppVersion = Mvx.IoCProvider.Resolve<IPlatformInfo>().AppVersion;
            AppBuild = Mvx.IoCProvider.Resolve<IPlatformInfo>().AppBuild;
        }

        [JsonProperty("revision")]
        public string Revision
        {
            get;set;
        }

        [JsonProperty("revision_date")]
        public string RevisionDate
        {
            get; set;
        }

        [JsonProperty("build_date")]
        public string BuildDate
        {
            get; set;
        }

        [JsonProperty("build_type")]
        public string BuildType
        {
            get; set;
        }

        [JsonProperty("app_version")]
        public string AppVersion
        {
            get; set;
        }

        [JsonProperty("app_build")]
        public string AppBuild
        {
            get; set;
        }
    }
}
