// Stand-in for Xam.Plugins.Settings: values kept as JSON in Settings.json (or <fileName>.json) in the
// app's data folder, which is looked up on every call.
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
    /// <summary>
    /// Values go to a JSON file in the personal folder, unlike the plugin, which uses the
    /// platform's preference store; Remove, Clear, Contains and the long, double, decimal, float,
    /// Guid and DateTime overloads are absent.
    /// </summary>
    public class SettingsImplementation : ISettings
    {
        private static readonly object SyncRoot = new object();

        public bool GetValueOrDefault(string key, bool defaultValue, string fileName = null) => Get(key, defaultValue, fileName);
        public int GetValueOrDefault(string key, int defaultValue, string fileName = null) => Get(key, defaultValue, fileName);
        public string GetValueOrDefault(string key, string defaultValue, string fileName = null) => Get(key, defaultValue, fileName);
        public bool AddOrUpdateValue(string key, bool value, string fileName = null) => Set(key, value, fileName);
        public bool AddOrUpdateValue(string key, int value, string fileName = null) => Set(key, value, fileName);
        public bool AddOrUpdateValue(string key, string value, string fileName = null) => Set(key, value, fileName);

        private static T Get<T>(string key, T defaultValue, string fileName)
        {
            lock (SyncRoot)
            {
                var token = Load(fileName)[key];
                return token == null ? defaultValue : token.ToObject<T>();
            }
        }

        private static bool Set(string key, JToken value, string fileName)
        {
            lock (SyncRoot)
            {
                var values = Load(fileName);
                values[key] = value;
                File.WriteAllText(PathOf(fileName), values.ToString());
                return true;
            }
        }

        private static JObject Load(string fileName)
        {
            var path = PathOf(fileName);
            return File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : new JObject();
        }

        private static string PathOf(string fileName)
        {
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, (fileName ?? "Settings") + ".json");
        }
    }
}
