namespace MvvmCrossLib.EventFirer
{
    /// <summary>
    /// Same hub under another name: its events reach the SafePartnerEventFirer subscribers.
    /// </summary>
    public class TorleRioEventFirer : SafePartnerEventFirer
    {
        public new static TorleRioEventFirer Instance { get; } = new TorleRioEventFirer();
    }
}
