// Stand-in for Android's android.os Build, BuildVersionCodes, StatFs, ParcelUuid, IBinder (Mono.Android):
// the device is a phone on Android 13.
using System.IO;

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        Lollipop = 21,
        LollipopMr1 = 22,
        M = 23,
        N = 24,
        NMr1 = 25,
        O = 26,
        Oreo = 26,
        OMr1 = 27,
        P = 28,
        Q = 29,
        R = 30,
        S = 31,
        Tiramisu = 33,
    }

    public static class Build
    {
        public static string Brand => "standin";
        public static string Manufacturer => "StandIn";
        public static string Model => "StandIn Phone";

        public static class VERSION
        {
            public static string Release => "13";
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
        }
    }

    public interface IBinder : Android.Runtime.IJavaObject
    {
    }

    internal sealed class Binder : Java.Lang.Object, IBinder
    {
    }

    public sealed class StatFs : Java.Lang.Object
    {
        readonly DriveInfo drive;

        public StatFs(string path) => drive = new DriveInfo(Path.GetFullPath(path));

        public long BlockSizeLong => 4096;
        public long AvailableBlocksLong => drive.AvailableFreeSpace / BlockSizeLong;
    }

    public sealed class ParcelUuid : Java.Lang.Object, IParcelable
    {
        public ParcelUuid(Java.Util.UUID uuid) => Uuid = uuid;
        public Java.Util.UUID Uuid { get; }
        public override string ToString() => Uuid.ToString();
    }
}
