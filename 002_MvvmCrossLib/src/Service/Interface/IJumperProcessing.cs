namespace MvvmCrossLib.Service.Interface
{
    public interface IJumperProcessing : IDeviceProcessing
    {
    }
}
