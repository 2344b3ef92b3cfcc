// Stand-in for Mono.Android's android.os.Parcel, Parcelable.Creator and the parcel write flags, as the
// ticket SDK's binding names them (it only passes them through to Java).
namespace Android.OS
{
    public sealed class Parcel : Java.Lang.Object
    {
    }

    public interface IParcelableCreator : Android.Runtime.IJavaObject
    {
    }

    public enum ParcelableWriteFlags
    {
        None = 0,
        ReturnValue = 1,
    }
}
