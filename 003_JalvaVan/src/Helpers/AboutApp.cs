/*
 * Builds a plain-text "about" summary from build metadata and the database version. BuildInfo()
 * opens the embedded "info.xml" resource, converts the XML to JSON with Json.NET and copies the
 * revision and date values it finds into a BuildInfo object. Any value that is absent keeps the
 * default set by the BuildInfo constructor. GetAbout calls BuildInfo() first, then asks a fresh
 * DataBaseSettingsStore for the database version, and joins the results into one line per field.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Linq;
using MvvmCross;
using MvvmCrossLib.Helper.Logs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using JalvaVan.Services.DataStore;

namespace JalvaVan.Helpers
{
    public static class AboutApp
    {
        public static string GetAbout()
        {
            var sb = new StringBuilder();
            BuildInfo build = BuildInfo();
            sb.AppendLine("Version: " + build.AppVersion + " (" + build.AppBuild + ")");
            // The "Revision" line is built from AppVersion and AppBuild, not from the Revision
            // property read out of info.xml.
            sb.AppendLine("Revision: " + build.AppVersion + "." + build.AppBuild);
            sb.AppendLine("Revision date: " + build.RevisionDate);
            sb.AppendLine("Build date: " + build.BuildDate);
            sb.AppendLine("Build type: " + build.BuildType);
            // A new store is created on every call, so the database version reflects its state at
            // the moment the text is built.
            DataBaseSettingsStore settingsStore = new DataBaseSettingsStore();
            string dbVersion = settingsStore.GetVersion();
            sb.AppendLine("DB Version:" + dbVersion);
            return sb.ToString();
        }

        public static BuildInfo BuildInfo()
        {
            var build = new BuildInfo();

            try
            {
                XDocument doc = new XDocument();
                Stream infoXmlStream = ResourceReader.ResourceStream("info.xml");

                // With no resource, the caller gets an object holding only the constructor
                // defaults instead of an error.
                if (infoXmlStream == null)
                {
                    return build;
                }

                doc = XDocument.Load(infoXmlStream);
                // SerializeXNode keys the JSON by the root element name, so the data must sit
                // under a root <build> element with child elements such as <revision>,
                // <revisiondate>, <date> and <time>.
                string jsonText = JsonConvert.SerializeXNode(doc);
                var json = JObject.Parse(jsonText);

                var jBuild = json["build"];
                if (jBuild != null)
                {
                    if (jBuild["revision"] != null)
                    {
                        build.Revision = jBuild["revision"].ToString();
                    }

                    // The format combines the Settings short-date pattern, a literal four-digit
                    // year and the Settings time pattern.
                    string dateFormat = Settings.ShortDateFormate + " yyyy " + Settings.TimeFormate;

                    if (!string.IsNullOrEmpty(jBuild["revisiondate"]?.ToString()))
                    {
                        // AssumeUniversal makes a value with no zone information count as UTC, so
                        // the displayed revision date is that instant in local time.
                        DateTime date = DateTime.Parse(jBuild["revisiondate"].ToString(), System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.AssumeUniversal);
                        var dateLocal = date.ToLocalTime();
                        build.RevisionDate = dateLocal.ToString(dateFormat);
                    }

                    // Only null is checked here. An empty or unparseable date or time makes Parse
                    // throw, and the catch below leaves BuildDate at its default.
                    if (jBuild["date"] != null && jBuild["time"] != null)
                    {
                        DateTime date = DateTime.Parse(jBuild["date"]?.ToString() + " " + jBuild["time"]?.ToString(), System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.AssumeUniversal);
                        build.BuildDate = date.ToString(dateFormat);
                    }
                }
            }
            catch (Exception e)
            {
                // Failures such as malformed XML or a bad date are logged and not rethrown. Fields
                // assigned before the failure keep their values.
                Logs.LogEx(e, string.Format("{0}", "BuildInfo"), false);
            }

            return build;
        }
    }
}
