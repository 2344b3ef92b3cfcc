// Stand-in for Mono.Android's java.lang.reflect: the hidden Android members the app reflects on do not
// exist on this device, so lookups fail as on a phone that lacks them.
namespace Java.Lang.Reflect
{
    public sealed class Method : Java.Lang.Object
    {
        public Java.Lang.Object Invoke(Java.Lang.Object receiver, params Java.Lang.Object[] args) => throw new NoSuchMethodException();
    }

    public sealed class Field : Java.Lang.Object
    {
        public int GetInt(Java.Lang.Object obj) => throw new NoSuchFieldException();
    }
}

namespace Java.Lang
{
    public class NoSuchMethodException : Exception { }
    public class NoSuchFieldException : Exception { }

    public partial class Object
    {
        public Class Class => Class.FromType(GetType());
    }
}
