namespace MvvmCrossLib.Net.Network
{
    public interface INetwork
    {
        bool IsConnected { get; }
    }
}
