// Stand-in for Mono.Android's JNINativeWrapper, InputStreamInvoker and InputStreamAdapter: the
// marshalling helpers of generated bindings (a java.io.InputStream is a Stream in the JNI table).
using System;
using System.IO;

namespace Android.Runtime
{
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static class InputStreamInvoker
    {
        public static Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => (Stream)JNIEnv.Value(handle);
    }

    public static class InputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(Stream value) => JNIEnv.Handle(value);
    }
}
