// Stand-in for the JNI part of Mono.Android's Java.Lang.Object: the peer of a Java object behind a
// handle of the JNI table (see Android.Runtime.JNIEnv), as the generated ticket-SDK binding uses it.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object
    {
        protected virtual IntPtr ThresholdClass => JNIEnv.FindClass("java/lang/Object");

        protected virtual Type ThresholdType => typeof(Object);

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            (T)JNIEnv.GetObject(handle, typeof(T));

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            GetObject<T>(handle, transfer);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            if (value != IntPtr.Zero)
                JNIEnv.Peer(this);
        }

        internal IntPtr ToJni()
        {
            if (Handle == IntPtr.Zero)
                Handle = JNIEnv.Add(this);
            else
                JNIEnv.Peer(this);
            return Handle;
        }
    }
}
