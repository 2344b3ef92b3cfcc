/*
 * Binds a Java parameters class, a subclass of ApiParams, that carries a ClientInfo and an
 * emplacement string, together with its nested Builder. From .NET, the ClientInfo property reads
 * and writes, and Emplacement reads, through the Java getters and setters over JNI. The n_ methods
 * run the other way: Java calls on a .NET subclass reach the overridden properties through them. A
 * typical use is new Builder(), then chained ClientInfo(...) and Emplacement(...) calls that each
 * return a Builder wrapper, then Build() to get the AdsParams. The string constants mirror Java
 * fields registered under the same names and are compiled into callers as literals.
 */
using System;
using System.Text;
using Android.Runtime;
namespace RU.Selnelin.Core.Ads.Ads.Params
{
    // Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='AdsParams']"
    [global::Android.Runtime.Register("ru/selnelin/core/ads/ads/params/AdsParams", DoNotGenerateAcw = true)]
    public class AdsParams : global::RU.Selnelin.Core.Http.Api.ApiParams
    {
    	
    	// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='AdsParams']/field[@name='EMPLACMENT_SEARCH_RESULTS']"
    	[Register ("EMPLACMENT_SEARCH_RESULTS")]
    	public const string EmplacmentSearchResults = (string) "search_results";
    	// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='AdsParams']/field[@name='EMPLACMENT_SIDEBAR']"
    	[Register ("EMPLACMENT_SIDEBAR")]
    	public const string EmplacmentSidebar = (string) "sidebar";
    	// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='AdsParams']/field[@name='EMPLACMENT_WAITING_SCREEN']"
    	[Register ("EMPLACMENT_WAITING_SCREEN")]
    	public const string EmplacmentWaitingScreen = (string) "waiting_screen";

        /// <summary>
        /// Zero until class_ref is first read; FindClass then stores the resolved class here for
        /// later reads.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("ru/selnelin/core/ads/ads/params/AdsParams", ref java_class_handle);
            }
        }

        /// <summary>
        /// These tell the base class which Java class and which .NET type this wrapper binds. The
        /// property accessors below compare against them to choose virtual or non-virtual dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (AdsParams); }
        }

        /// <summary>
        /// This is the only constructor the class declares. Instances reach .NET by wrapping a Java
        /// reference, as Builder.Build does.
        /// </summary>
        protected AdsParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        
        /// <summary>
        /// Caches the marshalling delegate, so every request for the handler gets the same wrapper
        /// around n_GetClientInfo.
        /// </summary>
        static Delegate cb_getClientInfo;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the Register attribute on the ClientInfo getter. The runtime calls it
        /// to get the native callback when a .NET subclass is registered with Java.
        /// </summary>
        static Delegate GetGetClientInfoHandler ()
        {
            if (cb_getClientInfo == null)
                cb_getClientInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetClientInfo);
            return cb_getClientInfo;
        }

        /// <summary>
        /// Runs when Java calls getClientInfo on an object backed by .NET code.
        /// </summary>
        static IntPtr n_GetClientInfo (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the this reference belongs to the Java caller and must
            // not be freed here.
            global::RU.Selnelin.Core.Ads.Ads.Params.AdsParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.Params.AdsParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the virtual property, so a subclass override runs, and returns a new local
            // reference that Java receives as the result.
            return JNIEnv.ToLocalJniHandle (__this.ClientInfo);
        }
#pragma warning restore 0169

        static Delegate cb_setClientInfo_Lru_selnelin_core_ads_ads_params_ClientInfo_;
#pragma warning disable 0169
        /// <summary>
        /// Connector named on the ClientInfo setter. It builds the marshalling delegate once and
        /// returns the cached one after that.
        /// </summary>
        static Delegate GetSetClientInfo_Lru_selnelin_core_ads_ads_params_ClientInfo_Handler ()
        {
            if (cb_setClientInfo_Lru_selnelin_core_ads_ads_params_ClientInfo_ == null)
                cb_setClientInfo_Lru_selnelin_core_ads_ads_params_ClientInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetClientInfo_Lru_selnelin_core_ads_ads_params_ClientInfo_);
            return cb_setClientInfo_Lru_selnelin_core_ads_ads_params_ClientInfo_;
        }

        /// <summary>
        /// Runs when Java calls setClientInfo on an object backed by .NET code.
        /// </summary>
        static void n_SetClientInfo_Lru_selnelin_core_ads_ads_params_ClientInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clientInfo)
        {
            global::RU.Selnelin.Core.Ads.Ads.Params.AdsParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.Params.AdsParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The argument reference also belongs to the Java caller, so it too is wrapped without
            // taking ownership.
            global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo clientInfo = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo> (native_clientInfo, JniHandleOwnership.DoNotTransfer);
            // Assigns through the virtual property, so a subclass override of the setter runs.
            __this.ClientInfo = clientInfo;
        }
#pragma warning restore 0169

        static IntPtr id_getClientInfo;
        static IntPtr id_setClientInfo_Lru_selnelin_core_ads_ads_params_ClientInfo_;
        /// <summary>
        /// Reads and writes the Java object's client info through its getClientInfo and
        /// setClientInfo methods.
        /// </summary>
        public virtual unsafe global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo ClientInfo {
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='AdsParams']/method[@name='getClientInfo' and count(parameter)=0]"
            [Register ("getClientInfo", "()Lru/selnelin/core/ads/ads/params/ClientInfo;", "GetGetClientInfoHandler")]
            get {
                if (id_getClientInfo == IntPtr.Zero)
                    id_getClientInfo = JNIEnv.GetMethodID (class_ref, "getClientInfo", "()Lru/selnelin/core/ads/ads/params/ClientInfo;");
                // When the object is exactly AdsParams, the call dispatches virtually. For a .NET
                // subclass, AdsParams' own Java method is called non-virtually, because a virtual
                // call would return into the subclass override through n_GetClientInfo and
                // recurse. The subclass path looks up its method ID on every call.
                if (GetType () == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo> (JNIEnv.CallObjectMethod  (Handle, id_getClientInfo), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getClientInfo", "()Lru/selnelin/core/ads/ads/params/ClientInfo;")), JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='AdsParams']/method[@name='setClientInfo' and count(parameter)=1 and parameter[1][@type='ru.selnelin.core.ads.ads.params.ClientInfo']]"
            [Register ("setClientInfo", "(Lru/selnelin/core/ads/ads/params/ClientInfo;)V", "GetSetClientInfo_Lru_selnelin_core_ads_ads_params_ClientInfo_Handler")]
            set {
                // The setter's method ID is cached separately from the getter's, on the first
                // assignment.
                if (id_setClientInfo_Lru_selnelin_core_ads_ads_params_ClientInfo_ == IntPtr.Zero)
                    id_setClientInfo_Lru_selnelin_core_ads_ads_params_ClientInfo_ = JNIEnv.GetMethodID (class_ref, "setClientInfo", "(Lru/selnelin/core/ads/ads/params/ClientInfo;)V");
                // The one-argument array lives on the stack only for the duration of this call.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                // Same dispatch rule as the getter: virtual for AdsParams itself, non-virtual
                // through ThresholdClass for a subclass.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_setClientInfo_Lru_selnelin_core_ads_ads_params_ClientInfo_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setClientInfo", "(Lru/selnelin/core/ads/ads/params/ClientInfo;)V"), __args);
                // Keeps value reachable until the Java call has returned, so its Java peer cannot
                // be collected in the middle of the call.
                GC.KeepAlive (value);
            }
        }
        
        /// <summary>
        /// Cached delegate for the emplacement getter callback, built on the first request.
        /// </summary>
        static Delegate cb_getEmplacement;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the Register attribute on the Emplacement getter. Only a getter is
        /// bound for this property.
        /// </summary>
        static Delegate GetGetEmplacementHandler ()
        {
            if (cb_getEmplacement == null)
                cb_getEmplacement = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEmplacement);
            return cb_getEmplacement;
        }

        /// <summary>
        /// Runs when Java calls getEmplacement on an object backed by .NET code.
        /// </summary>
        static IntPtr n_GetEmplacement (IntPtr jnienv, IntPtr native__this)
        {
            global::RU.Selnelin.Core.Ads.Ads.Params.AdsParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.Params.AdsParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the virtual property and converts the .NET string into a new local Java string
            // returned to Java.
            return JNIEnv.NewString (__this.Emplacement);
        }
#pragma warning restore 0169

        static IntPtr id_getEmplacement;
        /// <summary>
        /// Read-only view of the Java object's emplacement string.
        /// </summary>
        public virtual string Emplacement {
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='AdsParams']/method[@name='getEmplacement' and count(parameter)=0]"
            [Register ("getEmplacement", "()Ljava/lang/String;", "GetGetEmplacementHandler")]
            get {
                if (id_getEmplacement == IntPtr.Zero)
                    id_getEmplacement = JNIEnv.GetMethodID (class_ref, "getEmplacement", "()Ljava/lang/String;");
                // GetString with TransferLocalRef converts the returned Java string and frees its
                // local reference. The dispatch choice matches ClientInfo.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getEmplacement), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEmplacement", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }
        
        // Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='AdsParams.Builder']"
        [global::Android.Runtime.Register("ru/selnelin/core/ads/ads/params/AdsParams$Builder", DoNotGenerateAcw=true)]
        public sealed class Builder : global::Java.Lang.Object {
            
            /// <summary>
            /// Cache for the Builder's own Java class, separate from the one held by the outer
            /// AdsParams.
            /// </summary>
            internal static new IntPtr java_class_handle;
            internal static new IntPtr class_ref {
                get {
                    return JNIEnv.FindClass ("ru/selnelin/core/ads/ads/params/AdsParams$Builder", ref java_class_handle);
                }
            }

            /// <summary>
            /// Builder is sealed, so GetType always equals ThresholdType. Its methods therefore
            /// always call the Java methods virtually.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (Builder); }
            }

            /// <summary>
            /// Wraps a Java builder returned by a chained call; internal, so only this assembly
            /// wraps existing references this way.
            /// </summary>
            internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            static IntPtr id_ctor;
            // Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='AdsParams.Builder']/constructor[@name='AdsParams.Builder' and count(parameter)=0]"
            [Register (".ctor", "()V", "")]
            public Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Returns early if the wrapper already has a Java instance.
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    // Builder is sealed, so this branch is never taken and the cached constructor
                    // path below always runs.
                    if (GetType () != typeof (Builder)) {
                        SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "()V"),
                            JniHandleOwnership.TransferLocalRef);
                        JNIEnv.FinishCreateInstance (Handle, "()V");
                        return;
                    }
                    if (id_ctor == IntPtr.Zero)
                        id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                    SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor),
                        JniHandleOwnership.TransferLocalRef);
                    // Completes construction of the Java builder created on the line above, using
                    // the same class and constructor ID.
                    JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
                } finally {
                }
            }

            /// <summary>
            /// Cached ID for the Java build method, set on the first call to Build.
            /// </summary>
            static IntPtr id_build;
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='AdsParams.Builder']/method[@name='build' and count(parameter)=0]"
            [Register ("build", "()Lru/selnelin/core/ads/ads/params/AdsParams;", "")]
            public global::RU.Selnelin.Core.Ads.Ads.Params.AdsParams Build ()
            {
                if (id_build == IntPtr.Zero)
                    id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lru/selnelin/core/ads/ads/params/AdsParams;");
                // Returns the AdsParams wrapper for the object that the Java build method
                // produced. The wrapper takes ownership of the returned local reference.
                return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.Params.AdsParams> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Cached ID for the clientInfo setter on the Java builder.
            /// </summary>
            static IntPtr id_clientInfo_Lru_selnelin_core_ads_ads_params_ClientInfo_;
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='AdsParams.Builder']/method[@name='clientInfo' and count(parameter)=1 and parameter[1][@type='ru.selnelin.core.ads.ads.params.ClientInfo']]"
            [Register ("clientInfo", "(Lru/selnelin/core/ads/ads/params/ClientInfo;)Lru/selnelin/core/ads/ads/params/AdsParams$Builder;", "")]
            public unsafe global::RU.Selnelin.Core.Ads.Ads.Params.AdsParams.Builder ClientInfo (global::RU.Selnelin.Core.Ads.Ads.Params.ClientInfo val)
            {
                if (id_clientInfo_Lru_selnelin_core_ads_ads_params_ClientInfo_ == IntPtr.Zero)
                    id_clientInfo_Lru_selnelin_core_ads_ads_params_ClientInfo_ = JNIEnv.GetMethodID (class_ref, "clientInfo", "(Lru/selnelin/core/ads/ads/params/ClientInfo;)Lru/selnelin/core/ads/ads/params/AdsParams$Builder;");
                JValue* __args = stackalloc JValue [1];
                // The ClientInfo wrapper is passed by its Java handle.
                __args [0] = new JValue (val);
                // Wraps the builder that the Java method returns, so calls can be chained.
                global::RU.Selnelin.Core.Ads.Ads.Params.AdsParams.Builder __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.Params.AdsParams.Builder> (JNIEnv.CallObjectMethod  (Handle, id_clientInfo_Lru_selnelin_core_ads_ads_params_ClientInfo_, __args), JniHandleOwnership.TransferLocalRef);
                // Keeps val reachable until the Java call has returned.
                GC.KeepAlive (val);
                return __ret;
            }

            static IntPtr id_emplacement_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='AdsParams.Builder']/method[@name='emplacement' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("emplacement", "(Ljava/lang/String;)Lru/selnelin/core/ads/ads/params/AdsParams$Builder;", "")]
            public unsafe global::RU.Selnelin.Core.Ads.Ads.Params.AdsParams.Builder Emplacement (string val)
            {
                if (id_emplacement_Ljava_lang_String_ == IntPtr.Zero)
                    id_emplacement_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "emplacement", "(Ljava/lang/String;)Lru/selnelin/core/ads/ads/params/AdsParams$Builder;");
                // The emplacement string is copied into a temporary Java string and its local
                // reference is deleted in finally. The EmplacmentSearchResults, EmplacmentSidebar
                // and EmplacmentWaitingScreen constants hold string values that can be passed
                // here.
                IntPtr native_val = JNIEnv.NewString (val);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_val);
                    // The returned builder is wrapped with TransferLocalRef, so the new wrapper
                    // owns that reference.
                    global::RU.Selnelin.Core.Ads.Ads.Params.AdsParams.Builder __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.Params.AdsParams.Builder> (JNIEnv.CallObjectMethod  (Handle, id_emplacement_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                    return __ret;
                } finally {
                    JNIEnv.DeleteLocalRef (native_val);
                }
            }
        }
    }
}
