/*
 * Exposes a Java search-result object to C# as a set of properties and lookup methods. Each member
 * turns its argument into a JNI value, calls the matching Java method on the wrapped handle, and
 * converts the Java result back into a managed map, list, string, number or peer object. Method
 * IDs and the class reference are looked up on first use and kept in static fields shared by every
 * instance. Calls from Java to managed code enter through the static n_ methods. Their delegates
 * come from the Get...Handler methods named in each Register attribute, and they invoke the same
 * virtual managed member, so an override in a managed subclass is what Java sees.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace RU.Selnelin.Core.Legacy.Search.Object
{
    /// <summary>
    /// Managed peer for the Java class ru/selnelin/core/legacy/search/object/OldSearchData.
    /// DoNotGenerateAcw is set because the Java class already exists in the library, so no Java
    /// callable wrapper is generated for this type itself. Each getter, setter and lookup forwards
    /// to the Java method registered on it. Each also has a static n_ callback so that Java can
    /// call back into managed overrides.
    /// </summary>
    [Android.Runtime.Register("ru/selnelin/core/legacy/search/object/OldSearchData", DoNotGenerateAcw = true)]
    [Obsolete("This class is obsoleted in this android platform")]
    public class OldSearchData : Java.Lang.Object
    {
        /// <summary>
        /// Global class reference that JNIEnv.FindClass fills in on the first read of class_ref;
        /// IntPtr.Zero means the lookup has not happened yet. Because it is internal, other types
        /// in the assembly can read the same reference instead of resolving the class again.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// JNI method ID of the no-argument Java constructor. It is resolved and used only on the
        /// path where the exact OldSearchData type, not a subclass, is being constructed.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// Each id_ field in this block caches the JNI method ID of one Java getter, setter or
        /// lookup. It is resolved against class_ref the first time that member is used from managed
        /// code, and IntPtr.Zero marks an ID not yet resolved. The text after the method name
        /// follows the JNI parameter signature, which gives a property's getter and setter distinct
        /// fields.
        /// </summary>
        static IntPtr id_getAirlines;
        static IntPtr id_setAirlines_Ljava_util_Map_;
        static IntPtr id_getAirports;
        static IntPtr id_setAirports_Ljava_util_Map_;
        static IntPtr id_getCurrencyRates;
        static IntPtr id_setCurrencyRates_Ljava_util_Map_;
        static IntPtr id_getFiltersBoundary;
        static IntPtr id_setFiltersBoundary_Lru_selnelin_core_legacy_search_object_FilterBoundaryData_;
        static IntPtr id_getGatesInfo;
        static IntPtr id_setGatesInfo_Ljava_util_List_;
        /// <summary>
        /// ID for the getter that returns a primitive Java long; its result needs no reference
        /// cleanup, unlike the object getters.
        /// </summary>
        static IntPtr id_getLastSearchFinishTime;
        static IntPtr id_setLastSearchFinishTime_J;
        static IntPtr id_getParamsAttributes;
        static IntPtr id_setParamsAttributes_Lru_selnelin_core_legacy_search_object_SearchParamsAttributesData_;
        static IntPtr id_getSearchCacheTime;
        static IntPtr id_setSearchCacheTime_Ljava_lang_Integer_;
        static IntPtr id_getSearchId;
        static IntPtr id_setSearchId_Ljava_lang_String_;
        static IntPtr id_getTickets;
        static IntPtr id_setTickets_Ljava_util_List_;
        /// <summary>
        /// These four IDs belong to the lookup methods. Each takes a single Java String argument, a
        /// code or an id, and is not a property accessor.
        /// </summary>
        static IntPtr id_getAirportByIata_Ljava_lang_String_;
        static IntPtr id_getAirportNameByIata_Ljava_lang_String_;
        static IntPtr id_getCityNameByIata_Ljava_lang_String_;
        static IntPtr id_getGateById_Ljava_lang_String_;

        /// <summary>
        /// Every member resolves method IDs against this reference, so it must be valid before any
        /// Java call is made.
        /// </summary>
        internal static IntPtr class_ref
        {
            // FindClass stores the found reference in java_class_handle, so only the first read
            // does a real lookup and later reads return the stored value.
            get { return JNIEnv.FindClass("ru/selnelin/core/legacy/search/object/OldSearchData", ref java_class_handle); }
        }

        /// <summary>
        /// Java class whose own implementation is called non-virtually when the runtime type is a
        /// managed subclass; every accessor checks GetType() == ThresholdType to choose between the
        /// two call styles.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in every member. If they are equal, the object is a plain
        /// OldSearchData and ordinary virtual Java dispatch is used. If they differ, it is a
        /// managed subclass, whose Java counterpart may route a virtual call back into the subclass
        /// override.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return typeof (OldSearchData); }
        }

        /// <summary>
        /// Wraps an existing Java object handle. The transfer argument says whether this peer takes
        /// ownership of the reference, and so must release it, or leaves it with the caller.
        /// GetObject relies on this constructor when a Java object of this class first reaches
        /// managed code without a peer.
        /// </summary>
        protected OldSearchData(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer) {}

        /// <summary>
        /// Creates a new Java object through its no-argument constructor and attaches it as this
        /// peer's handle. The base call starts with no handle, so the steps below decide how the
        /// Java side is built.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public OldSearchData()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
            // Handle is already non-zero when the Java object existed before its managed peer.
            // Creating another Java instance at that point would leave one peer with two Java
            // objects, so construction stops here.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass needs an instance of its own Java type, not of the base class, so
            // that Java calls to its overridden methods reach the subclass. The instance is
            // therefore created from GetType() with the constructor signature string rather than
            // from class_ref.
            if (GetType() != typeof (OldSearchData)) {
                // StartCreateInstance returns a local reference to the newly allocated object.
                // TransferLocalRef lets the peer take it over as the handle it keeps, so the local
                // reference is not leaked.
                SetHandle(
                    JNIEnv.StartCreateInstance(GetType(), "()V"),
                    JniHandleOwnership.TransferLocalRef);
                // The Java constructor runs in this second step, after SetHandle. The managed peer
                // is therefore already linked to the Java object if that constructor calls back
                // into overridden methods.
                JNIEnv.FinishCreateInstance(Handle, "()V");
                return;
            }
            // Exact-type path: the constructor ID is resolved once and then reused from id_ctor
            // for every later instance.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            // Same two-step creation as the subclass path, but from the cached class reference and
            // constructor ID instead of a type and signature.
            SetHandle(
                JNIEnv.StartCreateInstance(class_ref, id_ctor),
                JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Delegate for n_GetAirlines, built on the first call to GetGetAirlinesHandler and
        /// returned again on later calls.
        /// </summary>
        static Delegate cb_getAirlines;

        /// <summary>
        /// Entry point used when Java calls getAirlines on an object whose Java class routes the
        /// call to managed code. It finds the managed peer for native__this and returns its
        /// Airlines map to Java as a local reference.
        /// </summary>
        static IntPtr n_GetAirlines(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because native__this belongs to the caller's JNI frame, so the peer
            // lookup must neither delete nor keep that reference.
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reading __this.Airlines goes through the virtual property, so a subclass override
            // supplies the map. The local reference returned here is released by JNI once the
            // native call returns to Java.
            return JavaDictionary<string, RU.Selnelin.Core.Search.Object.AirlineData>.ToLocalJniHandle(__this.Airlines);
        }

        /// <summary>
        /// Named in the getter's Register attribute; the runtime calls it when it binds the Java
        /// native method to managed code.
        /// </summary>
        static Delegate GetGetAirlinesHandler()
        {
            // JNINativeWrapper.CreateDelegate wraps n_GetAirlines so that a managed exception
            // thrown inside it is passed on to Java and does not escape across the native
            // boundary.
            if (cb_getAirlines == null)
                cb_getAirlines = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetAirlines);
            return cb_getAirlines;
        }

        static Delegate cb_setAirlines_Ljava_util_Map_;

        /// <summary>
        /// Map from string keys to AirlineData held by the Java object. Each read asks Java for the
        /// map again, and each write hands a whole map to Java's setter. Worked path on a plain
        /// OldSearchData: the getter calls getAirlines virtually, wraps the returned local
        /// reference in a JavaDictionary and returns that wrapper.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IDictionary<string, RU.Selnelin.Core.Search.Object.AirlineData> Airlines
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='getAirlines' and count(parameter)=0]"
            [Register("getAirlines", "()Ljava/util/Map;", "GetGetAirlinesHandler")]
            get
            {
                // Resolved once against class_ref. This cached ID is used only on the virtual
                // branch below, and the subclass branch looks up its own ID.
                if (id_getAirlines == IntPtr.Zero)
                    id_getAirlines = JNIEnv.GetMethodID(class_ref, "getAirlines", "()Ljava/util/Map;");
                // Virtual call for the exact type. For a subclass, the else branch calls the Java
                // base implementation non-virtually. A virtual call there could dispatch to the
                // subclass's Java method, back into n_GetAirlines and the managed override, and
                // loop if that override called base.Airlines.
                if (GetType() == ThresholdType)
                    return JavaDictionary<string, RU.Selnelin.Core.Search.Object.AirlineData>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getAirlines), JniHandleOwnership.TransferLocalRef);
                else
                    return JavaDictionary<string, RU.Selnelin.Core.Search.Object.AirlineData>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getAirlines", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='setAirlines' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, ru.selnelin.core.search.object.AirlineData>']]"
            [Register("setAirlines", "(Ljava/util/Map;)V", "GetSetAirlines_Ljava_util_Map_Handler")]
            set
            {
                // Setter ID, resolved once, in the same way as the getter's ID.
                if (id_setAirlines_Ljava_util_Map_ == IntPtr.Zero)
                    id_setAirlines_Ljava_util_Map_ = JNIEnv.GetMethodID(class_ref, "setAirlines", "(Ljava/util/Map;)V");
                // Converts the managed dictionary into a Java map local reference. This setter
                // owns that reference and must delete it.
                IntPtr native_airlines = JavaDictionary<string, RU.Selnelin.Core.Search.Object.AirlineData>.ToLocalJniHandle(value);
                try
                {

                    // One-element argument array on the stack, so a call needs no heap allocation.
                    // It lives only until the setter returns, which is long enough for the
                    // synchronous JNI call.
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_airlines);
                    // Same exact-type versus subclass split as in the getter, for the same reason:
                    // it avoids re-entering a managed override.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setAirlines_Ljava_util_Map_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAirlines", "(Ljava/util/Map;)V"), __args);
                }
                finally
                {
                    // Deleted in finally, so the local reference is freed even if the Java setter
                    // throws. Without this, repeated sets within one native frame would keep
                    // piling up local references.
                    JNIEnv.DeleteLocalRef(native_airlines);
                    // Keeps value reachable until after the Java call. The garbage collector then
                    // cannot finalize it, and release its Java object, while Java is still using
                    // the reference made from it.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Called when Java invokes setAirlines on a subclass instance. It wraps the incoming map
        /// and assigns it through the virtual property.
        /// </summary>
        static void n_SetAirlines_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_airlines)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer: the map reference is a JNI argument owned by Java, so the wrapper
            // must not delete it.
            System.Collections.Generic.IDictionary<string, RU.Selnelin.Core.Search.Object.AirlineData> value = JavaDictionary<string, RU.Selnelin.Core.Search.Object.AirlineData>.FromJniHandle(native_airlines, JniHandleOwnership.DoNotTransfer);
            // Assigning through the property lets a subclass override run. If the override calls
            // the base setter, the map goes back to Java through the non-virtual setAirlines call.
            __this.Airlines = value;
        }

        /// <summary>
        /// Same once-only delegate creation as the getter handler, here for the setter callback,
        /// which takes one argument and returns nothing.
        /// </summary>
        static Delegate GetSetAirlines_Ljava_util_Map_Handler()
        {
            if (cb_setAirlines_Ljava_util_Map_ == null)
                cb_setAirlines_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetAirlines_Ljava_util_Map_);
            return cb_setAirlines_Ljava_util_Map_;
        }

        /// <summary>
        /// Delegate for n_GetAirports, created on the first handler request.
        /// </summary>
        static Delegate cb_getAirports;

        /// <summary>
        /// Java-to-managed path for getAirports: finds the peer and returns its Airports map as a
        /// local reference for Java.
        /// </summary>
        static IntPtr n_GetAirports(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaDictionary<string, RU.Selnelin.Core.Search.Object.AirportData>.ToLocalJniHandle(__this.Airports);
        }

        /// <summary>
        /// Connector named in the Airports getter's Register attribute.
        /// </summary>
        static Delegate GetGetAirportsHandler()
        {
            if (cb_getAirports == null)
                cb_getAirports = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetAirports);
            return cb_getAirports;
        }

        static Delegate cb_setAirports_Ljava_util_Map_;

        /// <summary>
        /// Map from string keys to AirportData, read and written like Airlines. GetAirportByIata,
        /// GetAirportNameByIata and GetCityNameByIata make their own Java calls and do not read
        /// this managed property.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IDictionary<string, RU.Selnelin.Core.Search.Object.AirportData> Airports
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='getAirports' and count(parameter)=0]"
            [Register("getAirports", "()Ljava/util/Map;", "GetGetAirportsHandler")]
            get
            {
                // Getter ID, cached after the first lookup.
                if (id_getAirports == IntPtr.Zero)
                    id_getAirports = JNIEnv.GetMethodID(class_ref, "getAirports", "()Ljava/util/Map;");
                // TransferLocalRef in both branches: the dictionary wrapper takes over the local
                // reference Java returned.
                if (GetType() == ThresholdType)
                    return JavaDictionary<string, RU.Selnelin.Core.Search.Object.AirportData>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getAirports), JniHandleOwnership.TransferLocalRef);
                else
                    return JavaDictionary<string, RU.Selnelin.Core.Search.Object.AirportData>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getAirports", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='setAirports' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, ru.selnelin.core.search.object.AirportData>']]"
            [Register("setAirports", "(Ljava/util/Map;)V", "GetSetAirports_Ljava_util_Map_Handler")]
            set
            {
                // Setter ID, cached after the first lookup.
                if (id_setAirports_Ljava_util_Map_ == IntPtr.Zero)
                    id_setAirports_Ljava_util_Map_ = JNIEnv.GetMethodID(class_ref, "setAirports", "(Ljava/util/Map;)V");
                // Java local reference for the new airports map, owned here and deleted in the
                // finally block below.
                IntPtr native_airports = JavaDictionary<string, RU.Selnelin.Core.Search.Object.AirportData>.ToLocalJniHandle(value);
                try
                {

                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_airports);
                    // A subclass gets the non-virtual call so that Java's setAirports does not
                    // dispatch back into the managed override.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setAirports_Ljava_util_Map_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAirports", "(Ljava/util/Map;)V"), __args);
                }
                finally
                {
                    // Freed on both normal and exceptional exit from the Java call.
                    JNIEnv.DeleteLocalRef(native_airports);
                    // Keeps the managed map alive until Java has finished with the reference made
                    // from it.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Receives a Java map from a Java call to setAirports and passes it to the virtual managed
        /// setter.
        /// </summary>
        static void n_SetAirports_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_airports)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The argument reference stays owned by Java; the wrapper only borrows it for the
            // duration of the call.
            System.Collections.Generic.IDictionary<string, RU.Selnelin.Core.Search.Object.AirportData> value = JavaDictionary<string, RU.Selnelin.Core.Search.Object.AirportData>.FromJniHandle(native_airports, JniHandleOwnership.DoNotTransfer);
            __this.Airports = value;
        }

        /// <summary>
        /// Once-only delegate creation for the Airports setter callback.
        /// </summary>
        static Delegate GetSetAirports_Ljava_util_Map_Handler()
        {
            if (cb_setAirports_Ljava_util_Map_ == null)
                cb_setAirports_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetAirports_Ljava_util_Map_);
            return cb_setAirports_Ljava_util_Map_;
        }

        /// <summary>
        /// Both delegate caches for CurrencyRates are declared together, ahead of the callbacks
        /// that fill them.
        /// </summary>
        static Delegate cb_getCurrencyRates;
        static Delegate cb_setCurrencyRates_Ljava_util_Map_;

        /// <summary>
        /// Returns the managed CurrencyRates map to Java. Its values are Java.Lang.Double objects,
        /// so they cross as Java Double references with no unboxing.
        /// </summary>
        static IntPtr n_GetCurrencyRates(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaDictionary<string, Java.Lang.Double>.ToLocalJniHandle(__this.CurrencyRates);
        }

        /// <summary>
        /// Connector for the CurrencyRates getter; it builds the delegate on first request.
        /// </summary>
        static Delegate GetGetCurrencyRatesHandler()
        {
            if (cb_getCurrencyRates == null)
                cb_getCurrencyRates = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetCurrencyRates);
            return cb_getCurrencyRates;
        }

        /// <summary>
        /// Java-to-managed setter path for the currency rate map.
        /// </summary>
        static void n_SetCurrencyRates_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_currency_rates)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the map without taking ownership of the argument reference, then hands it to
            // the virtual property.
            System.Collections.Generic.IDictionary<string, Java.Lang.Double> value = JavaDictionary<string, Java.Lang.Double>.FromJniHandle(native_currency_rates, JniHandleOwnership.DoNotTransfer);
            __this.CurrencyRates = value;
        }

        /// <summary>
        /// Connector for the CurrencyRates setter callback.
        /// </summary>
        static Delegate GetSetCurrencyRates_Ljava_util_Map_Handler()
        {
            if (cb_setCurrencyRates_Ljava_util_Map_ == null)
                cb_setCurrencyRates_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetCurrencyRates_Ljava_util_Map_);
            return cb_setCurrencyRates_Ljava_util_Map_;
        }

        /// <summary>
        /// Map from string keys to boxed Java Double values. Because the values are Java objects
        /// rather than C# doubles, a caller reads each rate through the Java.Lang.Double wrapper.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IDictionary<string, Java.Lang.Double> CurrencyRates
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='getCurrencyRates' and count(parameter)=0]"
            [Register("getCurrencyRates", "()Ljava/util/Map;", "GetGetCurrencyRatesHandler")]
            get
            {
                // Getter ID, cached on first use.
                if (id_getCurrencyRates == IntPtr.Zero)
                    id_getCurrencyRates = JNIEnv.GetMethodID(class_ref, "getCurrencyRates", "()Ljava/util/Map;");
                // Exact type uses a virtual call; a subclass calls the Java implementation
                // directly to avoid re-entering its own override.
                if (GetType() == ThresholdType)
                    return JavaDictionary<string, Java.Lang.Double>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getCurrencyRates), JniHandleOwnership.TransferLocalRef);
                else
                    return JavaDictionary<string, Java.Lang.Double>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCurrencyRates", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='setCurrencyRates' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Double>']]"
            [Register("setCurrencyRates", "(Ljava/util/Map;)V", "GetSetCurrencyRates_Ljava_util_Map_Handler")]
            set
            {
                // Setter ID, cached on first use.
                if (id_setCurrencyRates_Ljava_util_Map_ == IntPtr.Zero)
                    id_setCurrencyRates_Ljava_util_Map_ = JNIEnv.GetMethodID(class_ref, "setCurrencyRates", "(Ljava/util/Map;)V");
                // Local reference to the Java form of the rate map, released in finally.
                IntPtr native_currency_rates = JavaDictionary<string, Java.Lang.Double>.ToLocalJniHandle(value);
                try
                {

                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_currency_rates);
                    // Same call split as the other setters.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setCurrencyRates_Ljava_util_Map_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setCurrencyRates", "(Ljava/util/Map;)V"), __args);
                }
                finally
                {
                    // Frees the argument reference whether or not setCurrencyRates threw.
                    JNIEnv.DeleteLocalRef(native_currency_rates);
                    // Prevents collection of the managed map until the Java call has returned.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Delegate for n_GetFiltersBoundary.
        /// </summary>
        static Delegate cb_getFiltersBoundary;

        /// <summary>
        /// Java-to-managed getter path for the filter boundary object.
        /// </summary>
        static IntPtr n_GetFiltersBoundary(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // JNIEnv.ToLocalJniHandle fits here, not a collection helper, because
            // FilterBoundaryData is itself a Java object peer. Its existing Java object is handed
            // back as a new local reference.
            return JNIEnv.ToLocalJniHandle(__this.FiltersBoundary);
        }

        /// <summary>
        /// Connector for the FiltersBoundary getter callback.
        /// </summary>
        static Delegate GetGetFiltersBoundaryHandler()
        {
            if (cb_getFiltersBoundary == null)
                cb_getFiltersBoundary = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetFiltersBoundary);
            return cb_getFiltersBoundary;
        }

        /// <summary>
        /// Delegate for the FiltersBoundary setter callback.
        /// </summary>
        static Delegate cb_setFiltersBoundary_Lru_selnelin_core_legacy_search_object_FilterBoundaryData_;

        /// <summary>
        /// Called when Java invokes setFiltersBoundary on a subclass instance.
        /// </summary>
        static void n_SetFiltersBoundary_Lru_selnelin_core_legacy_search_object_FilterBoundaryData_(IntPtr jnienv, IntPtr native__this, IntPtr native_filters_boundary)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetObject finds or creates the managed peer for the incoming Java object without
            // taking ownership of the argument reference.
            var value = GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData>(native_filters_boundary, JniHandleOwnership.DoNotTransfer);
            __this.FiltersBoundary = value;
        }

        /// <summary>
        /// Connector for the FiltersBoundary setter callback, built once.
        /// </summary>
        static Delegate GetSetFiltersBoundary_Lru_selnelin_core_legacy_search_object_FilterBoundaryData_Handler()
        {
            if (cb_setFiltersBoundary_Lru_selnelin_core_legacy_search_object_FilterBoundaryData_ == null)
                cb_setFiltersBoundary_Lru_selnelin_core_legacy_search_object_FilterBoundaryData_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetFiltersBoundary_Lru_selnelin_core_legacy_search_object_FilterBoundaryData_);
            return cb_setFiltersBoundary_Lru_selnelin_core_legacy_search_object_FilterBoundaryData_;
        }

        /// <summary>
        /// Single FilterBoundaryData peer object. Unlike the collection properties, the value needs
        /// no conversion, so the setter puts the peer straight into the JValue.
        /// </summary>
        public virtual unsafe global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData FiltersBoundary
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='getFiltersBoundary' and count(parameter)=0]"
            [Register("getFiltersBoundary", "()Lru/selnelin/core/legacy/search/object/FilterBoundaryData;", "GetGetFiltersBoundaryHandler")]
            get
            {
                // Getter ID, cached on first use.
                if (id_getFiltersBoundary == IntPtr.Zero)
                    id_getFiltersBoundary = JNIEnv.GetMethodID(class_ref, "getFiltersBoundary", "()Lru/selnelin/core/legacy/search/object/FilterBoundaryData;");
                // TransferLocalRef: the returned peer takes over the local reference from Java.
                if (GetType() == ThresholdType)
                    return GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData>(JNIEnv.CallObjectMethod(Handle, id_getFiltersBoundary), JniHandleOwnership.TransferLocalRef);
                else
                    return GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getFiltersBoundary", "()Lru/selnelin/core/legacy/search/object/FilterBoundaryData;")), JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='setFiltersBoundary' and count(parameter)=1 and parameter[1][@type='ru.selnelin.core.legacy.search.object.FilterBoundaryData']]"
            [Register("setFiltersBoundary", "(Lru/selnelin/core/legacy/search/object/FilterBoundaryData;)V", "GetSetFiltersBoundary_Lru_selnelin_core_legacy_search_object_FilterBoundaryData_Handler")]
            set
            {
                // Setter ID, cached on first use.
                if (id_setFiltersBoundary_Lru_selnelin_core_legacy_search_object_FilterBoundaryData_ == IntPtr.Zero)
                    id_setFiltersBoundary_Lru_selnelin_core_legacy_search_object_FilterBoundaryData_ = JNIEnv.GetMethodID(class_ref, "setFiltersBoundary", "(Lru/selnelin/core/legacy/search/object/FilterBoundaryData;)V");

                JValue* __args = stackalloc JValue[1];
                // new JValue(value) reads the peer's existing handle. No new local reference is
                // created, so nothing has to be deleted and the setter needs no try/finally.
                __args[0] = new JValue(value);
                // Same exact-type versus subclass split as every other setter.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setFiltersBoundary_Lru_selnelin_core_legacy_search_object_FilterBoundaryData_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setFiltersBoundary", "(Lru/selnelin/core/legacy/search/object/FilterBoundaryData;)V"), __args);
                // Still needed: the JValue holds only the raw handle, so value must stay reachable
                // until the call has finished.
                GC.KeepAlive(value);
            }
        }

        /// <summary>
        /// Delegate for n_GetGatesInfo.
        /// </summary>
        static Delegate cb_getGatesInfo;

        /// <summary>
        /// Java-to-managed getter path for the gate list.
        /// </summary>
        static IntPtr n_GetGatesInfo(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // JavaList.ToLocalJniHandle turns the managed list into a Java List reference for the
            // return value.
            return JavaList<RU.Selnelin.Core.Search.Object.GateData>.ToLocalJniHandle(__this.GatesInfo);
        }

        /// <summary>
        /// Connector for the GatesInfo getter.
        /// </summary>
        static Delegate GetGetGatesInfoHandler()
        {
            if (cb_getGatesInfo == null)
                cb_getGatesInfo = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetGatesInfo);
            return cb_getGatesInfo;
        }

        /// <summary>
        /// Delegate for the GatesInfo setter callback.
        /// </summary>
        static Delegate cb_setGatesInfo_Ljava_util_List_;

        /// <summary>
        /// Receives a Java List of GateData from a Java setGatesInfo call.
        /// </summary>
        static void n_SetGatesInfo_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_gates_info)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the list reference without owning it, then assigns it through the virtual
            // property.
            System.Collections.Generic.IList<RU.Selnelin.Core.Search.Object.GateData> value = JavaList<RU.Selnelin.Core.Search.Object.GateData>.FromJniHandle(native_gates_info, JniHandleOwnership.DoNotTransfer);
            __this.GatesInfo = value;
        }

        /// <summary>
        /// Connector for the GatesInfo setter, built once.
        /// </summary>
        static Delegate GetSetGatesInfo_Ljava_util_List_Handler()
        {
            if (cb_setGatesInfo_Ljava_util_List_ == null)
                cb_setGatesInfo_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetGatesInfo_Ljava_util_List_);
            return cb_setGatesInfo_Ljava_util_List_;
        }

        /// <summary>
        /// Ordered list of GateData held by the Java object. GetGateById makes its own Java call
        /// and does not go through this managed property.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<RU.Selnelin.Core.Search.Object.GateData> GatesInfo
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='getGatesInfo' and count(parameter)=0]"
            [Register("getGatesInfo", "()Ljava/util/List;", "GetGetGatesInfoHandler")]
            get
            {
                // Getter ID, cached on first use.
                if (id_getGatesInfo == IntPtr.Zero)
                    id_getGatesInfo = JNIEnv.GetMethodID(class_ref, "getGatesInfo", "()Ljava/util/List;");
                // The JavaList wrapper takes over the local reference returned by getGatesInfo.
                if (GetType() == ThresholdType)
                    return JavaList<RU.Selnelin.Core.Search.Object.GateData>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getGatesInfo), JniHandleOwnership.TransferLocalRef);
                else
                    return JavaList<RU.Selnelin.Core.Search.Object.GateData>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getGatesInfo", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='setGatesInfo' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;ru.selnelin.core.search.object.GateData>']]"
            [Register("setGatesInfo", "(Ljava/util/List;)V", "GetSetGatesInfo_Ljava_util_List_Handler")]
            set
            {
                // Setter ID, cached on first use.
                if (id_setGatesInfo_Ljava_util_List_ == IntPtr.Zero)
                    id_setGatesInfo_Ljava_util_List_ = JNIEnv.GetMethodID(class_ref, "setGatesInfo", "(Ljava/util/List;)V");
                // Local reference to the Java form of the list, owned by this setter.
                IntPtr native_gates_info = JavaList<RU.Selnelin.Core.Search.Object.GateData>.ToLocalJniHandle(value);
                try
                {

                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_gates_info);
                    // Virtual call only for the exact type, as elsewhere.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setGatesInfo_Ljava_util_List_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setGatesInfo", "(Ljava/util/List;)V"), __args);
                }
                finally
                {
                    // Releases the list reference even if the Java setter throws.
                    JNIEnv.DeleteLocalRef(native_gates_info);
                    // Keeps the managed list reachable until Java has returned.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Delegate for n_GetLastSearchFinishTime.
        /// </summary>
        static Delegate cb_getLastSearchFinishTime;

        /// <summary>
        /// Returns a primitive long straight to Java, so there is no reference to create, unlike
        /// the object getters.
        /// </summary>
        static long n_GetLastSearchFinishTime(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.LastSearchFinishTime;
        }

        /// <summary>
        /// Connector for the LastSearchFinishTime getter.
        /// </summary>
        static Delegate GetGetLastSearchFinishTimeHandler()
        {
            if (cb_getLastSearchFinishTime == null)
                cb_getLastSearchFinishTime = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J) n_GetLastSearchFinishTime);
            return cb_getLastSearchFinishTime;
        }

        /// <summary>
        /// Delegate for the LastSearchFinishTime setter callback.
        /// </summary>
        static Delegate cb_setLastSearchFinishTime_J;

        /// <summary>
        /// The Java long arrives already as a C# long, so there is nothing to unwrap before the
        /// virtual setter is called.
        /// </summary>
        static void n_SetLastSearchFinishTime_J(IntPtr jnienv, IntPtr native__this, long lastSearchFinishTime)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.LastSearchFinishTime = lastSearchFinishTime;
        }

        /// <summary>
        /// Connector for the LastSearchFinishTime setter.
        /// </summary>
        static Delegate GetSetLastSearchFinishTime_JHandler()
        {
            if (cb_setLastSearchFinishTime_J == null)
                cb_setLastSearchFinishTime_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V) n_SetLastSearchFinishTime_J);
            return cb_setLastSearchFinishTime_J;
        }

        /// <summary>
        /// 64-bit value stored on the Java object. It travels as a plain JNI long in both
        /// directions, so neither accessor creates or releases references.
        /// </summary>
        public virtual unsafe long LastSearchFinishTime
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='getLastSearchFinishTime' and count(parameter)=0]"
            [Register("getLastSearchFinishTime", "()J", "GetGetLastSearchFinishTimeHandler")]
            get
            {
                // Getter ID, cached on first use.
                if (id_getLastSearchFinishTime == IntPtr.Zero)
                    id_getLastSearchFinishTime = JNIEnv.GetMethodID(class_ref, "getLastSearchFinishTime", "()J");
                // CallLongMethod returns the primitive itself, with no wrapper or ownership to
                // handle.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallLongMethod(Handle, id_getLastSearchFinishTime);
                else
                    return JNIEnv.CallNonvirtualLongMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLastSearchFinishTime", "()J"));
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='setLastSearchFinishTime' and count(parameter)=1 and parameter[1][@type='long']]"
            [Register("setLastSearchFinishTime", "(J)V", "GetSetLastSearchFinishTime_JHandler")]
            set
            {
                // Setter ID, cached on first use.
                if (id_setLastSearchFinishTime_J == IntPtr.Zero)
                    id_setLastSearchFinishTime_J = JNIEnv.GetMethodID(class_ref, "setLastSearchFinishTime", "(J)V");

                JValue* __args = stackalloc JValue[1];
                // JValue(long) holds the number itself, so this setter needs neither a finally
                // block nor GC.KeepAlive.
                __args[0] = new JValue(value);
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setLastSearchFinishTime_J, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setLastSearchFinishTime", "(J)V"), __args);
            }
        }

        /// <summary>
        /// Delegate for n_GetParamsAttributes.
        /// </summary>
        static Delegate cb_getParamsAttributes;

        /// <summary>
        /// Java-to-managed getter path for the search parameter attributes object.
        /// </summary>
        static IntPtr n_GetParamsAttributes(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the peer's Java object to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle(__this.ParamsAttributes);
        }

        /// <summary>
        /// Connector for the ParamsAttributes getter.
        /// </summary>
        static Delegate GetGetParamsAttributesHandler()
        {
            if (cb_getParamsAttributes == null)
                cb_getParamsAttributes = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetParamsAttributes);
            return cb_getParamsAttributes;
        }

        /// <summary>
        /// Delegate for the ParamsAttributes setter callback.
        /// </summary>
        static Delegate cb_setParamsAttributes_Lru_selnelin_core_legacy_search_object_SearchParamsAttributesData_;

        /// <summary>
        /// Called when Java invokes setParamsAttributes on a subclass instance.
        /// </summary>
        static void n_SetParamsAttributes_Lru_selnelin_core_legacy_search_object_SearchParamsAttributesData_(IntPtr jnienv, IntPtr native__this, IntPtr native_params_attributes)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Finds or creates the SearchParamsAttributesData peer for the argument, leaving the
            // reference owned by Java.
            var value = GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.SearchParamsAttributesData>(native_params_attributes, JniHandleOwnership.DoNotTransfer);
            __this.ParamsAttributes = value;
        }

        /// <summary>
        /// Connector for the ParamsAttributes setter, built once.
        /// </summary>
        static Delegate GetSetParamsAttributes_Lru_selnelin_core_legacy_search_object_SearchParamsAttributesData_Handler()
        {
            if (cb_setParamsAttributes_Lru_selnelin_core_legacy_search_object_SearchParamsAttributesData_ == null)
                cb_setParamsAttributes_Lru_selnelin_core_legacy_search_object_SearchParamsAttributesData_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetParamsAttributes_Lru_selnelin_core_legacy_search_object_SearchParamsAttributesData_);
            return cb_setParamsAttributes_Lru_selnelin_core_legacy_search_object_SearchParamsAttributesData_;
        }

        /// <summary>
        /// Single SearchParamsAttributesData peer, passed and returned in the same way as
        /// FiltersBoundary.
        /// </summary>
        public virtual unsafe global::RU.Selnelin.Core.Legacy.Search.Object.SearchParamsAttributesData ParamsAttributes
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='getParamsAttributes' and count(parameter)=0]"
            [Register("getParamsAttributes", "()Lru/selnelin/core/legacy/search/object/SearchParamsAttributesData;", "GetGetParamsAttributesHandler")]
            get
            {
                // Getter ID, cached on first use.
                if (id_getParamsAttributes == IntPtr.Zero)
                    id_getParamsAttributes = JNIEnv.GetMethodID(class_ref, "getParamsAttributes", "()Lru/selnelin/core/legacy/search/object/SearchParamsAttributesData;");
                // The peer returned takes over Java's local reference.
                if (GetType() == ThresholdType)
                    return GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.SearchParamsAttributesData>(JNIEnv.CallObjectMethod(Handle, id_getParamsAttributes), JniHandleOwnership.TransferLocalRef);
                else
                    return GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.SearchParamsAttributesData>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getParamsAttributes", "()Lru/selnelin/core/legacy/search/object/SearchParamsAttributesData;")), JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='setParamsAttributes' and count(parameter)=1 and parameter[1][@type='ru.selnelin.core.legacy.search.object.SearchParamsAttributesData']]"
            [Register("setParamsAttributes", "(Lru/selnelin/core/legacy/search/object/SearchParamsAttributesData;)V", "GetSetParamsAttributes_Lru_selnelin_core_legacy_search_object_SearchParamsAttributesData_Handler")]
            set
            {
                // Setter ID, cached on first use.
                if (id_setParamsAttributes_Lru_selnelin_core_legacy_search_object_SearchParamsAttributesData_ == IntPtr.Zero)
                    id_setParamsAttributes_Lru_selnelin_core_legacy_search_object_SearchParamsAttributesData_ = JNIEnv.GetMethodID(class_ref, "setParamsAttributes", "(Lru/selnelin/core/legacy/search/object/SearchParamsAttributesData;)V");

                JValue* __args = stackalloc JValue[1];
                // Passes the peer's own handle; no temporary reference needs freeing.
                __args[0] = new JValue(value);
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setParamsAttributes_Lru_selnelin_core_legacy_search_object_SearchParamsAttributesData_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setParamsAttributes", "(Lru/selnelin/core/legacy/search/object/SearchParamsAttributesData;)V"), __args);
                // Keeps the peer alive until Java has used its handle.
                GC.KeepAlive(value);
            }
        }

        /// <summary>
        /// Delegate for n_GetSearchCacheTime.
        /// </summary>
        static Delegate cb_getSearchCacheTime;

        /// <summary>
        /// Java-to-managed getter path for the cache time.
        /// </summary>
        static IntPtr n_GetSearchCacheTime(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The boxed Integer peer is handed to Java as a new local reference and is not
            // converted to an int.
            return JNIEnv.ToLocalJniHandle(__this.SearchCacheTime);
        }

        /// <summary>
        /// Connector for the SearchCacheTime getter.
        /// </summary>
        static Delegate GetGetSearchCacheTimeHandler()
        {
            if (cb_getSearchCacheTime == null)
                cb_getSearchCacheTime = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetSearchCacheTime);
            return cb_getSearchCacheTime;
        }

        /// <summary>
        /// Delegate for the SearchCacheTime setter callback.
        /// </summary>
        static Delegate cb_setSearchCacheTime_Ljava_lang_Integer_;

        /// <summary>
        /// Receives a Java Integer object from a Java setSearchCacheTime call.
        /// </summary>
        static void n_SetSearchCacheTime_Ljava_lang_Integer_(IntPtr jnienv, IntPtr native__this, IntPtr native_search_cache_time)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Integer argument in a Java.Lang.Integer peer without taking ownership of
            // the reference.
            var value = GetObject<global::Java.Lang.Integer>(native_search_cache_time, JniHandleOwnership.DoNotTransfer);
            __this.SearchCacheTime = value;
        }

        /// <summary>
        /// Connector for the SearchCacheTime setter, built once.
        /// </summary>
        static Delegate GetSetSearchCacheTime_Ljava_lang_Integer_Handler()
        {
            if (cb_setSearchCacheTime_Ljava_lang_Integer_ == null)
                cb_setSearchCacheTime_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetSearchCacheTime_Ljava_lang_Integer_);
            return cb_setSearchCacheTime_Ljava_lang_Integer_;
        }

        /// <summary>
        /// Boxed Java Integer rather than int, so Java can return null here. Callers must check for
        /// null before reading the number.
        /// </summary>
        public virtual unsafe global::Java.Lang.Integer SearchCacheTime
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='getSearchCacheTime' and count(parameter)=0]"
            [Register("getSearchCacheTime", "()Ljava/lang/Integer;", "GetGetSearchCacheTimeHandler")]
            get
            {
                // Getter ID, cached on first use.
                if (id_getSearchCacheTime == IntPtr.Zero)
                    id_getSearchCacheTime = JNIEnv.GetMethodID(class_ref, "getSearchCacheTime", "()Ljava/lang/Integer;");
                // GetObject takes over the returned local reference and yields the Integer peer.
                if (GetType() == ThresholdType)
                    return GetObject<global::Java.Lang.Integer>(JNIEnv.CallObjectMethod(Handle, id_getSearchCacheTime), JniHandleOwnership.TransferLocalRef);
                else
                    return GetObject<global::Java.Lang.Integer>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSearchCacheTime", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='setSearchCacheTime' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
            [Register("setSearchCacheTime", "(Ljava/lang/Integer;)V", "GetSetSearchCacheTime_Ljava_lang_Integer_Handler")]
            set
            {
                // Setter ID, cached on first use.
                if (id_setSearchCacheTime_Ljava_lang_Integer_ == IntPtr.Zero)
                    id_setSearchCacheTime_Ljava_lang_Integer_ = JNIEnv.GetMethodID(class_ref, "setSearchCacheTime", "(Ljava/lang/Integer;)V");

                JValue* __args = stackalloc JValue[1];
                // The Integer peer's handle goes straight into the argument, as with the other
                // object setters.
                __args[0] = new JValue(value);
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setSearchCacheTime_Ljava_lang_Integer_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setSearchCacheTime", "(Ljava/lang/Integer;)V"), __args);
                // Keeps the Integer peer reachable until the call completes.
                GC.KeepAlive(value);
            }
        }

        /// <summary>
        /// Delegate for n_GetSearchId.
        /// </summary>
        static Delegate cb_getSearchId;

        /// <summary>
        /// Java-to-managed getter path for the search identifier.
        /// </summary>
        static IntPtr n_GetSearchId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString creates a Java String from the managed string as a local reference for
            // Java to receive.
            return JNIEnv.NewString(__this.SearchId);
        }

        /// <summary>
        /// Connector for the SearchId getter.
        /// </summary>
        static Delegate GetGetSearchIdHandler()
        {
            if (cb_getSearchId == null)
                cb_getSearchId = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetSearchId);
            return cb_getSearchId;
        }

        /// <summary>
        /// Delegate for the SearchId setter callback.
        /// </summary>
        static Delegate cb_setSearchId_Ljava_lang_String_;

        /// <summary>
        /// Called when Java invokes setSearchId on a subclass instance.
        /// </summary>
        static void n_SetSearchId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_search_id)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetString copies the Java string into a managed string; DoNotTransfer leaves the
            // argument reference with Java.
            string value = JNIEnv.GetString(native_search_id, JniHandleOwnership.DoNotTransfer);
            __this.SearchId = value;
        }

        /// <summary>
        /// Connector for the SearchId setter, built once.
        /// </summary>
        static Delegate GetSetSearchId_Ljava_lang_String_Handler()
        {
            if (cb_setSearchId_Ljava_lang_String_ == null)
                cb_setSearchId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetSearchId_Ljava_lang_String_);
            return cb_setSearchId_Ljava_lang_String_;
        }

        /// <summary>
        /// Identifier string. Text is converted in each direction, so the setter creates a
        /// temporary Java String and frees it after the call.
        /// </summary>
        public virtual unsafe string SearchId
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='getSearchId' and count(parameter)=0]"
            [Register("getSearchId", "()Ljava/lang/String;", "GetGetSearchIdHandler")]
            get
            {
                // Getter ID, cached on first use.
                if (id_getSearchId == IntPtr.Zero)
                    id_getSearchId = JNIEnv.GetMethodID(class_ref, "getSearchId", "()Ljava/lang/String;");
                // GetString with TransferLocalRef converts the returned Java String and then
                // deletes its local reference.
                if (GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getSearchId), JniHandleOwnership.TransferLocalRef);
                else
                    return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getSearchId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='setSearchId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("setSearchId", "(Ljava/lang/String;)V", "GetSetSearchId_Ljava_lang_String_Handler")]
            set
            {
                // Setter ID, cached on first use.
                if (id_setSearchId_Ljava_lang_String_ == IntPtr.Zero)
                    id_setSearchId_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setSearchId", "(Ljava/lang/String;)V");
                // Temporary Java String holding the new identifier, owned by this setter.
                IntPtr native_search_id = JNIEnv.NewString(value);
                try
                {

                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_search_id);
                    // Same virtual versus non-virtual split as the other setters.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setSearchId_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setSearchId", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Only the temporary String reference is freed. There is no GC.KeepAlive
                    // because no managed peer's handle was passed.
                    JNIEnv.DeleteLocalRef(native_search_id);
                }
            }
        }

        /// <summary>
        /// Delegate for n_GetTickets.
        /// </summary>
        static Delegate cb_getTickets;

        /// <summary>
        /// Java-to-managed getter path for the ticket list.
        /// </summary>
        static IntPtr n_GetTickets(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed Tickets list into a Java List local reference for the return
            // value.
            return JavaList<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData>.ToLocalJniHandle(__this.Tickets);
        }

        /// <summary>
        /// Connector for the Tickets getter.
        /// </summary>
        static Delegate GetGetTicketsHandler()
        {
            if (cb_getTickets == null)
                cb_getTickets = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetTickets);
            return cb_getTickets;
        }

        /// <summary>
        /// Delegate for the Tickets setter callback.
        /// </summary>
        static Delegate cb_setTickets_Ljava_util_List_;

        /// <summary>
        /// Receives a Java List of TicketData from a Java setTickets call.
        /// </summary>
        static void n_SetTickets_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_tickets)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the list without owning its reference, then assigns it through the virtual
            // property.
            System.Collections.Generic.IList<RU.Selnelin.Core.Legacy.Search.Object.TicketData> value = JavaList<RU.Selnelin.Core.Legacy.Search.Object.TicketData>.FromJniHandle(native_tickets, JniHandleOwnership.DoNotTransfer);
            __this.Tickets = value;
        }

        /// <summary>
        /// Connector for the Tickets setter, built once.
        /// </summary>
        static Delegate GetSetTickets_Ljava_util_List_Handler()
        {
            if (cb_setTickets_Ljava_util_List_ == null)
                cb_setTickets_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetTickets_Ljava_util_List_);
            return cb_setTickets_Ljava_util_List_;
        }

        /// <summary>
        /// List of TicketData peers from the legacy object package, whereas the GatesInfo items
        /// come from RU.Selnelin.Core.Search.Object.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> Tickets
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='getTickets' and count(parameter)=0]"
            [Register("getTickets", "()Ljava/util/List;", "GetGetTicketsHandler")]
            get
            {
                // Getter ID, cached on first use.
                if (id_getTickets == IntPtr.Zero)
                    id_getTickets = JNIEnv.GetMethodID(class_ref, "getTickets", "()Ljava/util/List;");
                // The JavaList wrapper takes over the returned local reference.
                if (GetType() == ThresholdType)
                    return JavaList<RU.Selnelin.Core.Legacy.Search.Object.TicketData>.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_getTickets), JniHandleOwnership.TransferLocalRef);
                else
                    return JavaList<RU.Selnelin.Core.Legacy.Search.Object.TicketData>.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getTickets", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='setTickets' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;ru.selnelin.core.legacy.search.object.TicketData>']]"
            [Register("setTickets", "(Ljava/util/List;)V", "GetSetTickets_Ljava_util_List_Handler")]
            set
            {
                // Setter ID, cached on first use.
                if (id_setTickets_Ljava_util_List_ == IntPtr.Zero)
                    id_setTickets_Ljava_util_List_ = JNIEnv.GetMethodID(class_ref, "setTickets", "(Ljava/util/List;)V");
                // Local reference to the Java form of the ticket list, owned here.
                IntPtr native_tickets = JavaList<RU.Selnelin.Core.Legacy.Search.Object.TicketData>.ToLocalJniHandle(value);
                try
                {

                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_tickets);
                    // Virtual call only when the runtime type is exactly OldSearchData.
                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setTickets_Ljava_util_List_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setTickets", "(Ljava/util/List;)V"), __args);
                }
                finally
                {
                    // Frees the list reference on every exit path.
                    JNIEnv.DeleteLocalRef(native_tickets);
                    // Keeps the managed list alive until Java has returned from setTickets.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Delegate for n_GetAirportByIata.
        /// </summary>
        static Delegate cb_getAirportByIata_Ljava_lang_String_;

        /// <summary>
        /// Builds the delegate on first request. It can come before the callback in the file
        /// because the cast refers to the method by name.
        /// </summary>
        static Delegate GetGetAirportByIata_Ljava_lang_String_Handler()
        {
            if (cb_getAirportByIata_Ljava_lang_String_ == null)
                cb_getAirportByIata_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_GetAirportByIata_Ljava_lang_String_);
            return cb_getAirportByIata_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for getAirportByIata. It converts the Java string argument, calls
        /// the virtual managed method and returns the resulting peer as a new local reference.
        /// </summary>
        static IntPtr n_GetAirportByIata_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_iata)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the code argument into a managed string; the reference stays with Java.
            string iata = JNIEnv.GetString(native_iata, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.GetAirportByIata(iata));
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='getAirportByIata' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("getAirportByIata", "(Ljava/lang/String;)Lru/selnelin/core/search/object/AirportData;", "GetGetAirportByIata_Ljava_lang_String_Handler")]
        public virtual unsafe RU.Selnelin.Core.Search.Object.AirportData GetAirportByIata(string iata)
        {
            // Calls Java's getAirportByIata with the given code and returns the AirportData peer
            // for its result. The method ID is cached after the first call.
            if (id_getAirportByIata_Ljava_lang_String_ == IntPtr.Zero)
                id_getAirportByIata_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "getAirportByIata", "(Ljava/lang/String;)Lru/selnelin/core/search/object/AirportData;");
            // The code is copied into a temporary Java String, which the finally block frees.
            IntPtr native_iata = JNIEnv.NewString(iata);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_iata);
                // The result is held in a local so that the finally block can delete the argument
                // reference after the value has been produced.
                global::RU.Selnelin.Core.Search.Object.AirportData __ret;
                // Same exact-type versus subclass split as the property accessors; the result peer
                // takes over Java's returned reference.
                if (GetType() == ThresholdType)
                    __ret = GetObject<global::RU.Selnelin.Core.Search.Object.AirportData>(JNIEnv.CallObjectMethod(Handle, id_getAirportByIata_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = GetObject<global::RU.Selnelin.Core.Search.Object.AirportData>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getAirportByIata", "(Ljava/lang/String;)Lru/selnelin/core/search/object/AirportData;"), __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
            }
            finally
            {
                // Frees the temporary String even if the Java lookup throws.
                JNIEnv.DeleteLocalRef(native_iata);
            }
        }

        /// <summary>
        /// Delegate for n_GetAirportNameByIata.
        /// </summary>
        static Delegate cb_getAirportNameByIata_Ljava_lang_String_;

        /// <summary>
        /// Connector for the getAirportNameByIata callback, built once.
        /// </summary>
        static Delegate GetGetAirportNameByIata_Ljava_lang_String_Handler()
        {
            if (cb_getAirportNameByIata_Ljava_lang_String_ == null)
                cb_getAirportNameByIata_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_GetAirportNameByIata_Ljava_lang_String_);
            return cb_getAirportNameByIata_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for getAirportNameByIata: string in, string out.
        /// </summary>
        static IntPtr n_GetAirportNameByIata_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_iata)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string iata = JNIEnv.GetString(native_iata, JniHandleOwnership.DoNotTransfer);
            // Returns the managed result to Java as a new Java String.
            return JNIEnv.NewString(__this.GetAirportNameByIata(iata));
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='getAirportNameByIata' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("getAirportNameByIata", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetAirportNameByIata_Ljava_lang_String_Handler")]
        public virtual unsafe string GetAirportNameByIata(string iata)
        {
            // Takes the same kind of code argument as GetAirportByIata but returns only a string,
            // which GetString converts from the Java result. The method ID is cached after the
            // first call.
            if (id_getAirportNameByIata_Ljava_lang_String_ == IntPtr.Zero)
                id_getAirportNameByIata_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "getAirportNameByIata", "(Ljava/lang/String;)Ljava/lang/String;");
            // Temporary Java String for the argument, freed in finally.
            IntPtr native_iata = JNIEnv.NewString(iata);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_iata);
                string __ret;
                // GetString with TransferLocalRef also releases the returned String reference
                // after copying it.
                if (GetType() == ThresholdType)
                    __ret = JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getAirportNameByIata_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getAirportNameByIata", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
            }
            finally
            {
                // Releases the argument reference on every exit path.
                JNIEnv.DeleteLocalRef(native_iata);
            }
        }

        /// <summary>
        /// Delegate for n_GetCityNameByIata.
        /// </summary>
        static Delegate cb_getCityNameByIata_Ljava_lang_String_;

        /// <summary>
        /// Connector for the getCityNameByIata callback, built once.
        /// </summary>
        static Delegate GetGetCityNameByIata_Ljava_lang_String_Handler()
        {
            if (cb_getCityNameByIata_Ljava_lang_String_ == null)
                cb_getCityNameByIata_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_GetCityNameByIata_Ljava_lang_String_);
            return cb_getCityNameByIata_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for getCityNameByIata, shaped like the airport-name callback.
        /// </summary>
        static IntPtr n_GetCityNameByIata_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_iata)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string iata = JNIEnv.GetString(native_iata, JniHandleOwnership.DoNotTransfer);
            // The managed result goes back to Java as a new Java String.
            return JNIEnv.NewString(__this.GetCityNameByIata(iata));
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='getCityNameByIata' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("getCityNameByIata", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetCityNameByIata_Ljava_lang_String_Handler")]
        public virtual unsafe string GetCityNameByIata(string iata)
        {
            // Calls Java's getCityNameByIata with the code and returns its string result; the
            // method ID is cached on first use.
            if (id_getCityNameByIata_Ljava_lang_String_ == IntPtr.Zero)
                id_getCityNameByIata_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "getCityNameByIata", "(Ljava/lang/String;)Ljava/lang/String;");
            // Temporary Java String for the code argument.
            IntPtr native_iata = JNIEnv.NewString(iata);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_iata);
                string __ret;
                // Virtual call for the exact type, non-virtual call to the Java implementation for
                // a subclass.
                if (GetType() == ThresholdType)
                    __ret = JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getCityNameByIata_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCityNameByIata", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
            }
            finally
            {
                // Frees the temporary argument String.
                JNIEnv.DeleteLocalRef(native_iata);
            }
        }

        /// <summary>
        /// Delegate for n_GetGateById.
        /// </summary>
        static Delegate cb_getGateById_Ljava_lang_String_;

        /// <summary>
        /// Connector for the getGateById callback, built once.
        /// </summary>
        static Delegate GetGetGateById_Ljava_lang_String_Handler()
        {
            if (cb_getGateById_Ljava_lang_String_ == null)
                cb_getGateById_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_GetGateById_Ljava_lang_String_);
            return cb_getGateById_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for getGateById. It converts the id argument, calls the virtual
        /// managed method and returns the GateData peer as a local reference.
        /// </summary>
        static IntPtr n_GetGateById_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_id)
        {
            var __this = GetObject<OldSearchData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string id = JNIEnv.GetString(native_id, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a fresh local reference to the peer's Java object.
            return JNIEnv.ToLocalJniHandle(__this.GetGateById(id));
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldSearchData']/method[@name='getGateById' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("getGateById", "(Ljava/lang/String;)Lru/selnelin/core/search/object/GateData;", "GetGetGateById_Ljava_lang_String_Handler")]
        public virtual unsafe RU.Selnelin.Core.Search.Object.GateData GetGateById(string id)
        {
            // Calls Java's getGateById with the given id and returns the GateData peer for its
            // result. The method ID is cached after the first call.
            if (id_getGateById_Ljava_lang_String_ == IntPtr.Zero)
                id_getGateById_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "getGateById", "(Ljava/lang/String;)Lru/selnelin/core/search/object/GateData;");
            // Temporary Java String holding the id, deleted in the finally block.
            IntPtr native_id = JNIEnv.NewString(id);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_id);
                global::RU.Selnelin.Core.Search.Object.GateData __ret;
                // The returned GateData peer takes over the local reference from Java.
                if (GetType() == ThresholdType)
                    __ret = GetObject<global::RU.Selnelin.Core.Search.Object.GateData>(JNIEnv.CallObjectMethod(Handle, id_getGateById_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = GetObject<global::RU.Selnelin.Core.Search.Object.GateData>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getGateById", "(Ljava/lang/String;)Lru/selnelin/core/search/object/GateData;"), __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
            }
            finally
            {
                // Frees the id String whether or not the Java call succeeded.
                JNIEnv.DeleteLocalRef(native_id);
            }
        }
    }
}
