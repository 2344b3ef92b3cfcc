// Stand-in for Android's android.provider.Settings.Secure (Mono.Android): the device's ANDROID_ID, a
// stable random id kept in its data folder.
using System;
using System.IO;
using Android.Content;
using Android.StandIn;

namespace Android.Provider
{
    public sealed class Settings
    {
        public sealed class Secure
        {
            public const string AndroidId = "android_id";

            public static string GetString(ContentResolver resolver, string name)
            {
                if (name != AndroidId)
                    return null;
                var path = Path.Combine(Device.DataDirectory, "android_id");
                lock (typeof(Secure))
                {
                    if (!File.Exists(path))
                    {
                        Directory.CreateDirectory(Device.DataDirectory);
                        File.WriteAllText(path, Convert.ToHexString(Guid.NewGuid().ToByteArray(), 0, 8).ToLowerInvariant());
                    }
                    return File.ReadAllText(path).Trim();
                }
            }
        }
    }
}
