/*
 * Exposes a Java ads component to C#: each managed member looks up the matching Java method once,
 * caches its method ID and forwards the call through JNI, converting strings and Java objects
 * where the call crosses over. Calls also run the other way: the static n_ methods, reached
 * through the handler getters named in each Register attribute, let Java code invoke the overrides
 * of a managed subclass. Every instance member of AdsManager chooses between a virtual and a
 * non-virtual JNI call by comparing GetType() with ThresholdType. The nested listener types
 * connect the Java AdListener callback to the Ad event. The nested JavaScriptGetHtmlInterface
 * wraps a Java inner class that is constructed from an AdsManager.
 */
using Android.Runtime;
using Android.Webkit;
using RU.Selnelin.Core.Ads.Ads.Objects;
using RU.Selnelin.Core.Ads.Ads.Params;
using RU.Selnelin.Core.Search.Params;
using Java.Interop;
using System;
using System.Text;
using Object = Java.Lang.Object;

namespace RU.Selnelin.Core.Ads
{
    /// <summary>
    /// DoNotGenerateAcw marks this as a wrapper over an existing Java class. No Java callable
    /// wrapper is produced for it, so the Java class ru.selnelin.core.ads.AdsManager must be
    /// present in the app at run time.
    /// </summary>
    [Register ("ru/selnelin/core/ads/AdsManager", DoNotGenerateAcw=true)]
    public class AdsManager : Object
    {
        /// <summary>
        /// Cached JNI reference to the Java AdsManager class; zero until class_ref is first read,
        /// after which FindClass fills it through the ref parameter so the lookup runs only once.
        /// </summary>
        internal static IntPtr java_class_handle;

        /// <summary>
        /// Every method-ID lookup and every non-virtual call in this class passes through here, so
        /// all of them share the one cached class reference.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("ru/selnelin/core/ads/AdsManager", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass is the class the non-virtual branches call into. When a managed subclass
        /// overrides a member and calls base, the call must land on this Java class's own code and
        /// not be dispatched back to the override.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Each member compares GetType() with this value. Only a plain AdsManager wrapper takes
        /// the ordinary virtual JNI path; any managed subclass takes the non-virtual path.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (AdsManager); }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap an existing Java object. transfer decides
        /// whether the wrapper takes over the given reference or leaves it to the caller.
        /// </summary>
        protected AdsManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Delegate built at most once by GetGetAdsResponseHandler and then reused every time the
        /// runtime registers the native method for a subclass.
        /// </summary>
        static Delegate cb_getAdsResponse;
        /// <summary>
        /// Java method ID for getAdsResponse; zero means it has not been looked up yet.
        /// </summary>
        internal static IntPtr id_getAdsResponse;

        /// <summary>
        /// Java calls this when getAdsResponse runs on the Java peer of a managed subclass. It
        /// finds the managed object with DoNotTransfer, because the native__this reference stays
        /// owned by the JNI caller.
        /// </summary>
        static IntPtr n_GetAdsResponse (IntPtr jnienv, IntPtr native__this)
        {
            global::RU.Selnelin.Core.Ads.AdsManager __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle hands Java a new local reference to the peer of the managed result,
            // which is what a JNI method returning an object is expected to give back.
            return JNIEnv.ToLocalJniHandle (__this.AdsResponse);
        }

        /// <summary>
        /// The third argument of the Register attribute on AdsResponse names this getter. That is
        /// how the runtime finds the delegate to register as the native implementation of
        /// getAdsResponse.
        /// </summary>
        static Delegate GetGetAdsResponseHandler ()
        {
            if (cb_getAdsResponse == null)
                cb_getAdsResponse = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAdsResponse);
            return cb_getAdsResponse;
        }

        /// <summary>
        /// Read through JNI on every access; nothing is cached on the managed side. The AdsResponse
        /// wrapper is built from the object that the Java getter returns.
        /// </summary>
        public virtual unsafe global::RU.Selnelin.Core.Ads.Ads.Objects.AdsResponse AdsResponse {
        	// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads']/class[@name='AdsManager']/method[@name='getAdsResponse' and count(parameter)=0]"
        	[Register ("getAdsResponse", "()Lru/selnelin/core/ads/ads/objects/AdsResponse;", "GetGetAdsResponseHandler")]
        	get {
                // The ID is fetched from class_ref and kept in a static field, so later reads skip
                // the lookup. Because the ID is looked up on the AdsManager class, it works for
                // any instance.
                if (id_getAdsResponse == IntPtr.Zero)
                    id_getAdsResponse = JNIEnv.GetMethodID (class_ref, "getAdsResponse", "()Lru/selnelin/core/ads/ads/objects/AdsResponse;");
        		// The non-virtual branch looks up the method ID again on ThresholdClass each time
        		// instead of reusing the cached one. TransferLocalRef lets the returned wrapper
        		// take over the local reference, so the caller has nothing to free.
        		if (GetType () == ThresholdType)
        			return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.Objects.AdsResponse> (JNIEnv.CallObjectMethod (Handle, id_getAdsResponse), JniHandleOwnership.TransferLocalRef);
        		else
        			return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.Objects.AdsResponse> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdsResponse", "()Lru/selnelin/core/ads/ads/objects/AdsResponse;")), JniHandleOwnership.TransferLocalRef);
        	}
        }

        /// <summary>
        /// Same delegate cache as cb_getAdsResponse, but for getFullAdsUrl.
        /// </summary>
        static Delegate cb_getFullAdsUrl;
        internal static IntPtr id_getFullAdsUrl;

        /// <summary>
        /// Native entry for getFullAdsUrl on a managed subclass. The managed string is turned into
        /// a new Java string, which is returned to Java as a local reference.
        /// </summary>
        static IntPtr n_GetFullAdsUrl (IntPtr jnienv, IntPtr native__this)
        {
            global::RU.Selnelin.Core.Ads.AdsManager __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // If the override returns a string, Java receives an equivalent java.lang.String built
            // by NewString.
            return JNIEnv.NewString (__this.FullAdsUrl);
        }

        /// <summary>
        /// Named in the Register attribute of FullAdsUrl, so subclass registration can bind
        /// getFullAdsUrl to n_GetFullAdsUrl.
        /// </summary>
        static Delegate GetGetFullAdsUrlHandler ()
        {
            if (cb_getFullAdsUrl == null)
                cb_getFullAdsUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFullAdsUrl);
            return cb_getFullAdsUrl;
        }

        /// <summary>
        /// Returns the Java string as a managed string. With TransferLocalRef, GetString releases
        /// the local reference after copying the characters.
        /// </summary>
        public virtual unsafe string FullAdsUrl {
        	// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads']/class[@name='AdsManager']/method[@name='getFullAdsUrl' and count(parameter)=0]"
        	[Register ("getFullAdsUrl", "()Ljava/lang/String;", "GetGetFullAdsUrlHandler")]
        	get {
                // Looked up once against class_ref and reused for every instance.
                if (id_getFullAdsUrl == IntPtr.Zero)
                    id_getFullAdsUrl = JNIEnv.GetMethodID (class_ref, "getFullAdsUrl", "()Ljava/lang/String;");
        		// The same threshold test as the other members: a plain wrapper dispatches
        		// virtually, a subclass calls the Java implementation directly.
        		if (GetType () == ThresholdType)
        			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getFullAdsUrl), JniHandleOwnership.TransferLocalRef);
        		else
        			return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFullAdsUrl", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
        	}
        }

        /// <summary>
        /// A static method cannot be overridden, so Instance has no callback delegate and no native
        /// entry. Its Register handler string is empty for the same reason.
        /// </summary>
        static IntPtr id_getInstance;
        /// <summary>
        /// Calls the static Java getInstance on every read and wraps whatever object comes back.
        /// Whether two reads return the same Java object depends on the Java side.
        /// </summary>
        public static unsafe global::RU.Selnelin.Core.Ads.AdsManager Instance {
        	// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads']/class[@name='AdsManager']/method[@name='getInstance' and count(parameter)=0]"
        	[Register ("getInstance", "()Lru/selnelin/core/ads/AdsManager;", "")]
        	get {
                // GetStaticMethodID is needed here because getInstance is static; an instance
                // method ID would not match it.
                if (id_getInstance == IntPtr.Zero)
                    id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lru/selnelin/core/ads/AdsManager;");
        		// The static call goes through class_ref, not through an instance Handle.
        		// TransferLocalRef gives the returned local reference to the resulting wrapper.
        		return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
        	}
        }

        /// <summary>
        /// Delegate cache for the isWebViewLoaded native entry.
        /// </summary>
        static Delegate cb_isWebViewLoaded;
        internal static IntPtr id_isWebViewLoaded;

        /// <summary>
        /// Returns the managed bool straight to Java. No reference is created because a JNI boolean
        /// is a plain value.
        /// </summary>
        static bool n_IsWebViewLoaded (IntPtr jnienv, IntPtr native__this)
        {
            global::RU.Selnelin.Core.Ads.AdsManager __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsWebViewLoaded;
        }

        /// <summary>
        /// Wraps n_IsWebViewLoaded in the delegate type for a no-argument method returning a
        /// boolean, and builds it only on the first request.
        /// </summary>
        static Delegate GetIsWebViewLoadedHandler ()
        {
            if (cb_isWebViewLoaded == null)
                cb_isWebViewLoaded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsWebViewLoaded);
            return cb_isWebViewLoaded;
        }

        /// <summary>
        /// Asks the Java object on every read; the managed side keeps no loaded flag of its own.
        /// </summary>
        public virtual unsafe bool IsWebViewLoaded {
        	// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads']/class[@name='AdsManager']/method[@name='isWebViewLoaded' and count(parameter)=0]"
        	[Register ("isWebViewLoaded", "()Z", "GetIsWebViewLoadedHandler")]
        	get {
                // The signature "()Z" selects the boolean-returning, no-argument isWebViewLoaded.
                if (id_isWebViewLoaded == IntPtr.Zero)
                    id_isWebViewLoaded = JNIEnv.GetMethodID (class_ref, "isWebViewLoaded", "()Z");
        		// A boolean result needs no ownership handling, unlike the object-returning
        		// getters.
        		if (GetType () == ThresholdType)
        			return JNIEnv.CallBooleanMethod (Handle, id_isWebViewLoaded);
        		else
        			return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isWebViewLoaded", "()Z"));
        	}
        }

        /// <summary>
        /// Delegate cache for the getResultsAdsBrowserTitle native entry.
        /// </summary>
        static Delegate cb_getResultsAdsBrowserTitle;
        internal static IntPtr id_getResultsAdsBrowserTitle;

        /// <summary>
        /// Copies the title returned by a managed override into a new Java string for the Java
        /// caller.
        /// </summary>
        static IntPtr n_GetResultsAdsBrowserTitle (IntPtr jnienv, IntPtr native__this)
        {
            global::RU.Selnelin.Core.Ads.AdsManager __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ResultsAdsBrowserTitle);
        }

        /// <summary>
        /// Named in the Register attribute of ResultsAdsBrowserTitle so the runtime can bind the
        /// Java method to the managed override.
        /// </summary>
        static Delegate GetGetResultsAdsBrowserTitleHandler ()
        {
            if (cb_getResultsAdsBrowserTitle == null)
                cb_getResultsAdsBrowserTitle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultsAdsBrowserTitle);
            return cb_getResultsAdsBrowserTitle;
        }

        /// <summary>
        /// Works like FullAdsUrl: a Java string result is copied into a managed string, and its
        /// local reference is released.
        /// </summary>
        public virtual unsafe string ResultsAdsBrowserTitle {
        	// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads']/class[@name='AdsManager']/method[@name='getResultsAdsBrowserTitle' and count(parameter)=0]"
        	[Register ("getResultsAdsBrowserTitle", "()Ljava/lang/String;", "GetGetResultsAdsBrowserTitleHandler")]
        	get {
                // Cached after the first lookup on class_ref.
                if (id_getResultsAdsBrowserTitle == IntPtr.Zero)
                    id_getResultsAdsBrowserTitle = JNIEnv.GetMethodID (class_ref, "getResultsAdsBrowserTitle", "()Ljava/lang/String;");
        		// The non-virtual path repeats the method lookup on ThresholdClass on every call.
        		if (GetType () == ThresholdType)
        			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getResultsAdsBrowserTitle), JniHandleOwnership.TransferLocalRef);
        		else
        			return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResultsAdsBrowserTitle", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
        	}
        }

        /// <summary>
        /// Delegate cache for the getWebView native entry.
        /// </summary>
        static Delegate cb_getWebView;
        internal static IntPtr id_getWebView;

        /// <summary>
        /// Java reaches this when a managed subclass supplies its own WebView. The returned view is
        /// passed back to Java as a fresh local reference.
        /// </summary>
        static IntPtr n_GetWebView (IntPtr jnienv, IntPtr native__this)
        {
            global::RU.Selnelin.Core.Ads.AdsManager __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.WebView);
        }

        /// <summary>
        /// Named by the Register attribute of WebView; it builds the delegate once and returns the
        /// same instance afterwards.
        /// </summary>
        static Delegate GetGetWebViewHandler ()
        {
            if (cb_getWebView == null)
                cb_getWebView = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWebView);
            return cb_getWebView;
        }

        /// <summary>
        /// The Java WebView is wrapped as Android.Webkit.WebView. GetObject reuses an existing
        /// managed peer for that Java object if one is registered, and otherwise creates a wrapper.
        /// </summary>
        public virtual unsafe global::Android.Webkit.WebView WebView {
        	// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads']/class[@name='AdsManager']/method[@name='getWebView' and count(parameter)=0]"
        	[Register ("getWebView", "()Landroid/webkit/WebView;", "GetGetWebViewHandler")]
        	get {
                // "()Landroid/webkit/WebView;" is the descriptor of a no-argument method that
                // returns an android.webkit.WebView.
                if (id_getWebView == IntPtr.Zero)
                    id_getWebView = JNIEnv.GetMethodID (class_ref, "getWebView", "()Landroid/webkit/WebView;");
        		// TransferLocalRef passes the call's local reference to the wrapper, so none is
        		// left behind on this thread.
        		if (GetType () == ThresholdType)
        			return global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (JNIEnv.CallObjectMethod (Handle, id_getWebView), JniHandleOwnership.TransferLocalRef);
        		else
        			return global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWebView", "()Landroid/webkit/WebView;")), JniHandleOwnership.TransferLocalRef);
        	}
        }

        /// <summary>
        /// Delegate cache for the needToShowAdsOnResults native entry.
        /// </summary>
        static Delegate cb_needToShowAdsOnResults;
        internal static IntPtr id_needToShowAdsOnResults;

        /// <summary>
        /// Native entry for needToShowAdsOnResults. It calls the method form, since the member is
        /// exposed as a method and not as a property.
        /// </summary>
        static bool n_NeedToShowAdsOnResults (IntPtr jnienv, IntPtr native__this)
        {
            global::RU.Selnelin.Core.Ads.AdsManager __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.NeedToShowAdsOnResults ();
        }

        /// <summary>
        /// Named in the Register attribute above NeedToShowAdsOnResults.
        /// </summary>
        static Delegate GetNeedToShowAdsOnResultsHandler ()
        {
            if (cb_needToShowAdsOnResults == null)
                cb_needToShowAdsOnResults = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_NeedToShowAdsOnResults);
            return cb_needToShowAdsOnResults;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads']/class[@name='AdsManager']/method[@name='needToShowAdsOnResults' and count(parameter)=0]"
        [Register ("needToShowAdsOnResults", "()Z", "GetNeedToShowAdsOnResultsHandler")]
        public virtual unsafe bool NeedToShowAdsOnResults ()
        {
            // Every call after the first reuses the cached ID.
            if (id_needToShowAdsOnResults == IntPtr.Zero)
                id_needToShowAdsOnResults = JNIEnv.GetMethodID (class_ref, "needToShowAdsOnResults", "()Z");
            // Returns Java's answer directly; nothing is cached in managed code, so each call asks
            // Java again.
            if (GetType () == ThresholdType)
                return JNIEnv.CallBooleanMethod (Handle, id_needToShowAdsOnResults);
            else
                return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "needToShowAdsOnResults", "()Z"));
        }

        /// <summary>
        /// Delegate cache for the onShowResultsAds native entry.
        /// </summary>
        static Delegate cb_onShowResultsAds;
        internal static IntPtr id_onShowResultsAds;

        /// <summary>
        /// A void native entry: it only forwards the Java call to the managed OnShowResultsAds, and
        /// nothing is returned.
        /// </summary>
        static void n_OnShowResultsAds (IntPtr jnienv, IntPtr native__this)
        {
            global::RU.Selnelin.Core.Ads.AdsManager __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnShowResultsAds ();
        }

        /// <summary>
        /// The delegate type for a no-argument void method; it is built on first use.
        /// </summary>
        static Delegate GetOnShowResultsAdsHandler ()
        {
            if (cb_onShowResultsAds == null)
                cb_onShowResultsAds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnShowResultsAds);
            return cb_onShowResultsAds;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads']/class[@name='AdsManager']/method[@name='onShowResultsAds' and count(parameter)=0]"
        [Register ("onShowResultsAds", "()V", "GetOnShowResultsAdsHandler")]
        public virtual unsafe void OnShowResultsAds ()
        {
            // "()V" matches a no-argument void method on the Java class.
            if (id_onShowResultsAds == IntPtr.Zero)
                id_onShowResultsAds = JNIEnv.GetMethodID (class_ref, "onShowResultsAds", "()V");
            // No arguments and no result, so no JValue buffer is allocated and no references need
            // to be released.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_onShowResultsAds);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onShowResultsAds", "()V"));
        }

        /// <summary>
        /// Delegate cache for prepareResultAds. The long suffix spells out the parameter types so
        /// this member cannot clash with an overload.
        /// </summary>
        static Delegate cb_prepareResultAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_ads_ads_params_Coordinates_Ljava_lang_String_;
        /// <summary>
        /// Method ID for the four-argument prepareResultAds.
        /// </summary>
        internal static IntPtr id_prepareResultAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_ads_ads_params_Coordinates_Ljava_lang_String_;

        /// <summary>
        /// Java-to-managed entry for prepareResultAds. Each of the four incoming references is
        /// converted separately and keeps the ownership of the JNI caller.
        /// </summary>
        static void n_PrepareResultAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_ads_ads_params_Coordinates_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchParams, IntPtr native_currency, IntPtr native_coordinates, IntPtr native_nearestIata)
        {
            global::RU.Selnelin.Core.Ads.AdsManager __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Object arguments become managed wrappers, and string arguments become managed string
            // copies; DoNotTransfer leaves every incoming reference for the JNI caller to release.
            global::RU.Selnelin.Core.Search.Params.SearchParams searchParams = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (native_searchParams, JniHandleOwnership.DoNotTransfer);
            string currency = JNIEnv.GetString (native_currency, JniHandleOwnership.DoNotTransfer);
            global::RU.Selnelin.Core.Ads.Ads.Params.Coordinates coordinates = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.Ads.Params.Coordinates> (native_coordinates, JniHandleOwnership.DoNotTransfer);
            string nearestIata = JNIEnv.GetString (native_nearestIata, JniHandleOwnership.DoNotTransfer);
            // Arguments reach the override in the same order as in the Java signature.
            __this.PrepareResultAds (searchParams, currency, coordinates, nearestIata);
        }

        /// <summary>
        /// Named in the Register attribute of PrepareResultAds; the delegate type takes four
        /// reference arguments and returns void.
        /// </summary>
        static Delegate GetPrepareResultAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_ads_ads_params_Coordinates_Ljava_lang_String_Handler ()
        {
            if (cb_prepareResultAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_ads_ads_params_Coordinates_Ljava_lang_String_ == null)
                cb_prepareResultAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_ads_ads_params_Coordinates_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_PrepareResultAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_ads_ads_params_Coordinates_Ljava_lang_String_);
            return cb_prepareResultAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_ads_ads_params_Coordinates_Ljava_lang_String_;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads']/class[@name='AdsManager']/method[@name='prepareResultAds' and count(parameter)=4 and parameter[1][@type='ru.selnelin.core.search.params.SearchParams'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='ru.selnelin.core.ads.ads.params.Coordinates'] and parameter[4][@type='java.lang.String']]"
        [Register ("prepareResultAds", "(Lru/selnelin/core/search/params/SearchParams;Ljava/lang/String;Lru/selnelin/core/ads/ads/params/Coordinates;Ljava/lang/String;)V", "GetPrepareResultAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_ads_ads_params_Coordinates_Ljava_lang_String_Handler")]
        public virtual unsafe void PrepareResultAds (global::RU.Selnelin.Core.Search.Params.SearchParams searchParams, string currency, global::RU.Selnelin.Core.Ads.Ads.Params.Coordinates coordinates, string nearestIata)
        {
            // The ID is looked up with the full four-parameter descriptor, so only an exact Java
            // overload matches.
            if (id_prepareResultAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_ads_ads_params_Coordinates_Ljava_lang_String_ == IntPtr.Zero)
                id_prepareResultAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_ads_ads_params_Coordinates_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "prepareResultAds", "(Lru/selnelin/core/search/params/SearchParams;Ljava/lang/String;Lru/selnelin/core/ads/ads/params/Coordinates;Ljava/lang/String;)V");
            // The two strings become new Java local references before the try block, so the
            // finally block below always has both handles to delete.
            IntPtr native_currency = JNIEnv.NewString (currency);
            IntPtr native_nearestIata = JNIEnv.NewString (nearestIata);
            // The finally block runs even if the Java call throws, so the string references are
            // never leaked.
            try {
                // Four JValues on the stack, filled in the Java parameter order. Swapping
                // positions would pass a wrong type to Java.
                JValue* __args = stackalloc JValue [4];
                // A Java object argument is passed through its Handle; the string arguments use
                // the raw local references created above.
                __args [0] = new JValue (searchParams);
                __args [1] = new JValue (native_currency);
                __args [2] = new JValue (coordinates);
                __args [3] = new JValue (native_nearestIata);
                // Both branches pass the same argument buffer; only the dispatch kind differs.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_prepareResultAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_ads_ads_params_Coordinates_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prepareResultAds", "(Lru/selnelin/core/search/params/SearchParams;Ljava/lang/String;Lru/selnelin/core/ads/ads/params/Coordinates;Ljava/lang/String;)V"), __args);
            } finally {
                // Only the references this method created are deleted. searchParams and
                // coordinates belong to their managed wrappers.
                JNIEnv.DeleteLocalRef (native_currency);
                JNIEnv.DeleteLocalRef (native_nearestIata);
                // Keeps both wrappers reachable until the Java call has finished, so their handles
                // cannot be released by garbage collection while Java is still using them.
                GC.KeepAlive (searchParams);
                GC.KeepAlive (coordinates);
            }
        }

        /// <summary>
        /// Delegate cache for the two-argument prepareResultsAds.
        /// </summary>
        static Delegate cb_prepareResultsAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_;
        internal static IntPtr id_prepareResultsAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_;

        /// <summary>
        /// Native entry for prepareResultsAds. It wraps the search parameters and copies the
        /// currency string before calling the managed override.
        /// </summary>
        static void n_PrepareResultsAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchParams, IntPtr native_currency)
        {
            global::RU.Selnelin.Core.Ads.AdsManager __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::RU.Selnelin.Core.Search.Params.SearchParams searchParams = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (native_searchParams, JniHandleOwnership.DoNotTransfer);
            string currency = JNIEnv.GetString (native_currency, JniHandleOwnership.DoNotTransfer);
            __this.PrepareResultsAds (searchParams, currency);
        }

        /// <summary>
        /// Named in the Register attribute of PrepareResultsAds.
        /// </summary>
        static Delegate GetPrepareResultsAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Handler ()
        {
            if (cb_prepareResultsAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_ == null)
                cb_prepareResultsAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_PrepareResultsAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_);
            return cb_prepareResultsAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads']/class[@name='AdsManager']/method[@name='prepareResultsAds' and count(parameter)=2 and parameter[1][@type='ru.selnelin.core.search.params.SearchParams'] and parameter[2][@type='java.lang.String']]"
        [Register ("prepareResultsAds", "(Lru/selnelin/core/search/params/SearchParams;Ljava/lang/String;)V", "GetPrepareResultsAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Handler")]
        public virtual unsafe void PrepareResultsAds (global::RU.Selnelin.Core.Search.Params.SearchParams searchParams, string currency)
        {
            // This is a separate Java method from prepareResultAds, so it has its own cached ID
            // and descriptor.
            if (id_prepareResultsAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_ == IntPtr.Zero)
                id_prepareResultsAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "prepareResultsAds", "(Lru/selnelin/core/search/params/SearchParams;Ljava/lang/String;)V");
            // One local reference is created here for the currency string, and it is freed in
            // finally.
            IntPtr native_currency = JNIEnv.NewString (currency);
            try {
                // Argument order: search parameters first, currency second, matching the
                // descriptor.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (searchParams);
                __args [1] = new JValue (native_currency);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_prepareResultsAds_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prepareResultsAds", "(Lru/selnelin/core/search/params/SearchParams;Ljava/lang/String;)V"), __args);
            } finally {
                // Deleting the string reference and keeping searchParams alive follow the same
                // rules as in PrepareResultAds.
                JNIEnv.DeleteLocalRef (native_currency);
                GC.KeepAlive (searchParams);
            }
        }

        /// <summary>
        /// Delegate cache for setAdListener.
        /// </summary>
        static Delegate cb_setAdListener_Lru_selnelin_core_ads_AdsManager_AdListener_;
        internal static IntPtr id_setAdListener_Lru_selnelin_core_ads_AdsManager_AdListener_;

        /// <summary>
        /// Native entry for setAdListener. The incoming listener reference is resolved to an
        /// IAdListener, which may be a managed implementor or an IAdListenerInvoker around a plain
        /// Java object.
        /// </summary>
        static void n_SetAdListener_Lru_selnelin_core_ads_AdsManager_AdListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adListener)
        {
            global::RU.Selnelin.Core.Ads.AdsManager __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::RU.Selnelin.Core.Ads.AdsManager.IAdListener adListener = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager.IAdListener> (native_adListener, JniHandleOwnership.DoNotTransfer);
            __this.SetAdListener (adListener);
        }

        /// <summary>
        /// Named in the Register attribute of SetAdListener.
        /// </summary>
        static Delegate GetSetAdListener_Lru_selnelin_core_ads_AdsManager_AdListener_Handler ()
        {
            if (cb_setAdListener_Lru_selnelin_core_ads_AdsManager_AdListener_ == null)
                cb_setAdListener_Lru_selnelin_core_ads_AdsManager_AdListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAdListener_Lru_selnelin_core_ads_AdsManager_AdListener_);
            return cb_setAdListener_Lru_selnelin_core_ads_AdsManager_AdListener_;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads']/class[@name='AdsManager']/method[@name='setAdListener' and count(parameter)=1 and parameter[1][@type='ru.selnelin.core.ads.AdsManager.AdListener']]"
        [Register ("setAdListener", "(Lru/selnelin/core/ads/AdsManager$AdListener;)V", "GetSetAdListener_Lru_selnelin_core_ads_AdsManager_AdListener_Handler")]
        public virtual unsafe void SetAdListener (global::RU.Selnelin.Core.Ads.AdsManager.IAdListener adListener)
        {
            // The parameter type is the nested Java interface, written with '$' in the descriptor.
            if (id_setAdListener_Lru_selnelin_core_ads_AdsManager_AdListener_ == IntPtr.Zero)
                id_setAdListener_Lru_selnelin_core_ads_AdsManager_AdListener_ = JNIEnv.GetMethodID (class_ref, "setAdListener", "(Lru/selnelin/core/ads/AdsManager$AdListener;)V");
            // No local reference is created, so unlike the string-taking methods there is no
            // try/finally.
            JValue* __args = stackalloc JValue [1];
            // A listener is passed through its Handle; with a null listener the argument is zero,
            // which Java sees as null.
            __args [0] = new JValue (adListener);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setAdListener_Lru_selnelin_core_ads_AdsManager_AdListener_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAdListener", "(Lru/selnelin/core/ads/AdsManager$AdListener;)V"), __args);
            // Keeps the listener wrapper reachable until the Java call has returned. After that,
            // Java's own reference keeps the Java peer alive.
            GC.KeepAlive (adListener);
        }

        /// <summary>
        /// Delegate cache for setAdsHost.
        /// </summary>
        static Delegate cb_setAdsHost_Ljava_lang_String_;
        internal static IntPtr id_setAdsHost_Ljava_lang_String_;

        /// <summary>
        /// Native entry: copies the host string from Java and hands it to the managed override.
        /// </summary>
        static void n_SetAdsHost_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adsHost)
        {
            global::RU.Selnelin.Core.Ads.AdsManager __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string adsHost = JNIEnv.GetString (native_adsHost, JniHandleOwnership.DoNotTransfer);
            __this.SetAdsHost (adsHost);
        }

        /// <summary>
        /// Named in the Register attribute of SetAdsHost.
        /// </summary>
        static Delegate GetSetAdsHost_Ljava_lang_String_Handler ()
        {
            if (cb_setAdsHost_Ljava_lang_String_ == null)
                cb_setAdsHost_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAdsHost_Ljava_lang_String_);
            return cb_setAdsHost_Ljava_lang_String_;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads']/class[@name='AdsManager']/method[@name='setAdsHost' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setAdsHost", "(Ljava/lang/String;)V", "GetSetAdsHost_Ljava_lang_String_Handler")]
        public virtual unsafe void SetAdsHost (string adsHost)
        {
            if (id_setAdsHost_Ljava_lang_String_ == IntPtr.Zero)
                id_setAdsHost_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAdsHost", "(Ljava/lang/String;)V");
            // The host string becomes a Java local reference that the finally block deletes.
            IntPtr native_adsHost = JNIEnv.NewString (adsHost);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_adsHost);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setAdsHost_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAdsHost", "(Ljava/lang/String;)V"), __args);
            } finally {
                // Deleted after either branch, whether or not the Java call succeeded.
                JNIEnv.DeleteLocalRef (native_adsHost);
            }
        }

        /// <summary>
        /// Delegate cache for setNeedToSendAdsShowCallback; the _Z suffix marks its single boolean
        /// parameter.
        /// </summary>
        static Delegate cb_setNeedToSendAdsShowCallback_Z;
        internal static IntPtr id_setNeedToSendAdsShowCallback_Z;

        /// <summary>
        /// A JNI boolean arrives already converted to bool, so no conversion is needed before the
        /// override is called.
        /// </summary>
        static void n_SetNeedToSendAdsShowCallback_Z (IntPtr jnienv, IntPtr native__this, bool needToSendAdsShowCallback)
        {
            global::RU.Selnelin.Core.Ads.AdsManager __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetNeedToSendAdsShowCallback (needToSendAdsShowCallback);
        }

        /// <summary>
        /// Named in the Register attribute of SetNeedToSendAdsShowCallback.
        /// </summary>
        static Delegate GetSetNeedToSendAdsShowCallback_ZHandler ()
        {
            if (cb_setNeedToSendAdsShowCallback_Z == null)
                cb_setNeedToSendAdsShowCallback_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetNeedToSendAdsShowCallback_Z);
            return cb_setNeedToSendAdsShowCallback_Z;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads']/class[@name='AdsManager']/method[@name='setNeedToSendAdsShowCallback' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setNeedToSendAdsShowCallback", "(Z)V", "GetSetNeedToSendAdsShowCallback_ZHandler")]
        public virtual unsafe void SetNeedToSendAdsShowCallback (bool needToSendAdsShowCallback)
        {
            if (id_setNeedToSendAdsShowCallback_Z == IntPtr.Zero)
                id_setNeedToSendAdsShowCallback_Z = JNIEnv.GetMethodID (class_ref, "setNeedToSendAdsShowCallback", "(Z)V");
            // A bool is stored by value in the JValue, so no reference is created and nothing
            // needs cleanup.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (needToSendAdsShowCallback);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setNeedToSendAdsShowCallback_Z, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNeedToSendAdsShowCallback", "(Z)V"), __args);
        }

        /// <summary>
        /// Delegate cache for useInternalBrowser.
        /// </summary>
        static Delegate cb_useInternalBrowser;
        internal static IntPtr id_useInternalBrowser;

        /// <summary>
        /// Returns the override's answer straight to Java as a boolean.
        /// </summary>
        static bool n_UseInternalBrowser (IntPtr jnienv, IntPtr native__this)
        {
            global::RU.Selnelin.Core.Ads.AdsManager __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.UseInternalBrowser ();
        }

        /// <summary>
        /// Named in the Register attribute of UseInternalBrowser.
        /// </summary>
        static Delegate GetUseInternalBrowserHandler ()
        {
            if (cb_useInternalBrowser == null)
                cb_useInternalBrowser = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_UseInternalBrowser);
            return cb_useInternalBrowser;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads']/class[@name='AdsManager']/method[@name='useInternalBrowser' and count(parameter)=0]"
        [Register ("useInternalBrowser", "()Z", "GetUseInternalBrowserHandler")]
        public virtual unsafe bool UseInternalBrowser ()
        {
            // Looked up on the first call only.
            if (id_useInternalBrowser == IntPtr.Zero)
                id_useInternalBrowser = JNIEnv.GetMethodID (class_ref, "useInternalBrowser", "()Z");
            // Java decides the value on every call; the managed side does not cache it.
            if (GetType () == ThresholdType)
                return JNIEnv.CallBooleanMethod (Handle, id_useInternalBrowser);
            else
                return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "useInternalBrowser", "()Z"));
        }

        /// <summary>
        /// Managed view of the Java AdListener interface. The third Register argument names
        /// IAdListenerInvoker as the type used to wrap Java objects that implement it.
        /// </summary>
        [Register ("ru/selnelin/core/ads/AdsManager$AdListener", "", "RU.Selnelin.Core.Ads.AdsManager/IAdListenerInvoker")]
        public interface IAdListener : IJavaObject, IDisposable
        {

            /// <summary>
            /// The connector string points at the handler getter in IAdListenerInvoker, so a
            /// managed implementation of the interface gets its native method bound from there.
            /// </summary>
            [Register ("onAdBannerPressed", "()V", "GetOnAdBannerPressedHandler:RU.Selnelin.Core.Ads.AdsManager/IAdListenerInvoker, EvteVia")]
            void OnAdBannerPressed ();
        }

        /// <summary>
        /// Wraps a Java object that implements AdListener when it has no managed peer, so that
        /// object can be used as an IAdListener from C#.
        /// </summary>
        [global::Android.Runtime.Register ("ru/selnelin/core/ads/AdsManager$AdListener", DoNotGenerateAcw=true)]
        internal class IAdListenerInvoker : global::Java.Lang.Object, IAdListener
        {
            /// <summary>
            /// Static reference to the interface class, used only by Validate for the instance-of
            /// check.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass ("ru/selnelin/core/ads/AdsManager$AdListener");
            /// <summary>
            /// Global reference to the actual runtime class of the wrapped object. Method IDs are
            /// looked up on it, and Dispose releases it.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Resolves a handle to an IAdListener, reusing an existing managed peer where the
            /// runtime has one.
            /// </summary>
            public static global::RU.Selnelin.Core.Ads.AdsManager.IAdListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager.IAdListener> (handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor takes the handle, so a wrapper is never built
            /// around an object that does not implement AdListener.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                // On a mismatch the exception names the object's real Java class, which helps
                // trace a wrong object passed across JNI.
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                JNIEnv.GetClassNameFromInstance (handle), "ru.selnelin.core.ads.AdsManager.AdListener"));
                return handle;
            }

            /// <summary>
            /// The global class reference belongs to this wrapper, so it must be freed here or it
            /// stays pinned for the life of the process.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (class_ref);
                // Zeroing the field makes a second Dispose skip the delete instead of freeing the
                // same global reference twice.
                class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Validate runs inside the base call, so the check happens before Handle exists. The
            /// body can then read Handle safely.
            /// </summary>
            public IAdListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass yields a local reference. It is promoted to a global one so it
                // stays valid after this JNI frame, and the local copy is deleted right away.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// The invoker's threshold is the concrete class of the wrapped object, not the
            /// interface.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (IAdListenerInvoker); }
            }

            /// <summary>
            /// Static delegate cache. It is used when a managed class implements IAdListener and
            /// the runtime binds onAdBannerPressed to it.
            /// </summary>
            static Delegate cb_onAdBannerPressed;
            /// <summary>
            /// Per-instance method ID, because each invoker may wrap a different concrete class and
            /// the ID is looked up on that class.
            /// </summary>
            IntPtr id_onAdBannerPressed;
            static Delegate GetOnAdBannerPressedHandler ()
            {
                if (cb_onAdBannerPressed == null)
                    cb_onAdBannerPressed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnAdBannerPressed);
                return cb_onAdBannerPressed;
            }

            /// <summary>
            /// Java calls this on the peer of a managed IAdListener implementation. It finds the
            /// managed object and calls its OnAdBannerPressed.
            /// </summary>
            static void n_OnAdBannerPressed (IntPtr jnienv, IntPtr native__this)
            {
                global::RU.Selnelin.Core.Ads.AdsManager.IAdListener __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager.IAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnAdBannerPressed ();
            }

            /// <summary>
            /// Forwards to the wrapped Java object, resolving the method ID on the object's own
            /// class the first time.
            /// </summary>
            public void OnAdBannerPressed ()
            {
                if (id_onAdBannerPressed == IntPtr.Zero)
                    id_onAdBannerPressed = JNIEnv.GetMethodID (class_ref, "onAdBannerPressed", "()V");
                // Always a virtual call: the wrapped object is a plain Java object with no managed
                // override to route around.
                JNIEnv.CallVoidMethod  (Handle, id_onAdBannerPressed);
            }

        }

        /// <summary>
        /// Managed class backed by a Java peer of the registered name, so an instance can be passed
        /// to setAdListener and be called back from Java.
        /// </summary>
        [global::Android.Runtime.Register ("mono/ru/selnelin/core/ads/AdsManager_AdListenerImplementor")]
        internal sealed class IAdListenerImplementor : global::Java.Lang.Object, IAdListener
        {

            /// <summary>
            /// The object reported as sender when the event is raised;
            /// __CreateIAdListenerImplementor passes the owning AdsManager.
            /// </summary>
            object sender;

            /// <summary>
            /// StartCreateInstance creates the Java peer through its no-argument constructor, and
            /// the base constructor takes over that local reference.
            /// </summary>
            public IAdListenerImplementor (object sender)
                : base (
                    global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/ru/selnelin/core/ads/AdsManager_AdListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef)
            {
                // FinishCreateInstance completes construction of the Java peer now that this
                // managed object is attached to it.
                global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
                this.sender = sender;
            }

            /// <summary>
            /// Java invokes this when the banner is pressed. Each subscribed handler runs with the
            /// stored sender and an empty EventArgs.
            /// </summary>
            public void OnAdBannerPressed ()
            {
                // Copying Handler into a local first means a handler removed on another thread
                // between the null check and the call cannot cause a null dereference.
                var __h = Handler;
                if (__h != null)
                    __h (sender, new EventArgs{});
            }

            /// <summary>
            /// Multicast delegate built up by the Ad event's add and remove accessors.
            /// </summary>
            public EventHandler Handler;
            /// <summary>
            /// The Ad remove accessor calls this. True once the last handler has been removed,
            /// which is when the listener is detached from Java.
            /// </summary>
            internal static bool __IsEmpty (AdsManager.IAdListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

        /// <summary>
        /// add reuses the implementor held by weak_implementor_SetAdListener, or creates one and
        /// passes it to SetAdListener, then adds the handler. remove takes the handler off and
        /// calls SetAdListener(null) once none are left. Calling SetAdListener directly goes
        /// through the same Java setter.
        /// </summary>
        public event EventHandler Ad {
        	add { global::Java.Interop.EventHelper.AddEventHandler<global::RU.Selnelin.Core.Ads.AdsManager.IAdListener, global::RU.Selnelin.Core.Ads.AdsManager.IAdListenerImplementor>(ref weak_implementor_SetAdListener, __CreateIAdListenerImplementor, SetAdListener, __h => __h.Handler += value); }
        	remove { global::Java.Interop.EventHelper.RemoveEventHandler<global::RU.Selnelin.Core.Ads.AdsManager.IAdListener, global::RU.Selnelin.Core.Ads.AdsManager.IAdListenerImplementor>(ref weak_implementor_SetAdListener, global::RU.Selnelin.Core.Ads.AdsManager.IAdListenerImplementor.__IsEmpty, __v => SetAdListener (null), __h => __h.Handler -= value); }
        }

        /// <summary>
        /// Weak, so the managed side alone does not keep the implementor alive; Java's reference to
        /// its peer does that while it is set as the listener.
        /// </summary>
        System.WeakReference weak_implementor_SetAdListener;

        /// <summary>
        /// Factory for the event helper; it passes this AdsManager as the sender of every Ad event.
        /// </summary>
        global::RU.Selnelin.Core.Ads.AdsManager.IAdListenerImplementor __CreateIAdListenerImplementor ()
        {
            return new global::RU.Selnelin.Core.Ads.AdsManager.IAdListenerImplementor (this);
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.ads']/class[@name='AdsManager.JavaScriptGetHtmlInterface']"
        [Register ("ru/selnelin/core/ads/AdsManager$JavaScriptGetHtmlInterface", DoNotGenerateAcw=true)]
        public class JavaScriptGetHtmlInterface : Java.Lang.Object
        {

            /// <summary>
            /// Cached class reference for the Java JavaScriptGetHtmlInterface class, filled on the
            /// first read of class_ref below.
            /// </summary>
            internal static IntPtr java_class_handle;
            internal static IntPtr class_ref {
                get {
                    return JNIEnv.FindClass ("ru/selnelin/core/ads/AdsManager$JavaScriptGetHtmlInterface", ref java_class_handle);
                }
            }

            /// <summary>
            /// Same threshold scheme as AdsManager: a subclass calls the Java implementation
            /// directly.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (JavaScriptGetHtmlInterface); }
            }

            /// <summary>
            /// Used by the runtime to wrap an existing Java instance without creating a new one.
            /// </summary>
            protected JavaScriptGetHtmlInterface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Cached ID of the Java constructor that takes an AdsManager; it is used only when the
            /// exact type is being constructed.
            /// </summary>
            static IntPtr id_ctor_Lru_selnelin_core_ads_AdsManager_;
            // Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.ads']/class[@name='AdsManager.JavaScriptGetHtmlInterface']/constructor[@name='AdsManager.JavaScriptGetHtmlInterface' and count(parameter)=1 and parameter[1][@type='ru.selnelin.core.ads.AdsManager']]"
            [Register (".ctor", "(Lru/selnelin/core/ads/AdsManager;)V", "")]
            protected unsafe JavaScriptGetHtmlInterface (global::RU.Selnelin.Core.Ads.AdsManager __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A non-zero Handle means a Java instance is already attached, so nothing more is
                // created.
                if (Handle != IntPtr.Zero)
                    return;

                // The single constructor argument is the outer AdsManager, passed through its
                // Handle.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (__self);
                // A managed subclass needs its own Java peer class. The signature is built from
                // the JNI name of the runtime type's declaring type; when that type is AdsManager
                // it becomes "(Lru/selnelin/core/ads/AdsManager;)V".
                if (GetType () != typeof (JavaScriptGetHtmlInterface)) {
                    SetHandle (
                        global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args);
                    return;
                }

                // For the exact type, the cached constructor ID on class_ref is used; it is
                // fetched only on the first construction.
                if (id_ctor_Lru_selnelin_core_ads_AdsManager_ == IntPtr.Zero)
                    id_ctor_Lru_selnelin_core_ads_AdsManager_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/selnelin/core/ads/AdsManager;)V");
                // SetHandle takes over the new local reference, and FinishCreateInstance then runs
                // the Java constructor on it.
                SetHandle (
                    global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_selnelin_core_ads_AdsManager_, __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_selnelin_core_ads_AdsManager_, __args);
                // Keeps the outer AdsManager wrapper alive until the Java constructor has used its
                // handle.
                GC.KeepAlive (__self);
            }

            /// <summary>
            /// Delegate cache for getSelnelinAdLoaded.
            /// </summary>
            static Delegate cb_getSelnelinAdLoaded_Ljava_lang_String_;
            internal static IntPtr id_getSelnelinAdLoaded_Ljava_lang_String_;

            static Delegate GetGetSelnelinAdLoaded_Ljava_lang_String_Handler ()
            {
                if (cb_getSelnelinAdLoaded_Ljava_lang_String_ == null)
                    cb_getSelnelinAdLoaded_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetSelnelinAdLoaded_Ljava_lang_String_);
                return cb_getSelnelinAdLoaded_Ljava_lang_String_;
            }

            /// <summary>
            /// Native entry: copies the string sent by Java and passes it to the managed override.
            /// </summary>
            static void n_GetSelnelinAdLoaded_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_loaded)
            {
                global::RU.Selnelin.Core.Ads.AdsManager.JavaScriptGetHtmlInterface __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager.JavaScriptGetHtmlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string loaded = JNIEnv.GetString (native_loaded, JniHandleOwnership.DoNotTransfer);
                __this.GetSelnelinAdLoaded (loaded);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads']/class[@name='AdsManager.JavaScriptGetHtmlInterface']/method[@name='getSelnelinAdLoaded' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("getSelnelinAdLoaded", "(Ljava/lang/String;)V", "GetGetSelnelinAdLoaded_Ljava_lang_String_Handler")]
            public virtual unsafe void GetSelnelinAdLoaded (string loaded)
            {
                // Looked up once on class_ref and then reused.
                if (id_getSelnelinAdLoaded_Ljava_lang_String_ == IntPtr.Zero)
                    id_getSelnelinAdLoaded_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getSelnelinAdLoaded", "(Ljava/lang/String;)V");
                // The string argument becomes a local reference that the finally block deletes.
                IntPtr native_loaded = JNIEnv.NewString (loaded);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_loaded);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_getSelnelinAdLoaded_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSelnelinAdLoaded", "(Ljava/lang/String;)V"), __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_loaded);
                }
            }

            /// <summary>
            /// Delegate cache for isAppInstalled, which takes a string and returns a boolean.
            /// </summary>
            static Delegate cb_isAppInstalled_Ljava_lang_String_;
            internal static IntPtr id_isAppInstalled_Ljava_lang_String_;

            /// <summary>
            /// Java-to-managed entry: the package name string is copied and the override's bool
            /// goes back to Java.
            /// </summary>
            static bool n_IsAppInstalled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_packageName)
            {
                global::RU.Selnelin.Core.Ads.AdsManager.JavaScriptGetHtmlInterface __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager.JavaScriptGetHtmlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string packageName = JNIEnv.GetString (native_packageName, JniHandleOwnership.DoNotTransfer);
                return __this.IsAppInstalled (packageName);
            }

            static Delegate GetIsAppInstalled_Ljava_lang_String_Handler ()
            {
                if (cb_isAppInstalled_Ljava_lang_String_ == null)
                    cb_isAppInstalled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsAppInstalled_Ljava_lang_String_);
                return cb_isAppInstalled_Ljava_lang_String_;
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads']/class[@name='AdsManager.JavaScriptGetHtmlInterface']/method[@name='isAppInstalled' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("isAppInstalled", "(Ljava/lang/String;)Z", "GetIsAppInstalled_Ljava_lang_String_Handler")]
            public virtual unsafe bool IsAppInstalled (string packageName)
            {
                if (id_isAppInstalled_Ljava_lang_String_ == IntPtr.Zero)
                    id_isAppInstalled_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isAppInstalled", "(Ljava/lang/String;)Z");
                // Created before try so the finally block can always release it.
                IntPtr native_packageName = JNIEnv.NewString (packageName);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_packageName);
                    // The result is stored before returning, so the finally block deletes the
                    // string reference only after the Java call has produced its value.
                    bool __ret;
                    if (GetType () == ThresholdType)
                        __ret = JNIEnv.CallBooleanMethod (Handle, id_isAppInstalled_Ljava_lang_String_, __args);
                    else
                        __ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAppInstalled", "(Ljava/lang/String;)Z"), __args);
                    return __ret;
                } finally {
                    JNIEnv.DeleteLocalRef (native_packageName);
                }
            }

            /// <summary>
            /// Delegate cache for processHTML.
            /// </summary>
            static Delegate cb_processHTML_Ljava_lang_String_;
            internal static IntPtr id_processHTML_Ljava_lang_String_;

            static Delegate GetProcessHTML_Ljava_lang_String_Handler ()
            {
                if (cb_processHTML_Ljava_lang_String_ == null)
                    cb_processHTML_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ProcessHTML_Ljava_lang_String_);
                return cb_processHTML_Ljava_lang_String_;
            }

            /// <summary>
            /// Native entry for processHTML; the HTML string from Java is copied into a managed
            /// string for the override.
            /// </summary>
            static void n_ProcessHTML_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_html)
            {
                global::RU.Selnelin.Core.Ads.AdsManager.JavaScriptGetHtmlInterface __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Ads.AdsManager.JavaScriptGetHtmlInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string html = JNIEnv.GetString (native_html, JniHandleOwnership.DoNotTransfer);
                __this.ProcessHTML (html);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.ads']/class[@name='AdsManager.JavaScriptGetHtmlInterface']/method[@name='processHTML' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("processHTML", "(Ljava/lang/String;)V", "GetProcessHTML_Ljava_lang_String_Handler")]
            public virtual unsafe void ProcessHTML (string html)
            {
                // Looked up once on class_ref.
                if (id_processHTML_Ljava_lang_String_ == IntPtr.Zero)
                    id_processHTML_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "processHTML", "(Ljava/lang/String;)V");
                // The HTML string becomes a local reference that is freed in finally, even if the
                // Java call throws.
                IntPtr native_html = JNIEnv.NewString (html);
                try {
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (native_html);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_processHTML_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "processHTML", "(Ljava/lang/String;)V"), __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_html);
                }
            }

        }
    }
}
