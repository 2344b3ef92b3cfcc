// Stand-in for Android's android.util: IAttributeSet (a layout tag's attributes), Log (the device's
// log), DisplayMetrics, TypedValue and ComplexUnitType (Mono.Android).
using Android.Runtime;
using Android.StandIn;

namespace Android.Util
{
    /// <summary>
    /// Every Log level goes to the device log through Device.WriteLog. DisplayMetrics starts with
    /// fixed values for a 1080×1920 screen at density 3 instead of reading a real display.
    /// </summary>
    public interface IAttributeSet : IJavaObject
    {
        int AttributeCount { get; }
        string GetAttributeName(int index);
        string GetAttributeNamespace(int index);
        string GetAttributeValue(int index);
        string GetAttributeValue(string namespaceURI, string name);
        int GetAttributeResourceValue(string namespaceURI, string attribute, int defaultValue);
        string PositionDescription { get; }
    }

    public static class Log
    {
        public static int Verbose(string tag, string msg) => Write('V', tag, msg);
        public static int Debug(string tag, string msg) => Write('D', tag, msg);
        public static int Info(string tag, string msg) => Write('I', tag, msg);
        public static int Warn(string tag, string msg) => Write('W', tag, msg);
        public static int Error(string tag, string msg) => Write('E', tag, msg);

        static int Write(char level, string tag, string msg)
        {
            Device.WriteLog(level, tag, msg);
            return msg?.Length ?? 0;
        }
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 3f;
        public int DensityDpi { get; set; } = 480;
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
        public float Xdpi { get; set; } = 480f;
        public float Ydpi { get; set; } = 480f;
    }

    public class TypedValue : Java.Lang.Object
    {
        public int ResourceId { get; set; }
        public int Data { get; set; }
    }

    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }
}
