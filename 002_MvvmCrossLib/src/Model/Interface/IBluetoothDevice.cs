namespace MvvmCrossLib.Model.Interface
{
    public interface IBluetoothDevice
    {
    }
}
