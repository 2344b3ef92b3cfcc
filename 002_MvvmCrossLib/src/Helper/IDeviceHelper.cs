namespace MvvmCrossLib.Helper
{
    public interface IDeviceHelper
    {
        DeviceInfo GetDeviceInfo();
        string GetDeviceIdentifier();
        string GetTimeZone();
    }
}
