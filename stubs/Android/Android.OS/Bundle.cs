// Stand-in for Android's android.os.Bundle (Mono.Android): a key-value map of extras and state.
using System.Collections.Generic;

namespace Android.OS
{
    public interface IParcelable : Android.Runtime.IJavaObject
    {
    }

    public sealed class Bundle : Java.Lang.Object, IParcelable
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle() { }

        public Bundle(Bundle source)
        {
            if (source != null)
                foreach (var pair in source.values)
                    values[pair.Key] = pair.Value;
        }

        public bool ContainsKey(string key) => values.ContainsKey(key);

        public void PutString(string key, string value) => values[key] = value;
        public void PutInt(string key, int value) => values[key] = value;

        public string GetString(string key) => values.TryGetValue(key, out var v) ? v as string ?? v?.ToString() : null;
        public string GetString(string key, string defaultValue) => GetString(key) ?? defaultValue;
        public int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public Java.Lang.Object GetParcelable(string key) => values.TryGetValue(key, out var v) ? v as Java.Lang.Object : null;

        public override string ToString() => "Bundle[" + string.Join(", ", values) + "]";
    }

    public sealed class PersistableBundle : Java.Lang.Object
    {
    }
}
