namespace MvvmCrossLib.EventFirer
{
    /// <summary>
    /// Base for the apps' lists of event names.
    /// </summary>
    public class EventsType
    {
    }
}
