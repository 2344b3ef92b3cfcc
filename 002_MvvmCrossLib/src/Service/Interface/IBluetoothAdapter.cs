using System.Threading;
using System.Threading.Tasks;
using MvvmCrossLib.Model;

namespace MvvmCrossLib.Service.Interface
{
    /// <summary>
    /// Platform Bluetooth: scanning, connecting and value updates of devices.
    /// </summary>
    public interface IBluetoothAdapter
    {
        event EventDeviceDelegate OnDeviceFound;
        event EventDeviceDelegate DeviceConnected;
        event EventDeviceDelegate DeviceDisconnected;

        bool IsScanning { get; }
        bool IsOnBluetooth { get; }

        Task StartScanningForDevicesAsync(CancellationToken token);
        void StopScanningForDevices();
        Task ConnectedDevice(BluetoothDevice device);
        Task ConnectToDevice(string address);
        BluetoothDevice GetDeviceFromGuid(string guid);
        void DisonnectDevice(BluetoothDevice device);
        void StartUpdateValue(int innerDeviceId, BluetoothService.ValueChangeDelegate valueChangeDelegate, CancellationToken token);
        void StopUpdateValue(int innerDeviceId, BluetoothService.ValueChangeDelegate valueChangeDelegate);
    }
}
