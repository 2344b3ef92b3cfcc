// Stand-in for Mono.Android's java.util.Calendar, as the ticket SDK's binding names it.
namespace Java.Util
{
    public abstract class Calendar : Java.Lang.Object
    {
    }
}
