// Stand-in for Mono.Android's java.lang.Object (Java.Lang.Object): the base of every Android object.
// Partial: the JNI part (handles for 005's generated binding) lives in its own file.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object : IJavaObject, IDisposable
    {
        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; private set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases nothing in this stub, unlike Mono.Android, where disposing drops the peer's JNI
        /// reference.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static implicit operator Object(int value) => new Integer(value);
        public static implicit operator Object(long value) => new Long(value);
        public static implicit operator Object(double value) => new Double(value);
        public static implicit operator Object(bool value) => new Boolean(value);

        public static explicit operator string(Object value) => value?.ToString();
        public static explicit operator int(Object value) => ((Number)value).IntValue();
        public static explicit operator long(Object value) => ((Number)value).LongValue();
        public static explicit operator double(Object value) => ((Number)value).DoubleValue();
        public static explicit operator bool(Object value) => ((Boolean)value).BooleanValue();
    }
}
