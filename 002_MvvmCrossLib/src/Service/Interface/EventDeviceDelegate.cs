using MvvmCrossLib.Model;

namespace MvvmCrossLib.Service.Interface
{
    public delegate void EventDeviceDelegate(BluetoothDevice device);
}
