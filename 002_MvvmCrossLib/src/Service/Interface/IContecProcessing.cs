namespace MvvmCrossLib.Service.Interface
{
    public interface IContecProcessing : IDeviceProcessing
    {
    }
}
