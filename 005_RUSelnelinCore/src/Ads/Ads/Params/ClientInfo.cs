/*
 * Binds a Java ClientInfo class and its nested Builder. .NET code supplies a Context to the
 * builder's constructor. It then sets coordinates, currency, geo location, passengers, segments
 * and trip class by chained calls, each forwarding to the Java method of the same name and
 * returning a Builder wrapper. Build returns the resulting ClientInfo wrapper, which
 * AdsParams.Builder.ClientInfo accepts. ClientInfo itself binds no properties, only string
 * constants that mirror registered Java fields. String arguments cross as temporary Java strings
 * freed after each call, object arguments are kept alive until the call returns, and the segment
 * list is passed as a Java list reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
namespace RU.Selnelin.Core.Ads.Ads.Params
{
    // Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='ClientInfo']"
    [global::Android.Runtime.Register("ru/selnelin/core/ads/ads/params/ClientInfo", DoNotGenerateAcw = true)]
    public class ClientInfo : global::Java.Lang.Object
    {
    	
    	// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='ClientInfo']/field[@name='APP_SELNELIN']"
    	[Register ("APP_SELNELIN")]
    	public const string AppSelnelin = (string) "selnelin";
    	// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='ClientInfo']/field[@name='APP_BELNONIA']"
    	[Register ("APP_BELNONIA")]
    	public const string AppBelnonia = (string) "belnonia";
    	// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='ClientInfo']/field[@name='OS_VERSION']"
    	[Register ("OS_VERSION")]
    	public const string OsVersion = (string) "android";
    	// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='ClientInfo']/field[@name='PLATFORM_PHONE']"
    	[Register ("PLATFORM_PHONE")]
    	public const string PlatformPhone = (string) "phone";
    	// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='ClientInfo']/field[@name='PLATFORM_TABLET']"
    	[Register ("PLATFORM_TABLET")]
    	public const string PlatformTablet = (string) "tablet";

        /// <summary>
        /// Zero until class_ref is first read; the resolved Java class is stored here after that.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("ru/selnelin/core/ads/ads/params/ClientInfo", ref java_class_handle);
            }
        }

        /// <summary>
        /// Tells the Java.Lang.Object base which Java class and which .NET type this wrapper binds.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (ClientInfo); }
        }

        /// <summary>
        /// The only constructor ClientInfo declares. Instances come from wrapping a Java reference,
        /// as Builder.Build does.
        /// </summary>
        protected ClientInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


        // Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='ClientInfo.Builder']"
        [global::Android.Runtime.Register("ru/selnelin/core/ads/ads/params/ClientInfo$Builder", DoNotGenerateAcw=true)]
        public sealed class Builder : global::Java.Lang.Object {
            
            /// <summary>
            /// Cache for the nested builder's Java class, resolved by FindClass on the first read
            /// of class_ref.
            /// </summary>
            internal static new IntPtr java_class_handle;
            internal static new IntPtr class_ref {
                get {
                    return JNIEnv.FindClass ("ru/selnelin/core/ads/ads/params/ClientInfo$Builder", ref java_class_handle);
                }
            }

            /// <summary>
            /// Builder is sealed, so GetType always matches ThresholdType.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (Builder); }
            }

            /// <summary>
            /// Wraps an existing Java builder; each chained setter below uses it when GetObject
            /// wraps the builder the Java method returns.
            /// </summary>
            internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Cached ID of the Java constructor that takes a Context, set on the first
            /// construction.
            /// </summary>
            static IntPtr id_ctor_Landroid_content_Context_;
            // Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='ClientInfo.Builder']/constructor[@name='ClientInfo.Builder' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
            [Register (".ctor", "(Landroid/content/Context;)V", "")]
            public unsafe Builder (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A non-zero handle means this wrapper is already bound, so no new Java builder is
                // made.
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    // The Context is packed once, by its Java handle, for use by both creation
                    // paths below.
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (context);
                    // Builder is sealed, so this branch is never taken and the cached constructor
                    // path below always runs.
                    if (GetType () != typeof (Builder)) {
                        SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                        JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
                        return;
                    }
                    if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
                        id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
                    // The Java builder is created with the Context argument, and this wrapper
                    // takes ownership of the local reference.
                    SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
                } finally {
                    // Placed in finally so the context stays reachable until both creation steps
                    // are done, even if one throws.
                    GC.KeepAlive (context);
                }
            }

            /// <summary>
            /// Cached ID for the Java build method, looked up on the first call to Build.
            /// </summary>
            static IntPtr id_build;
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='ClientInfo.Builder']/method[@name='build' and count(parameter)=0]"
            [Register ("build", "()Lru/selnelin/core/ads/ads/params/ClientInfo;", "")]
            public global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo Build ()
            {
                if (id_build == IntPtr.Zero)
                    id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lru/selnelin/core/ads/ads/params/ClientInfo;");
                // The returned ClientInfo wrapper takes ownership of the local reference from the
                // Java call.
                return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Cached ID for the coordinates setter, set on the first call.
            /// </summary>
            static IntPtr id_coordinates_Lru_selnelin_core_ads_ads_params_Coordinates_;
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='ClientInfo.Builder']/method[@name='coordinates' and count(parameter)=1 and parameter[1][@type='ru.selnelin.core.ads.ads.params.Coordinates']]"
            [Register ("coordinates", "(Lru/selnelin/core/ads/ads/params/Coordinates;)Lru/selnelin/core/ads/ads/params/ClientInfo$Builder;", "")]
            public unsafe global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo.Builder Coordinates (global::RU.Selnelin.Core.Ads.Ads.Params.Coordinates val)
            {
                if (id_coordinates_Lru_selnelin_core_ads_ads_params_Coordinates_ == IntPtr.Zero)
                    id_coordinates_Lru_selnelin_core_ads_ads_params_Coordinates_ = JNIEnv.GetMethodID (class_ref, "coordinates", "(Lru/selnelin/core/ads/ads/params/Coordinates;)Lru/selnelin/core/ads/ads/params/ClientInfo$Builder;");
                JValue* __args = stackalloc JValue [1];
                // The Coordinates wrapper is passed to Java as its handle.
                __args [0] = new JValue (val);
                // The Java method returns a builder; wrapping it lets calls be chained.
                global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo.Builder __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo.Builder> (JNIEnv.CallObjectMethod  (Handle, id_coordinates_Lru_selnelin_core_ads_ads_params_Coordinates_, __args), JniHandleOwnership.TransferLocalRef);
                // Keeps val alive until the Java method has returned, so its Java peer is not
                // collected during the call.
                GC.KeepAlive (val);
                return __ret;
            }

            /// <summary>
            /// Cached ID for the currency setter, set on the first call.
            /// </summary>
            static IntPtr id_currency_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='ClientInfo.Builder']/method[@name='currency' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("currency", "(Ljava/lang/String;)Lru/selnelin/core/ads/ads/params/ClientInfo$Builder;", "")]
            public unsafe global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo.Builder Currency (string val)
            {
                if (id_currency_Ljava_lang_String_ == IntPtr.Zero)
                    id_currency_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "currency", "(Ljava/lang/String;)Lru/selnelin/core/ads/ads/params/ClientInfo$Builder;");
                // Copies the currency into a new Java string; finally deletes its local reference
                // once the call has returned or thrown.
                IntPtr native_val = JNIEnv.NewString (val);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_val);
                    global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo.Builder __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo.Builder> (JNIEnv.CallObjectMethod  (Handle, id_currency_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                    return __ret;
                } finally {
                    JNIEnv.DeleteLocalRef (native_val);
                }
            }

            /// <summary>
            /// Cached ID for the geoLocation setter, set on the first call.
            /// </summary>
            static IntPtr id_geoLocation_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='ClientInfo.Builder']/method[@name='geoLocation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("geoLocation", "(Ljava/lang/String;)Lru/selnelin/core/ads/ads/params/ClientInfo$Builder;", "")]
            public unsafe global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo.Builder GeoLocation (string val)
            {
                if (id_geoLocation_Ljava_lang_String_ == IntPtr.Zero)
                    id_geoLocation_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "geoLocation", "(Ljava/lang/String;)Lru/selnelin/core/ads/ads/params/ClientInfo$Builder;");
                // The geo location string crosses as a temporary Java string, released in finally.
                IntPtr native_val = JNIEnv.NewString (val);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_val);
                    global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo.Builder __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo.Builder> (JNIEnv.CallObjectMethod  (Handle, id_geoLocation_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                    return __ret;
                } finally {
                    JNIEnv.DeleteLocalRef (native_val);
                }
            }

            /// <summary>
            /// Cached ID for the passengers setter, which takes a Passengers object from the search
            /// parameters package.
            /// </summary>
            static IntPtr id_passengers_Lru_selnelin_core_search_params_Passengers_;
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='ClientInfo.Builder']/method[@name='passengers' and count(parameter)=1 and parameter[1][@type='ru.selnelin.core.search.params.Passengers']]"
            [Register ("passengers", "(Lru/selnelin/core/search/params/Passengers;)Lru/selnelin/core/ads/ads/params/ClientInfo$Builder;", "")]
            public unsafe global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo.Builder Passengers (global::RU.Selnelin.Core.Search.Params.Passengers val)
            {
                if (id_passengers_Lru_selnelin_core_search_params_Passengers_ == IntPtr.Zero)
                    id_passengers_Lru_selnelin_core_search_params_Passengers_ = JNIEnv.GetMethodID (class_ref, "passengers", "(Lru/selnelin/core/search/params/Passengers;)Lru/selnelin/core/ads/ads/params/ClientInfo$Builder;");
                JValue* __args = stackalloc JValue [1];
                // Passed by its Java handle; the KeepAlive after the call keeps the wrapper
                // reachable until the call ends.
                __args [0] = new JValue (val);
                global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo.Builder __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo.Builder> (JNIEnv.CallObjectMethod  (Handle, id_passengers_Lru_selnelin_core_search_params_Passengers_, __args), JniHandleOwnership.TransferLocalRef);
                GC.KeepAlive (val);
                return __ret;
            }

            /// <summary>
            /// Cached ID for the segments setter. Its Java parameter is a List, whose Segment
            /// element type does not appear in the JNI signature.
            /// </summary>
            static IntPtr id_segments_Ljava_util_List_;
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='ClientInfo.Builder']/method[@name='segments' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;ru.selnelin.core.search.params.Segment&gt;']]"
            [Register ("segments", "(Ljava/util/List;)Lru/selnelin/core/ads/ads/params/ClientInfo$Builder;", "")]
            public unsafe global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo.Builder Segments (global::System.Collections.Generic.IList<global::RU.Selnelin.Core.Search.Params.Segment> val)
            {
                if (id_segments_Ljava_util_List_ == IntPtr.Zero)
                    id_segments_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "segments", "(Ljava/util/List;)Lru/selnelin/core/ads/ads/params/ClientInfo$Builder;");
                // JavaList.ToLocalJniHandle gives a local Java reference for the .NET list. The
                // finally block deletes that reference after the call.
                IntPtr native_val = JavaList<global::RU.Selnelin.Core.Search.Params.Segment>.ToLocalJniHandle (val);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_val);
                    global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo.Builder __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo.Builder> (JNIEnv.CallObjectMethod  (Handle, id_segments_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
                    // Inside try, so val stays reachable until the Java call has returned.
                    GC.KeepAlive (val);
                    return __ret;
                } finally {
                    JNIEnv.DeleteLocalRef (native_val);
                }
            }

            /// <summary>
            /// Cached ID for the tripClass setter, set on the first call.
            /// </summary>
            static IntPtr id_tripClass_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='ClientInfo.Builder']/method[@name='tripClass' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("tripClass", "(Ljava/lang/String;)Lru/selnelin/core/ads/ads/params/ClientInfo$Builder;", "")]
            public unsafe global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo.Builder TripClass (string val)
            {
                if (id_tripClass_Ljava_lang_String_ == IntPtr.Zero)
                    id_tripClass_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "tripClass", "(Ljava/lang/String;)Lru/selnelin/core/ads/ads/params/ClientInfo$Builder;");
                // The trip class string is converted to a temporary Java string whose local
                // reference is freed in finally, even if the call throws.
                IntPtr native_val = JNIEnv.NewString (val);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_val);
                    // Wraps the builder returned by tripClass. This ends the chain of setters; the
                    // next step is Build.
                    global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo.Builder __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo.Builder> (JNIEnv.CallObjectMethod  (Handle, id_tripClass_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                    return __ret;
                } finally {
                    JNIEnv.DeleteLocalRef (native_val);
                }
            }
        }
    }
}
