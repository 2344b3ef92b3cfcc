// Stand-in for Android's android.net (Mono.Android): Uri over System.Uri, and a connectivity manager
// that reports the machine's network as Wi-Fi.
using System;
using Android.Runtime;

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri(string text) => this.text = text;

        public static Uri Parse(string uriString) => new Uri(uriString);

        System.Uri Parsed => System.Uri.TryCreate(text, UriKind.Absolute, out var u) ? u : null;
        public string Scheme => Parsed?.Scheme;
        public string Host => Parsed?.Host;
        public string Path => Parsed != null ? System.Uri.UnescapeDataString(Parsed.AbsolutePath) : text;
        public override string ToString() => text;
    }

    public enum TransportType { Cellular = 0, Wifi = 1, Bluetooth = 2, Ethernet = 3 }

    public sealed class Network : Java.Lang.Object { }

    public sealed class NetworkCapabilities : Java.Lang.Object
    {
        public bool HasTransport([GeneratedEnum] TransportType transportType) => transportType == TransportType.Wifi;
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        internal static readonly ConnectivityManager Instance = new ConnectivityManager();
        public Network ActiveNetwork { get; } = new Network();
        public NetworkCapabilities GetNetworkCapabilities(Network network) => network == null ? null : new NetworkCapabilities();
    }
}
