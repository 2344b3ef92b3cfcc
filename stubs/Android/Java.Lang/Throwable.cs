// Stand-in for Mono.Android's java.lang.Throwable family: Java exceptions are .NET exceptions.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Throwable : System.Exception, IJavaObject
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
        public Throwable(string message, System.Exception cause) : base(message, cause) { }

        /// <summary>
        /// Always zero here, unlike Mono.Android, where each Throwable wraps a Java object with its
        /// own handle.
        /// </summary>
        public IntPtr Handle => IntPtr.Zero;
        public virtual void PrintStackTrace() => Android.Util.Log.Error("System.err", ToString());
        public void Dispose() { }
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
    }

    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException() { }
        public IllegalArgumentException(string message) : base(message) { }
    }

    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException() { }
        public IllegalStateException(string message) : base(message) { }
    }
}
