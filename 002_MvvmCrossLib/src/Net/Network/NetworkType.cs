namespace MvvmCrossLib.Net.Network
{
    public enum NetworkType
    {
        None,
        Wifi,
        Mobile
    }
}
