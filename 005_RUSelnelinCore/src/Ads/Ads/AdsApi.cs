/*
 * Wraps a Java class so .NET code on Android can use it. The static class_ref resolves the Java
 * class on first use and caches it. The parameterless constructor creates a matching Java
 * instance. GetService calls a static Java factory method with a host string and returns the
 * result as an IAdsService. Each JNI method ID is looked up once, on the first call that needs it,
 * and kept in a static field so later calls skip the lookup.
 */
using System;
using Android.Runtime;
namespace RU.Selnelin.Core.Ads.Ads
{
    // Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.ads.ads']/class[@name='AdsApi']"
    [global::Android.Runtime.Register("ru/selnelin/core/ads/ads/AdsApi", DoNotGenerateAcw = true)]
    public class AdsApi : global::Java.Lang.Object
    {

        /// <summary>
        /// Zero until the first read of class_ref, when JNIEnv.FindClass fills it in with the
        /// resolved class.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("ru/selnelin/core/ads/ads/AdsApi", ref java_class_handle);
            }
        }

        /// <summary>
        /// Tells the Java.Lang.Object base which Java class and which .NET type this wrapper binds.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (AdsApi); }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer says whether this object takes ownership of
        /// that reference.
        /// </summary>
        protected AdsApi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.ads.ads']/class[@name='AdsApi']/constructor[@name='AdsApi' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public AdsApi () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the object is already bound to a Java instance, so no second
            // one is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A .NET subclass is created through its own type, so its own Java counterpart is
                // built rather than a plain AdsApi.
                if (GetType () != typeof (AdsApi)) {
                    SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "()V");
                    return;
                }
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                // TransferLocalRef hands the local reference from StartCreateInstance to this
                // object, which then owns it.
                SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        static IntPtr id_getService_Ljava_lang_String_;
        // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads.ads']/class[@name='AdsApi']/method[@name='getService' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("getService", "(Ljava/lang/String;)Lru/selnelin/core/ads/ads/AdsService;", "")]
        public static unsafe global::RU.Selnelin.Core.Ads.Ads.IAdsService GetService (string adsHost)
        {
            if (id_getService_Ljava_lang_String_ == IntPtr.Zero)
                id_getService_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getService", "(Ljava/lang/String;)Lru/selnelin/core/ads/ads/AdsService;");
            // The host is copied into a new Java string whose local reference is deleted in
            // finally, whether or not the call throws.
            IntPtr native_adsHost = JNIEnv.NewString (adsHost);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_adsHost);
                // The returned local reference is handed to the IAdsService wrapper that GetObject
                // produces.
                global::RU.Selnelin.Core.Ads.Ads.IAdsService __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.IAdsService> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getService_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
            } finally {
                JNIEnv.DeleteLocalRef (native_adsHost);
            }
        }
    }
}
