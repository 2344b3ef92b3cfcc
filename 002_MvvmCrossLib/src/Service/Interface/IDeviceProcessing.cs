using System.Threading;

namespace MvvmCrossLib.Service.Interface
{
    /// <summary>
    /// Reads the values of one kind of connected device and passes them to ValueUpdate.
    /// </summary>
    public interface IDeviceProcessing
    {
        MvvmCrossLib.Model.BluetoothDevice CurrentDevice { get; set; }
        IBluetoothAdapter Adapter { get; set; }
        BluetoothService.ValueChangeDelegate ValueUpdate { get; set; }
        void OnConnectedDevice();
        void OnDisconnectedDevice();
        void StartUpdate(CancellationToken token);
    }
}
