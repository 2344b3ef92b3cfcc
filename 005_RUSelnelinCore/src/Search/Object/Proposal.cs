/*
 * Lets C# code use the Java class ru/selnelin/core/search/object/Proposal through JNI: reading and
 * writing its properties, calling its methods and subclassing it. Most instance members work the
 * same way. They look up a Java method ID once and cache it, pack the arguments into a
 * stackalloc'd JValue array, and call Java. The returned local reference becomes a managed value,
 * and argument references are freed in a finally block. When a managed subclass overrides a
 * member, Java calls back through a cached delegate built by a Get…Handler method. That delegate
 * points at an n_ method, which finds the managed peer and invokes the virtual member. The class
 * handle, method IDs and delegates are static, so every instance shares them, and each is filled
 * on first use.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Object {
    /// <summary>
    /// Maps this type to the existing Java class. DoNotGenerateAcw = true means the build makes no
    /// Java callable wrapper for Proposal itself, because the Java class already exists. Managed
    /// subclasses still get their own wrappers.
    /// </summary>
    [Register ("ru/selnelin/core/search/object/Proposal", DoNotGenerateAcw = true)]
    public class Proposal : Java.Lang.Object
    {
        /// <summary>
        /// The Register attributes on these constants tie each C# name to the Java static field
        /// named in the attribute. Because they are C# const, each value is compiled into every
        /// caller. If the Java side changes its value, callers keep the old number until this file
        /// and the callers are rebuilt.
        /// </summary>
        [Register ("BEST_TICKET_TYPE")]
        public const int BestTicketType = 2;

        [Register ("CHEAPEST_TICKET_TYPE")]
        public const int CheapestTicketType = 1;

        [Register ("FASTEST_TICKET_TYPE")]
        public const int FastestTicketType = 3;

        [Register ("KIDS_TICKET_TYPE")]
        public const int KidsTicketType = 0;

        /// <summary>
        /// A string constant mirrored from the Java field MIN/MAX pair. Like the int constants, it
        /// is inlined into callers at compile time rather than read from Java at run time.
        /// </summary>
        [Register ("MAX")]
        public const string Max = "max";

        [Register ("MIN")]
        public const string Min = "min";

        /// <summary>
        /// Holds the JNI class reference that FindClass stores through its ref parameter. It stays
        /// IntPtr.Zero until class_ref is first read, and later reads reuse it instead of searching
        /// for the class again.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Method ID of the no-argument Java constructor "()V". It is looked up on first use, only
        /// on the path where the exact type Proposal is being created.
        /// </summary>
        static IntPtr id_ctor;
        /// <summary>
        /// Method ID of the copy constructor, whose JNI signature takes one Proposal. It is cached
        /// the same way as id_ctor.
        /// </summary>
        static IntPtr id_ctor_Lru_selnelin_core_search_object_Proposal_;
        /// <summary>
        /// Each overridable Java method has a pair of statics. A cb_ field holds the callback
        /// delegate Java invokes when a managed subclass overrides the member. An id_ field holds
        /// the JNI method ID used for outgoing calls. Both start empty and are filled lazily, by
        /// the Get…Handler methods and by the members themselves.
        /// </summary>
        static Delegate cb_getAllFlights;
        static IntPtr id_getAllFlights;
        static Delegate cb_getArrival;
        static IntPtr id_getArrival;
        static Delegate cb_getBestPrice;
        /// <summary>
        /// Setter counterparts use a suffix from the JNI descriptor of the parameter. _J marks a
        /// Java long, _Z a boolean, _I an int, and _Ljava_util_List_ a java.util.List.
        /// </summary>
        static Delegate cb_setBestPrice_J;
        static IntPtr id_getBestPrice;
        static IntPtr id_setBestPrice_J;
        static Delegate cb_getBestProposalTypes;
        static Delegate cb_setBestProposalTypes_Ljava_util_List_;
        static IntPtr id_getBestProposalTypes;
        static IntPtr id_setBestProposalTypes_Ljava_util_List_;
        static Delegate cb_getDeparture;
        static IntPtr id_getDeparture;
        static Delegate cb_getDirectDurationInMinutes;
        static IntPtr id_getDirectDurationInMinutes;
        static Delegate cb_getDirectMinAndMaxStopOverDurationInMinutes;
        static IntPtr id_getDirectMinAndMaxStopOverDurationInMinutes;
        static Delegate cb_getDurationInMinutes;
        static IntPtr id_getDurationInMinutes;
        static Delegate cb_getFiltredNativePrices;
        static IntPtr id_getFiltredNativePrices;
        static Delegate cb_isInFavorites;
        static Delegate cb_setInFavorites_Z;
        static IntPtr id_isInFavorites;
        static IntPtr id_setInFavorites_Z;
        static Delegate cb_isCorrect;
        static IntPtr id_isCorrect;
        static Delegate cb_isDirect;
        static Delegate cb_setIsDirect_Z;
        static IntPtr id_isDirect;
        static IntPtr id_setIsDirect_Z;
        static Delegate cb_isMagic;
        static Delegate cb_setMagic_Z;
        static IntPtr id_isMagic;
        static IntPtr id_setMagic_Z;
        static Delegate cb_getMaxStopDuration;
        static Delegate cb_setMaxStopDuration_I;
        static IntPtr id_getMaxStopDuration;
        static IntPtr id_setMaxStopDuration_I;
        static Delegate cb_getMaxStops;
        static Delegate cb_setMaxStops_I;
        static IntPtr id_getMaxStops;
        static IntPtr id_setMaxStops_I;
        static Delegate cb_getMinStopDuration;
        static IntPtr id_getMinStopDuration;
        static Delegate cb_getNativePrices;
        static IntPtr id_getNativePrices;
        static Delegate cb_getOldPrice;
        static Delegate cb_setOldPrice_J;
        static IntPtr id_getOldPrice;
        static IntPtr id_setOldPrice_J;
        static Delegate cb_getProposalHashFromMail;
        static Delegate cb_setProposalHashFromMail_Ljava_lang_String_;
        static IntPtr id_getProposalHashFromMail;
        static IntPtr id_setProposalHashFromMail_Ljava_lang_String_;
        static Delegate cb_getReturnArrival;
        static IntPtr id_getReturnArrival;
        static Delegate cb_getReturnDeparture;
        static IntPtr id_getReturnDeparture;
        static Delegate cb_getReturnDurationInMinutes;
        static IntPtr id_getReturnDurationInMinutes;
        static Delegate cb_getReturnMinAndMaxStopOverDurationInMinutes;
        static IntPtr id_getReturnMinAndMaxStopOverDurationInMinutes;
        static Delegate cb_getSegmentDurations;
        static Delegate cb_setSegmentDurations_Ljava_util_List_;
        static IntPtr id_getSegmentDurations;
        static IntPtr id_setSegmentDurations_Ljava_util_List_;
        static Delegate cb_getSegments;
        static Delegate cb_setSegments_Ljava_util_List_;
        static IntPtr id_getSegments;
        static IntPtr id_setSegments_Ljava_util_List_;
        static Delegate cb_getSegmentsAirports;
        static Delegate cb_setSegmentsAirports_Ljava_util_List_;
        static IntPtr id_getSegmentsAirports;
        static IntPtr id_setSegmentsAirports_Ljava_util_List_;
        static Delegate cb_getSegmentsTime;
        static Delegate cb_setSegmentsTime_Ljava_util_List_;
        static IntPtr id_getSegmentsTime;
        static IntPtr id_setSegmentsTime_Ljava_util_List_;
        static Delegate cb_getSign;
        static Delegate cb_setSign_Ljava_lang_String_;
        static IntPtr id_getSign;
        static IntPtr id_setSign_Ljava_lang_String_;
        static Delegate cb_getStopsAirports;
        static IntPtr id_getStopsAirports;
        static Delegate cb_getTerms;
        static Delegate cb_setTerms_Ljava_util_Map_;
        static IntPtr id_getTerms;
        static IntPtr id_setTerms_Ljava_util_Map_;
        static Delegate cb_getTotalDuration;
        static Delegate cb_setTotalDuration_I;
        static IntPtr id_getTotalDuration;
        static IntPtr id_setTotalDuration_I;
        static Delegate cb_getTotalWithFilters;
        static Delegate cb_setTotalWithFilters_J;
        static IntPtr id_getTotalWithFilters;
        static IntPtr id_setTotalWithFilters_J;
        static Delegate cb_isTrusted;
        static Delegate cb_setTrusted_Z;
        static IntPtr id_isTrusted;
        static IntPtr id_setTrusted_Z;
        static Delegate cb_getValidatingCarrier;
        static Delegate cb_setValidatingCarrier_Ljava_lang_String_;
        static IntPtr id_getValidatingCarrier;
        static IntPtr id_setValidatingCarrier_Ljava_lang_String_;
        static Delegate cb_addBestProposalType_I;
        static IntPtr id_addBestProposalType_I;
        static Delegate cb_addBestProposalTypes_Ljava_util_List_;
        static IntPtr id_addBestProposalTypes_Ljava_util_List_;
        static Delegate cb_addMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_;
        static IntPtr id_addMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_;
        static Delegate cb_addMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_;
        static IntPtr id_addMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_;
        static Delegate cb_cleanBestProposalsTypes;
        static IntPtr id_cleanBestProposalsTypes;
        static Delegate cb_createSignFromEmail;
        static IntPtr id_createSignFromEmail;
        static Delegate cb_generateId_Lru_selnelin_core_search_params_Passengers_;
        static IntPtr id_generateId_Lru_selnelin_core_search_params_Passengers_;
        static Delegate cb_getRating_Lru_selnelin_core_search_object_Proposal_;
        static IntPtr id_getRating_Lru_selnelin_core_search_object_Proposal_;
        /// <summary>
        /// This method and getTicketDuration below have only an id_ field and no cb_ field. Both
        /// are Java static methods, which cannot be overridden, so Java never needs to call back
        /// into managed code for them.
        /// </summary>
        static IntPtr id_getRouteDurationInMinRt_Ljava_util_List_;
        static Delegate cb_getSegmentFlights_I;
        static IntPtr id_getSegmentFlights_I;
        static IntPtr id_getTicketDuration_Lru_selnelin_core_search_object_Proposal_;
        static Delegate cb_setFilteredNativePrices_Ljava_util_Map_;
        static IntPtr id_setFilteredNativePrices_Ljava_util_Map_;
        static Delegate cb_setTrustedProposalData_Lru_selnelin_core_search_object_Proposal_;
        static IntPtr id_setTrustedProposalData_Lru_selnelin_core_search_object_Proposal_;

        /// <summary>
        /// Returns the JNI reference to the Java class. It finds the class on the first access and
        /// caches the result in java_class_handle through the ref argument, so later accesses
        /// return the cached handle. Every method-ID lookup in this file passes through here.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass ("ru/selnelin/core/search/object/Proposal", ref java_class_handle); }
        }

        /// <summary>
        /// The base Java.Lang.Object uses this to know which Java class this binding stands for.
        /// The members below also use it as the target class for non-virtual calls when the object
        /// is a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in every member. Equality means the object is exactly a
        /// Proposal, so an ordinary virtual Java call is safe. Inequality means a managed subclass,
        /// which needs the non-virtual path.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return typeof (Proposal); }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java object that already exists, for example
        /// one returned from a Java call. The transfer argument says whether the new wrapper takes
        /// over the reference or only copies it. Subclasses must keep this signature for the
        /// runtime to construct them.
        /// </summary>
        protected Proposal (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Binds to the Java no-argument constructor. The empty third argument of Register means
        /// there is no connector, so a Java constructor never calls into managed code through this
        /// attribute.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public Proposal () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java instance is already attached. This happens when Java
            // created the object first and the runtime is building its managed peer. Creating a
            // second Java object would orphan the first, so the constructor returns at once.
            if (Handle != IntPtr.Zero)
                return;

            // For a managed subclass the Java object must be an instance of that subclass's Java
            // wrapper, not plain Proposal. So the wrapper class is found from GetType() and the
            // constructor is located by descriptor rather than through the cached id_ctor.
            if (GetType () != typeof (Proposal)) {
                // StartCreateInstance allocates the Java object without running its constructor.
                // SetHandle then binds it to this managed object with TransferLocalRef, so the
                // wrapper owns and replaces the local reference. FinishCreateInstance runs the
                // constructor afterwards. The split lets callbacks made during the Java
                // constructor find this managed peer.
                SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // The exact-type path resolves the "<init>" method ID once. Because the value is
            // static, every later new Proposal() skips the lookup.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            // Same allocate-then-construct sequence as the subclass branch, but against class_ref
            // with the cached constructor ID. After FinishCreateInstance the Java constructor has
            // run and Handle refers to the new Java Proposal.
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Binds to the Java constructor that takes another Proposal. What it copies from that
        /// argument is decided by the Java constructor, not here.
        /// </summary>
        [Register (".ctor", "(Lru/selnelin/core/search/object/Proposal;)V", "")]
        public unsafe Proposal (Proposal proposal) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // As in the parameterless constructor, an already attached Java instance means there
            // is nothing to create.
            if (Handle != IntPtr.Zero)
                return;

            // One JValue slot for the one Java parameter. The JValue is built from the argument's
            // wrapper, so it carries that object's JNI handle.
            JValue* args = stackalloc JValue [1];
            args [0] = new JValue (proposal);
            // A managed subclass again goes through its own Java wrapper class. The descriptor
            // string names the constructor to run, and the same args array is passed to both the
            // allocate and the construct step.
            if (GetType () != typeof (Proposal)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lru/selnelin/core/search/object/Proposal;)V", args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Lru/selnelin/core/search/object/Proposal;)V", args);
                return;
            }

            // Method ID for the copy constructor on the exact-type path. It is looked up once and
            // reused by every later copy.
            if (id_ctor_Lru_selnelin_core_search_object_Proposal_ == IntPtr.Zero)
                id_ctor_Lru_selnelin_core_search_object_Proposal_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/selnelin/core/search/object/Proposal;)V");
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_selnelin_core_search_object_Proposal_, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_selnelin_core_search_object_Proposal_, args);
            // Keeps the argument's managed wrapper reachable until the Java constructor has
            // returned. Otherwise its finalizer could release the Java reference that args[0]
            // still points at while Java is using it.
            GC.KeepAlive (proposal);
        }

        /// <summary>
        /// Named as the connector in the Register attribute on AllFlights. When a managed subclass
        /// overrides AllFlights, the runtime calls this to get the native entry point for the Java
        /// wrapper. The delegate is created once and kept in cb_getAllFlights, so it is not garbage
        /// collected while native code still holds it.
        /// </summary>
        static Delegate GetGetAllFlightsHandler ()
        {
            // JNINativeWrapper.CreateDelegate wraps n_GetAllFlights so that an exception thrown in
            // managed code is not left to unwind through the JNI frame. The delegate type matches
            // the method's shape: a JNI environment and a this pointer in, one object reference
            // out.
            if (cb_getAllFlights == null)
                cb_getAllFlights = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAllFlights));
            return cb_getAllFlights;
        }

        /// <summary>
        /// Entry point Java uses for getAllFlights on a managed subclass. It turns the raw this
        /// reference into the managed object and returns whatever the possibly overridden
        /// AllFlights property yields.
        /// </summary>
        static IntPtr n_GetAllFlights (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the this reference belongs to the calling Java frame. The
            // wrapper must not delete it.
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed list is converted to a Java list local reference. Returning it from the
            // native method hands that reference to the Java caller.
            return JavaList<Flight>.ToLocalJniHandle (__this.AllFlights);
        }

        /// <summary>
        /// Reads the Java list of Flight objects for this proposal. Only a getter is bound, so Java
        /// exposes no setter for it here. The result is wrapped as an IList&lt;Flight&gt;.
        /// </summary>
        public virtual IList<Flight> AllFlights
        {
            [Register ("getAllFlights", "()Ljava/util/List;", "GetGetAllFlightsHandler")]
            get {
                // An ID of zero means not looked up yet. The first call resolves getAllFlights
                // with descriptor "()Ljava/util/List;" (no arguments, returns a List) against
                // class_ref.
                if (id_getAllFlights == IntPtr.Zero)
                    id_getAllFlights = JNIEnv.GetMethodID (class_ref, "getAllFlights", "()Ljava/util/List;");
                // Exact Proposal instances use a normal virtual call, so Java's own dispatch picks
                // the implementation. TransferLocalRef lets the wrapper take ownership of the
                // returned local reference and free it.
                if (GetType () == ThresholdType)
                    return JavaList<Flight>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getAllFlights), JniHandleOwnership.TransferLocalRef);
                // For a managed subclass a virtual call could land in the Java wrapper of that
                // subclass and come back into this same override, looping forever when the
                // override calls base. A non-virtual call on ThresholdClass runs Proposal's own
                // Java method instead. On this path the method ID is fetched on every call rather
                // than cached.
                return JavaList<Flight>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAllFlights", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Connector for getArrival. It builds the callback delegate on first request and hands
        /// back the cached one on every later request.
        /// </summary>
        static Delegate GetGetArrivalHandler ()
        {
            if (cb_getArrival == null)
                cb_getArrival = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetArrival));
            return cb_getArrival;
        }

        /// <summary>
        /// Callback for getArrival on managed subclasses. It returns a fresh local reference to the
        /// Long that the managed property produces.
        /// </summary>
        static IntPtr n_GetArrival (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // JNIEnv.ToLocalJniHandle turns the wrapped Java object back into a local reference
            // owned by the Java caller.
            return JNIEnv.ToLocalJniHandle (__this.Arrival);
        }

        /// <summary>
        /// Returns a boxed java.lang.Long rather than a primitive long. The descriptor
        /// "()Ljava/lang/Long;" makes the Java result an object reference, unlike BestPrice, whose
        /// "()J" is a raw 64-bit value.
        /// </summary>
        public virtual Java.Lang.Long Arrival
        {
            [Register ("getArrival", "()Ljava/lang/Long;", "GetGetArrivalHandler")]
            get {
                if (id_getArrival == IntPtr.Zero)
                    id_getArrival = JNIEnv.GetMethodID (class_ref, "getArrival", "()Ljava/lang/Long;");
                // GetObject with TransferLocalRef finds or creates the managed wrapper for the
                // returned reference and takes over the local reference.
                if (GetType () == ThresholdType)
                    return Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getArrival), JniHandleOwnership.TransferLocalRef);
                return Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getArrival", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Connector for getBestPrice. The delegate takes the environment and this and returns a
        /// Java long.
        /// </summary>
        static Delegate GetGetBestPriceHandler ()
        {
            if (cb_getBestPrice == null)
                cb_getBestPrice = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetBestPrice));
            return cb_getBestPrice;
        }

        /// <summary>
        /// Primitive results cross JNI by value, so unlike the list and string callbacks no
        /// reference has to be created or freed here.
        /// </summary>
        static long n_GetBestPrice (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.BestPrice;
        }

        /// <summary>
        /// Connector for setBestPrice. Its delegate takes one extra Java long argument and returns
        /// nothing.
        /// </summary>
        static Delegate GetSetBestPrice_JHandler ()
        {
            if (cb_setBestPrice_J == null)
                cb_setBestPrice_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_SetBestPrice_J));
            return cb_setBestPrice_J;
        }

        /// <summary>
        /// Called from Java when a managed subclass overrides the setter. The Java long arrives as
        /// a C# long and is assigned through the virtual property, so an override of the setter
        /// runs.
        /// </summary>
        static void n_SetBestPrice_J (IntPtr jnienv, IntPtr native__this, long bestPrice)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.BestPrice = bestPrice;
        }

        /// <summary>
        /// Bound to getBestPrice "()J" and setBestPrice "(J)V". J is JNI's code for a 64-bit long,
        /// so values pass unchanged in both directions with no boxing.
        /// </summary>
        public virtual unsafe long BestPrice
        {
            [Register ("getBestPrice", "()J", "GetGetBestPriceHandler")]
            get {
                if (id_getBestPrice == IntPtr.Zero)
                    id_getBestPrice = JNIEnv.GetMethodID (class_ref, "getBestPrice", "()J");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallLongMethod (Handle, id_getBestPrice);
                // Subclass path for the getter. This is a non-virtual call against ThresholdClass,
                // with the method ID fetched freshly.
                return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBestPrice", "()J"));
            }
            [Register ("setBestPrice", "(J)V", "GetSetBestPrice_JHandler")]
            set {
                // The setter has its own cached ID, separate from the getter's, because the name
                // and descriptor differ.
                if (id_setBestPrice_J == IntPtr.Zero)
                    id_setBestPrice_J = JNIEnv.GetMethodID (class_ref, "setBestPrice", "(J)V");
                // One JValue slot holds the long argument. stackalloc puts it on the stack, so
                // nothing needs freeing after the call.
                JValue* args = stackalloc JValue [1];
                args [0] = new JValue (value);
                // The same dispatch split as the getter. A setter on a plain Proposal goes through
                // Java's virtual dispatch; a subclass calls Proposal's Java setter directly.
                if (GetType () == ThresholdType) {
                    JNIEnv.CallVoidMethod (Handle, id_setBestPrice_J, args);
                    return;
                }
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBestPrice", "(J)V"), args);
            }
        }

        /// <summary>
        /// Connector for getBestProposalTypes. It creates and caches the delegate used when a
        /// subclass overrides the getter.
        /// </summary>
        static Delegate GetGetBestProposalTypesHandler ()
        {
            if (cb_getBestProposalTypes == null)
                cb_getBestProposalTypes = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetBestProposalTypes));
            return cb_getBestProposalTypes;
        }

        /// <summary>
        /// Converts the managed list of Java Integers into a Java list reference for the Java
        /// caller.
        /// </summary>
        static IntPtr n_GetBestProposalTypes (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<Java.Lang.Integer>.ToLocalJniHandle (__this.BestProposalTypes);
        }

        /// <summary>
        /// Connector for setBestProposalTypes. The delegate receives one object reference, the
        /// incoming Java list.
        /// </summary>
        static Delegate GetSetBestProposalTypes_Ljava_util_List_Handler ()
        {
            if (cb_setBestProposalTypes_Ljava_util_List_ == null)
                cb_setBestProposalTypes_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetBestProposalTypes_Ljava_util_List_));
            return cb_setBestProposalTypes_Ljava_util_List_;
        }

        /// <summary>
        /// Java passes the new list as a raw reference. It is wrapped without taking ownership,
        /// then assigned through the virtual property.
        /// </summary>
        static void n_SetBestProposalTypes_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bestProposalTypes)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer because the argument reference belongs to the Java caller's frame and
            // must stay valid after this callback returns.
            IList<Java.Lang.Integer> bestProposalTypes = JavaList<Java.Lang.Integer>.FromJniHandle (native_bestProposalTypes, JniHandleOwnership.DoNotTransfer);
            __this.BestProposalTypes = bestProposalTypes;
        }

        /// <summary>
        /// A list of java.lang.Integer objects rather than C# ints, matching Java's
        /// List&lt;Integer&gt;. The int constants declared at the top are plain ints, so they must
        /// be boxed to Java.Lang.Integer before going into this list.
        /// </summary>
        public virtual unsafe IList<Java.Lang.Integer> BestProposalTypes
        {
            [Register ("getBestProposalTypes", "()Ljava/util/List;", "GetGetBestProposalTypesHandler")]
            get {
                if (id_getBestProposalTypes == IntPtr.Zero)
                    id_getBestProposalTypes = JNIEnv.GetMethodID (class_ref, "getBestProposalTypes", "()Ljava/util/List;");
                // The Java list comes back as a local reference, and FromJniHandle wraps it as an
                // IList with ownership transferred.
                if (GetType () == ThresholdType)
                    return JavaList<Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getBestProposalTypes), JniHandleOwnership.TransferLocalRef);
                return JavaList<Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBestProposalTypes", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setBestProposalTypes", "(Ljava/util/List;)V", "GetSetBestProposalTypes_Ljava_util_List_Handler")]
            set {
                // Method ID for setBestProposalTypes "(Ljava/util/List;)V", which takes one List
                // and returns void. It is looked up on the first assignment.
                if (id_setBestProposalTypes_Ljava_util_List_ == IntPtr.Zero)
                    id_setBestProposalTypes_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setBestProposalTypes", "(Ljava/util/List;)V");
                // Produces a Java list local reference for the managed value. The reference must
                // be deleted after the call, which the finally block does.
                IntPtr native_value = JavaList<Java.Lang.Integer>.ToLocalJniHandle (value);
                // The try covers both dispatch paths, including the early return after the virtual
                // call, so the local reference is released whichever branch runs and even if the
                // Java call throws.
                try {
                    JValue* args = stackalloc JValue [1];
                    args [0] = new JValue (native_value);
                    if (GetType () == ThresholdType) {
                        JNIEnv.CallVoidMethod (Handle, id_setBestProposalTypes_Ljava_util_List_, args);
                        return;
                    }
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBestProposalTypes", "(Ljava/util/List;)V"), args);
                } finally {
                    // Frees the local reference created for the argument. Setting list properties
                    // in a loop from a native thread would otherwise fill the JNI local reference
                    // table.
                    JNIEnv.DeleteLocalRef (native_value);
                    // Keeps the managed list alive until after the Java call, so its underlying
                    // Java object cannot be finalized while Java is still reading it.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Connector for getDeparture, cached in cb_getDeparture after the first call.
        /// </summary>
        static Delegate GetGetDepartureHandler ()
        {
            if (cb_getDeparture == null)
                cb_getDeparture = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDeparture));
            return cb_getDeparture;
        }

        /// <summary>
        /// Callback used when a subclass overrides Departure. It returns a new local reference for
        /// the Long the property yields.
        /// </summary>
        static IntPtr n_GetDeparture (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Departure);
        }

        /// <summary>
        /// Boxed Java Long, like Arrival. The Java signature returns an object, so the Java side is
        /// allowed to hand back null here.
        /// </summary>
        public virtual Java.Lang.Long Departure
        {
            [Register ("getDeparture", "()Ljava/lang/Long;", "GetGetDepartureHandler")]
            get {
                if (id_getDeparture == IntPtr.Zero)
                    id_getDeparture = JNIEnv.GetMethodID (class_ref, "getDeparture", "()Ljava/lang/Long;");
                if (GetType () == ThresholdType)
                    return Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getDeparture), JniHandleOwnership.TransferLocalRef);
                return Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeparture", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Connector for getDirectDurationInMinutes. Its delegate returns a Java int.
        /// </summary>
        static Delegate GetGetDirectDurationInMinutesHandler ()
        {
            if (cb_getDirectDurationInMinutes == null)
                cb_getDirectDurationInMinutes = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDirectDurationInMinutes));
            return cb_getDirectDurationInMinutes;
        }

        /// <summary>
        /// Returns the int directly. No reference handling is needed for a primitive.
        /// </summary>
        static int n_GetDirectDurationInMinutes (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DirectDurationInMinutes;
        }

        public virtual int DirectDurationInMinutes
        {
            [Register ("getDirectDurationInMinutes", "()I", "GetGetDirectDurationInMinutesHandler")]
            get {
                if (id_getDirectDurationInMinutes == IntPtr.Zero)
                    id_getDirectDurationInMinutes = JNIEnv.GetMethodID (class_ref, "getDirectDurationInMinutes", "()I");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod (Handle, id_getDirectDurationInMinutes);
                return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDirectDurationInMinutes", "()I"));
            }
        }

        /// <summary>
        /// Connector for getDirectMinAndMaxStopOverDurationInMinutes. The delegate returns a Java
        /// Map reference.
        /// </summary>
        static Delegate GetGetDirectMinAndMaxStopOverDurationInMinutesHandler ()
        {
            if (cb_getDirectMinAndMaxStopOverDurationInMinutes == null)
                cb_getDirectMinAndMaxStopOverDurationInMinutes = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDirectMinAndMaxStopOverDurationInMinutes));
            return cb_getDirectMinAndMaxStopOverDurationInMinutes;
        }

        /// <summary>
        /// Converts the managed dictionary into a java.util.Map local reference for the Java
        /// caller.
        /// </summary>
        static IntPtr n_GetDirectMinAndMaxStopOverDurationInMinutes (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaDictionary<string, Java.Lang.Integer>.ToLocalJniHandle (__this.DirectMinAndMaxStopOverDurationInMinutes);
        }

        /// <summary>
        /// Returned as a map from string keys to boxed Java Integers. Read-only: no setter is bound
        /// for it.
        /// </summary>
        public virtual IDictionary<string, Java.Lang.Integer> DirectMinAndMaxStopOverDurationInMinutes
        {
            [Register ("getDirectMinAndMaxStopOverDurationInMinutes", "()Ljava/util/Map;", "GetGetDirectMinAndMaxStopOverDurationInMinutesHandler")]
            get {
                if (id_getDirectMinAndMaxStopOverDurationInMinutes == IntPtr.Zero)
                    id_getDirectMinAndMaxStopOverDurationInMinutes = JNIEnv.GetMethodID (class_ref, "getDirectMinAndMaxStopOverDurationInMinutes", "()Ljava/util/Map;");
                // FromJniHandle wraps the returned Map reference as an IDictionary and takes
                // ownership of the local reference.
                if (GetType () == ThresholdType)
                    return JavaDictionary<string, Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getDirectMinAndMaxStopOverDurationInMinutes), JniHandleOwnership.TransferLocalRef);
                return JavaDictionary<string, Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDirectMinAndMaxStopOverDurationInMinutes", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Connector for getDurationInMinutes, cached after the first request.
        /// </summary>
        static Delegate GetGetDurationInMinutesHandler ()
        {
            if (cb_getDurationInMinutes == null)
                cb_getDurationInMinutes = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDurationInMinutes));
            return cb_getDurationInMinutes;
        }

        static int n_GetDurationInMinutes (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DurationInMinutes;
        }

        /// <summary>
        /// Read-only int from getDurationInMinutes "()I". It has its own Java method, separate from
        /// DirectDurationInMinutes, ReturnDurationInMinutes and TotalDuration, and its value comes
        /// from Java.
        /// </summary>
        public virtual int DurationInMinutes
        {
            [Register ("getDurationInMinutes", "()I", "GetGetDurationInMinutesHandler")]
            get {
                if (id_getDurationInMinutes == IntPtr.Zero)
                    id_getDurationInMinutes = JNIEnv.GetMethodID (class_ref, "getDurationInMinutes", "()I");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod (Handle, id_getDurationInMinutes);
                return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDurationInMinutes", "()I"));
            }
        }

        /// <summary>
        /// Connector for getFiltredNativePrices. The name is spelled as the Java method it binds
        /// to.
        /// </summary>
        static Delegate GetGetFiltredNativePricesHandler ()
        {
            if (cb_getFiltredNativePrices == null)
                cb_getFiltredNativePrices = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetFiltredNativePrices));
            return cb_getFiltredNativePrices;
        }

        /// <summary>
        /// Wraps the managed dictionary of Terms as a Java Map reference for the Java caller.
        /// </summary>
        static IntPtr n_GetFiltredNativePrices (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaDictionary<string, Terms>.ToLocalJniHandle (__this.FiltredNativePrices);
        }

        /// <summary>
        /// Read-only property. It is written through SetFilteredNativePrices, a separate method
        /// whose Java name is spelled differently from this getter, which is why no set accessor
        /// exists here.
        /// </summary>
        public virtual IDictionary<string, Terms> FiltredNativePrices
        {
            [Register ("getFiltredNativePrices", "()Ljava/util/Map;", "GetGetFiltredNativePricesHandler")]
            get {
                if (id_getFiltredNativePrices == IntPtr.Zero)
                    id_getFiltredNativePrices = JNIEnv.GetMethodID (class_ref, "getFiltredNativePrices", "()Ljava/util/Map;");
                if (GetType () == ThresholdType)
                    return JavaDictionary<string, Terms>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getFiltredNativePrices), JniHandleOwnership.TransferLocalRef);
                return JavaDictionary<string, Terms>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFiltredNativePrices", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Connector for isInFavorites, the boolean getter.
        /// </summary>
        static Delegate GetIsInFavoritesHandler ()
        {
            if (cb_isInFavorites == null)
                cb_isInFavorites = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsInFavorites));
            return cb_isInFavorites;
        }

        /// <summary>
        /// Returns the managed bool. The delegate marshals it back as a Java boolean.
        /// </summary>
        static bool n_IsInFavorites (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.InFavorites;
        }

        /// <summary>
        /// Connector for setInFavorites "(Z)V", whose delegate takes one Java boolean.
        /// </summary>
        static Delegate GetSetInFavorites_ZHandler ()
        {
            if (cb_setInFavorites_Z == null)
                cb_setInFavorites_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetInFavorites_Z));
            return cb_setInFavorites_Z;
        }

        /// <summary>
        /// Setter callback for managed subclasses. The incoming Java boolean is already a C# bool
        /// and is assigned through the virtual property.
        /// </summary>
        static void n_SetInFavorites_Z (IntPtr jnienv, IntPtr native__this, bool inFavorites)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.InFavorites = inFavorites;
        }

        /// <summary>
        /// Java uses the isX/setX naming for booleans. The C# property drops the "is" prefix and
        /// maps to isInFavorites and setInFavorites.
        /// </summary>
        public virtual unsafe bool InFavorites
        {
            [Register ("isInFavorites", "()Z", "GetIsInFavoritesHandler")]
            get {
                if (id_isInFavorites == IntPtr.Zero)
                    id_isInFavorites = JNIEnv.GetMethodID (class_ref, "isInFavorites", "()Z");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod (Handle, id_isInFavorites);
                return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isInFavorites", "()Z"));
            }
            [Register ("setInFavorites", "(Z)V", "GetSetInFavorites_ZHandler")]
            set {
                if (id_setInFavorites_Z == IntPtr.Zero)
                    id_setInFavorites_Z = JNIEnv.GetMethodID (class_ref, "setInFavorites", "(Z)V");
                // A single JValue carries the bool. JValue stores it as a JNI boolean for the
                // "(Z)V" call.
                JValue* args = stackalloc JValue [1];
                args [0] = new JValue (value);
                if (GetType () == ThresholdType) {
                    JNIEnv.CallVoidMethod (Handle, id_setInFavorites_Z, args);
                    return;
                }
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInFavorites", "(Z)V"), args);
            }
        }

        /// <summary>
        /// Connector for isCorrect, used only when a subclass overrides IsCorrect.
        /// </summary>
        static Delegate GetIsCorrectHandler ()
        {
            if (cb_isCorrect == null)
                cb_isCorrect = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsCorrect));
            return cb_isCorrect;
        }

        /// <summary>
        /// Returns whatever the possibly overridden IsCorrect property computes. The Java caller
        /// receives it as a boolean.
        /// </summary>
        static bool n_IsCorrect (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsCorrect;
        }

        /// <summary>
        /// Read-only boolean from isCorrect "()Z". No setter exists, so its value depends entirely
        /// on the Java implementation or a managed override.
        /// </summary>
        public virtual bool IsCorrect
        {
            [Register ("isCorrect", "()Z", "GetIsCorrectHandler")]
            get {
                if (id_isCorrect == IntPtr.Zero)
                    id_isCorrect = JNIEnv.GetMethodID (class_ref, "isCorrect", "()Z");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod (Handle, id_isCorrect);
                return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isCorrect", "()Z"));
            }
        }

        /// <summary>
        /// Connector for isDirect, the getter half of IsDirect.
        /// </summary>
        static Delegate GetIsDirectHandler ()
        {
            if (cb_isDirect == null)
                cb_isDirect = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsDirect));
            return cb_isDirect;
        }

        static bool n_IsDirect (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsDirect;
        }

        /// <summary>
        /// Connector for setIsDirect. Unlike InFavorites, the Java setter keeps the "Is" in its
        /// name.
        /// </summary>
        static Delegate GetSetIsDirect_ZHandler ()
        {
            if (cb_setIsDirect_Z == null)
                cb_setIsDirect_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetIsDirect_Z));
            return cb_setIsDirect_Z;
        }

        static void n_SetIsDirect_Z (IntPtr jnienv, IntPtr native__this, bool isDirect)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.IsDirect = isDirect;
        }

        /// <summary>
        /// Maps to Java isDirect and setIsDirect. The setter name differs from the getter's usual
        /// pattern, so both names are spelled out in the Register attributes rather than derived.
        /// </summary>
        public virtual unsafe bool IsDirect
        {
            [Register ("isDirect", "()Z", "GetIsDirectHandler")]
            get {
                if (id_isDirect == IntPtr.Zero)
                    id_isDirect = JNIEnv.GetMethodID (class_ref, "isDirect", "()Z");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod (Handle, id_isDirect);
                return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDirect", "()Z"));
            }
            [Register ("setIsDirect", "(Z)V", "GetSetIsDirect_ZHandler")]
            set {
                if (id_setIsDirect_Z == IntPtr.Zero)
                    id_setIsDirect_Z = JNIEnv.GetMethodID (class_ref, "setIsDirect", "(Z)V");
                JValue* args = stackalloc JValue [1];
                args [0] = new JValue (value);
                if (GetType () == ThresholdType) {
                    JNIEnv.CallVoidMethod (Handle, id_setIsDirect_Z, args);
                    return;
                }
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIsDirect", "(Z)V"), args);
            }
        }

        /// <summary>
        /// Connector for isMagic, created once and reused.
        /// </summary>
        static Delegate GetIsMagicHandler ()
        {
            if (cb_isMagic == null)
                cb_isMagic = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsMagic));
            return cb_isMagic;
        }

        static bool n_IsMagic (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Magic;
        }

        /// <summary>
        /// Connector for setMagic, taking one Java boolean.
        /// </summary>
        static Delegate GetSetMagic_ZHandler ()
        {
            if (cb_setMagic_Z == null)
                cb_setMagic_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetMagic_Z));
            return cb_setMagic_Z;
        }

        static void n_SetMagic_Z (IntPtr jnienv, IntPtr native__this, bool magic)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Magic = magic;
        }

        /// <summary>
        /// Boolean pair isMagic/setMagic. The property is named Magic because the Java getter's
        /// "is" prefix is dropped.
        /// </summary>
        public virtual unsafe bool Magic
        {
            [Register ("isMagic", "()Z", "GetIsMagicHandler")]
            get {
                if (id_isMagic == IntPtr.Zero)
                    id_isMagic = JNIEnv.GetMethodID (class_ref, "isMagic", "()Z");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod (Handle, id_isMagic);
                return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isMagic", "()Z"));
            }
            [Register ("setMagic", "(Z)V", "GetSetMagic_ZHandler")]
            set {
                if (id_setMagic_Z == IntPtr.Zero)
                    id_setMagic_Z = JNIEnv.GetMethodID (class_ref, "setMagic", "(Z)V");
                JValue* args = stackalloc JValue [1];
                args [0] = new JValue (value);
                if (GetType () == ThresholdType) {
                    JNIEnv.CallVoidMethod (Handle, id_setMagic_Z, args);
                    return;
                }
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMagic", "(Z)V"), args);
            }
        }

        /// <summary>
        /// Connector for getMaxStopDuration. Its delegate returns a Java int.
        /// </summary>
        static Delegate GetGetMaxStopDurationHandler ()
        {
            if (cb_getMaxStopDuration == null)
                cb_getMaxStopDuration = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetMaxStopDuration));
            return cb_getMaxStopDuration;
        }

        static int n_GetMaxStopDuration (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MaxStopDuration;
        }

        /// <summary>
        /// Connector for setMaxStopDuration "(I)V", one int argument.
        /// </summary>
        static Delegate GetSetMaxStopDuration_IHandler ()
        {
            if (cb_setMaxStopDuration_I == null)
                cb_setMaxStopDuration_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetMaxStopDuration_I));
            return cb_setMaxStopDuration_I;
        }

        static void n_SetMaxStopDuration_I (IntPtr jnienv, IntPtr native__this, int maxStopDuration)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.MaxStopDuration = maxStopDuration;
        }

        /// <summary>
        /// int property bound to getMaxStopDuration and setMaxStopDuration. Values pass straight
        /// through as 32-bit Java ints, so any value from int.MinValue to int.MaxValue can be
        /// stored. This binding does no range checks.
        /// </summary>
        public virtual unsafe int MaxStopDuration
        {
            [Register ("getMaxStopDuration", "()I", "GetGetMaxStopDurationHandler")]
            get {
                if (id_getMaxStopDuration == IntPtr.Zero)
                    id_getMaxStopDuration = JNIEnv.GetMethodID (class_ref, "getMaxStopDuration", "()I");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod (Handle, id_getMaxStopDuration);
                return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxStopDuration", "()I"));
            }
            [Register ("setMaxStopDuration", "(I)V", "GetSetMaxStopDuration_IHandler")]
            set {
                if (id_setMaxStopDuration_I == IntPtr.Zero)
                    id_setMaxStopDuration_I = JNIEnv.GetMethodID (class_ref, "setMaxStopDuration", "(I)V");
                // One slot for the int argument. An int JValue matches the "(I)V" descriptor.
                JValue* args = stackalloc JValue [1];
                args [0] = new JValue (value);
                if (GetType () == ThresholdType) {
                    JNIEnv.CallVoidMethod (Handle, id_setMaxStopDuration_I, args);
                    return;
                }
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxStopDuration", "(I)V"), args);
            }
        }

        /// <summary>
        /// Connector for getMaxStops, cached in cb_getMaxStops.
        /// </summary>
        static Delegate GetGetMaxStopsHandler ()
        {
            if (cb_getMaxStops == null)
                cb_getMaxStops = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetMaxStops));
            return cb_getMaxStops;
        }

        static int n_GetMaxStops (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MaxStops;
        }

        /// <summary>
        /// Connector for setMaxStops, taking one Java int.
        /// </summary>
        static Delegate GetSetMaxStops_IHandler ()
        {
            if (cb_setMaxStops_I == null)
                cb_setMaxStops_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetMaxStops_I));
            return cb_setMaxStops_I;
        }

        static void n_SetMaxStops_I (IntPtr jnienv, IntPtr native__this, int maxStops)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.MaxStops = maxStops;
        }

        /// <summary>
        /// int pair getMaxStops/setMaxStops. Like MaxStopDuration, it relies entirely on the Java
        /// side for any validation.
        /// </summary>
        public virtual unsafe int MaxStops
        {
            [Register ("getMaxStops", "()I", "GetGetMaxStopsHandler")]
            get {
                if (id_getMaxStops == IntPtr.Zero)
                    id_getMaxStops = JNIEnv.GetMethodID (class_ref, "getMaxStops", "()I");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod (Handle, id_getMaxStops);
                return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxStops", "()I"));
            }
            [Register ("setMaxStops", "(I)V", "GetSetMaxStops_IHandler")]
            set {
                if (id_setMaxStops_I == IntPtr.Zero)
                    id_setMaxStops_I = JNIEnv.GetMethodID (class_ref, "setMaxStops", "(I)V");
                JValue* args = stackalloc JValue [1];
                args [0] = new JValue (value);
                if (GetType () == ThresholdType) {
                    JNIEnv.CallVoidMethod (Handle, id_setMaxStops_I, args);
                    return;
                }
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxStops", "(I)V"), args);
            }
        }

        /// <summary>
        /// Connector for getMinStopDuration, read-only counterpart to MaxStopDuration.
        /// </summary>
        static Delegate GetGetMinStopDurationHandler ()
        {
            if (cb_getMinStopDuration == null)
                cb_getMinStopDuration = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetMinStopDuration));
            return cb_getMinStopDuration;
        }

        static int n_GetMinStopDuration (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MinStopDuration;
        }

        /// <summary>
        /// Read-only, unlike MaxStopDuration: only getMinStopDuration "()I" is bound, so managed
        /// code cannot set it through this binding.
        /// </summary>
        public virtual int MinStopDuration
        {
            [Register ("getMinStopDuration", "()I", "GetGetMinStopDurationHandler")]
            get {
                if (id_getMinStopDuration == IntPtr.Zero)
                    id_getMinStopDuration = JNIEnv.GetMethodID (class_ref, "getMinStopDuration", "()I");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod (Handle, id_getMinStopDuration);
                return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMinStopDuration", "()I"));
            }
        }

        /// <summary>
        /// Connector for getNativePrices, whose delegate returns a Map reference.
        /// </summary>
        static Delegate GetGetNativePricesHandler ()
        {
            if (cb_getNativePrices == null)
                cb_getNativePrices = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetNativePrices));
            return cb_getNativePrices;
        }

        /// <summary>
        /// Returns a Java Map local reference built from the managed dictionary of Terms.
        /// </summary>
        static IntPtr n_GetNativePrices (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaDictionary<string, Terms>.ToLocalJniHandle (__this.NativePrices);
        }

        /// <summary>
        /// Read-only map from string keys to Terms objects. FiltredNativePrices has the same shape
        /// and is the one that can be replaced via SetFilteredNativePrices.
        /// </summary>
        public virtual IDictionary<string, Terms> NativePrices
        {
            [Register ("getNativePrices", "()Ljava/util/Map;", "GetGetNativePricesHandler")]
            get {
                if (id_getNativePrices == IntPtr.Zero)
                    id_getNativePrices = JNIEnv.GetMethodID (class_ref, "getNativePrices", "()Ljava/util/Map;");
                if (GetType () == ThresholdType)
                    return JavaDictionary<string, Terms>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getNativePrices), JniHandleOwnership.TransferLocalRef);
                return JavaDictionary<string, Terms>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNativePrices", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Connector for getOldPrice, returning a Java long.
        /// </summary>
        static Delegate GetGetOldPriceHandler ()
        {
            if (cb_getOldPrice == null)
                cb_getOldPrice = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetOldPrice));
            return cb_getOldPrice;
        }

        static long n_GetOldPrice (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.OldPrice;
        }

        /// <summary>
        /// Connector for setOldPrice "(J)V".
        /// </summary>
        static Delegate GetSetOldPrice_JHandler ()
        {
            if (cb_setOldPrice_J == null)
                cb_setOldPrice_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_SetOldPrice_J));
            return cb_setOldPrice_J;
        }

        static void n_SetOldPrice_J (IntPtr jnienv, IntPtr native__this, long oldPrice)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OldPrice = oldPrice;
        }

        /// <summary>
        /// long pair getOldPrice/setOldPrice, with the same marshalling as BestPrice: the 64-bit
        /// value is passed by value in both directions.
        /// </summary>
        public virtual unsafe long OldPrice
        {
            [Register ("getOldPrice", "()J", "GetGetOldPriceHandler")]
            get {
                if (id_getOldPrice == IntPtr.Zero)
                    id_getOldPrice = JNIEnv.GetMethodID (class_ref, "getOldPrice", "()J");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallLongMethod (Handle, id_getOldPrice);
                return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOldPrice", "()J"));
            }
            [Register ("setOldPrice", "(J)V", "GetSetOldPrice_JHandler")]
            set {
                if (id_setOldPrice_J == IntPtr.Zero)
                    id_setOldPrice_J = JNIEnv.GetMethodID (class_ref, "setOldPrice", "(J)V");
                JValue* args = stackalloc JValue [1];
                args [0] = new JValue (value);
                if (GetType () == ThresholdType) {
                    JNIEnv.CallVoidMethod (Handle, id_setOldPrice_J, args);
                    return;
                }
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOldPrice", "(J)V"), args);
            }
        }

        /// <summary>
        /// Connector for getProposalHashFromMail, returning a Java String reference.
        /// </summary>
        static Delegate GetGetProposalHashFromMailHandler ()
        {
            if (cb_getProposalHashFromMail == null)
                cb_getProposalHashFromMail = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetProposalHashFromMail));
            return cb_getProposalHashFromMail;
        }

        static IntPtr n_GetProposalHashFromMail (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString creates a Java String local reference from the managed string. Returning
            // it gives that reference to the Java caller.
            return JNIEnv.NewString (__this.ProposalHashFromMail);
        }

        /// <summary>
        /// Connector for setProposalHashFromMail, taking one String reference.
        /// </summary>
        static Delegate GetSetProposalHashFromMail_Ljava_lang_String_Handler ()
        {
            if (cb_setProposalHashFromMail_Ljava_lang_String_ == null)
                cb_setProposalHashFromMail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetProposalHashFromMail_Ljava_lang_String_));
            return cb_setProposalHashFromMail_Ljava_lang_String_;
        }

        static void n_SetProposalHashFromMail_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_proposalHashFromMail)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetString copies the Java string's characters into a managed string. DoNotTransfer
            // leaves the caller's argument reference alone.
            string proposalHashFromMail = JNIEnv.GetString (native_proposalHashFromMail, JniHandleOwnership.DoNotTransfer);
            __this.ProposalHashFromMail = proposalHashFromMail;
        }

        /// <summary>
        /// Strings are converted in each direction rather than wrapped, so the managed string and
        /// the Java String are separate objects.
        /// </summary>
        public virtual unsafe string ProposalHashFromMail
        {
            [Register ("getProposalHashFromMail", "()Ljava/lang/String;", "GetGetProposalHashFromMailHandler")]
            get {
                if (id_getProposalHashFromMail == IntPtr.Zero)
                    id_getProposalHashFromMail = JNIEnv.GetMethodID (class_ref, "getProposalHashFromMail", "()Ljava/lang/String;");
                // GetString with TransferLocalRef reads the returned String and then deletes its
                // local reference, so the getter leaves no JNI reference behind.
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getProposalHashFromMail), JniHandleOwnership.TransferLocalRef);
                return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProposalHashFromMail", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setProposalHashFromMail", "(Ljava/lang/String;)V", "GetSetProposalHashFromMail_Ljava_lang_String_Handler")]
            set {
                if (id_setProposalHashFromMail_Ljava_lang_String_ == IntPtr.Zero)
                    id_setProposalHashFromMail_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setProposalHashFromMail", "(Ljava/lang/String;)V");
                // Makes a new Java String local reference for the argument. The finally block
                // below deletes it.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JValue* args = stackalloc JValue [1];
                    args [0] = new JValue (native_value);
                    if (GetType () == ThresholdType) {
                        JNIEnv.CallVoidMethod (Handle, id_setProposalHashFromMail_Ljava_lang_String_, args);
                        return;
                    }
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProposalHashFromMail", "(Ljava/lang/String;)V"), args);
                } finally {
                    // Only the local reference needs freeing. The managed string is independent of
                    // the Java copy, so this setter has no GC.KeepAlive call, unlike the list and
                    // map setters.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Connector for getReturnArrival, returning a Long reference.
        /// </summary>
        static Delegate GetGetReturnArrivalHandler ()
        {
            if (cb_getReturnArrival == null)
                cb_getReturnArrival = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetReturnArrival));
            return cb_getReturnArrival;
        }

        /// <summary>
        /// Callback returning a new local reference to the Long from the managed ReturnArrival
        /// property.
        /// </summary>
        static IntPtr n_GetReturnArrival (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ReturnArrival);
        }

        /// <summary>
        /// Boxed Long from getReturnArrival. Its marshalling is identical to Arrival, but it reads
        /// a separate Java method.
        /// </summary>
        public virtual Java.Lang.Long ReturnArrival
        {
            [Register ("getReturnArrival", "()Ljava/lang/Long;", "GetGetReturnArrivalHandler")]
            get {
                if (id_getReturnArrival == IntPtr.Zero)
                    id_getReturnArrival = JNIEnv.GetMethodID (class_ref, "getReturnArrival", "()Ljava/lang/Long;");
                if (GetType () == ThresholdType)
                    return Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getReturnArrival), JniHandleOwnership.TransferLocalRef);
                return Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReturnArrival", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Connector for getReturnDeparture.
        /// </summary>
        static Delegate GetGetReturnDepartureHandler ()
        {
            if (cb_getReturnDeparture == null)
                cb_getReturnDeparture = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetReturnDeparture));
            return cb_getReturnDeparture;
        }

        static IntPtr n_GetReturnDeparture (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ReturnDeparture);
        }

        /// <summary>
        /// Boxed Long from getReturnDeparture, read-only like Departure.
        /// </summary>
        public virtual Java.Lang.Long ReturnDeparture
        {
            [Register ("getReturnDeparture", "()Ljava/lang/Long;", "GetGetReturnDepartureHandler")]
            get {
                if (id_getReturnDeparture == IntPtr.Zero)
                    id_getReturnDeparture = JNIEnv.GetMethodID (class_ref, "getReturnDeparture", "()Ljava/lang/Long;");
                if (GetType () == ThresholdType)
                    return Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getReturnDeparture), JniHandleOwnership.TransferLocalRef);
                return Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReturnDeparture", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Connector for getReturnDurationInMinutes, returning a Java int.
        /// </summary>
        static Delegate GetGetReturnDurationInMinutesHandler ()
        {
            if (cb_getReturnDurationInMinutes == null)
                cb_getReturnDurationInMinutes = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetReturnDurationInMinutes));
            return cb_getReturnDurationInMinutes;
        }

        static int n_GetReturnDurationInMinutes (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ReturnDurationInMinutes;
        }

        /// <summary>
        /// Read-only int from getReturnDurationInMinutes "()I", kept separate from
        /// DirectDurationInMinutes by its own method ID.
        /// </summary>
        public virtual int ReturnDurationInMinutes
        {
            [Register ("getReturnDurationInMinutes", "()I", "GetGetReturnDurationInMinutesHandler")]
            get {
                if (id_getReturnDurationInMinutes == IntPtr.Zero)
                    id_getReturnDurationInMinutes = JNIEnv.GetMethodID (class_ref, "getReturnDurationInMinutes", "()I");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod (Handle, id_getReturnDurationInMinutes);
                return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReturnDurationInMinutes", "()I"));
            }
        }

        /// <summary>
        /// Connector for getReturnMinAndMaxStopOverDurationInMinutes, returning a Map reference.
        /// </summary>
        static Delegate GetGetReturnMinAndMaxStopOverDurationInMinutesHandler ()
        {
            if (cb_getReturnMinAndMaxStopOverDurationInMinutes == null)
                cb_getReturnMinAndMaxStopOverDurationInMinutes = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetReturnMinAndMaxStopOverDurationInMinutes));
            return cb_getReturnMinAndMaxStopOverDurationInMinutes;
        }

        static IntPtr n_GetReturnMinAndMaxStopOverDurationInMinutes (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaDictionary<string, Java.Lang.Integer>.ToLocalJniHandle (__this.ReturnMinAndMaxStopOverDurationInMinutes);
        }

        /// <summary>
        /// Read-only map from string keys to boxed Integers, shaped like
        /// DirectMinAndMaxStopOverDurationInMinutes but bound to its own Java getter.
        /// </summary>
        public virtual IDictionary<string, Java.Lang.Integer> ReturnMinAndMaxStopOverDurationInMinutes
        {
            [Register ("getReturnMinAndMaxStopOverDurationInMinutes", "()Ljava/util/Map;", "GetGetReturnMinAndMaxStopOverDurationInMinutesHandler")]
            get {
                if (id_getReturnMinAndMaxStopOverDurationInMinutes == IntPtr.Zero)
                    id_getReturnMinAndMaxStopOverDurationInMinutes = JNIEnv.GetMethodID (class_ref, "getReturnMinAndMaxStopOverDurationInMinutes", "()Ljava/util/Map;");
                if (GetType () == ThresholdType)
                    return JavaDictionary<string, Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getReturnMinAndMaxStopOverDurationInMinutes), JniHandleOwnership.TransferLocalRef);
                return JavaDictionary<string, Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReturnMinAndMaxStopOverDurationInMinutes", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Connector for getSegmentDurations, returning a List reference.
        /// </summary>
        static Delegate GetGetSegmentDurationsHandler ()
        {
            if (cb_getSegmentDurations == null)
                cb_getSegmentDurations = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSegmentDurations));
            return cb_getSegmentDurations;
        }

        static IntPtr n_GetSegmentDurations (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<Java.Lang.Integer>.ToLocalJniHandle (__this.SegmentDurations);
        }

        /// <summary>
        /// Connector for setSegmentDurations, taking one List reference.
        /// </summary>
        static Delegate GetSetSegmentDurations_Ljava_util_List_Handler ()
        {
            if (cb_setSegmentDurations_Ljava_util_List_ == null)
                cb_setSegmentDurations_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetSegmentDurations_Ljava_util_List_));
            return cb_setSegmentDurations_Ljava_util_List_;
        }

        /// <summary>
        /// Setter callback. It wraps the incoming Java list without taking ownership and assigns it
        /// through the virtual property.
        /// </summary>
        static void n_SetSegmentDurations_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_segmentDurations)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IList<Java.Lang.Integer> segmentDurations = JavaList<Java.Lang.Integer>.FromJniHandle (native_segmentDurations, JniHandleOwnership.DoNotTransfer);
            __this.SegmentDurations = segmentDurations;
        }

        /// <summary>
        /// A list of boxed Java Integers, read and written with the same list marshalling as
        /// BestProposalTypes.
        /// </summary>
        public virtual unsafe IList<Java.Lang.Integer> SegmentDurations
        {
            [Register ("getSegmentDurations", "()Ljava/util/List;", "GetGetSegmentDurationsHandler")]
            get {
                if (id_getSegmentDurations == IntPtr.Zero)
                    id_getSegmentDurations = JNIEnv.GetMethodID (class_ref, "getSegmentDurations", "()Ljava/util/List;");
                if (GetType () == ThresholdType)
                    return JavaList<Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSegmentDurations), JniHandleOwnership.TransferLocalRef);
                return JavaList<Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSegmentDurations", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setSegmentDurations", "(Ljava/util/List;)V", "GetSetSegmentDurations_Ljava_util_List_Handler")]
            set {
                if (id_setSegmentDurations_Ljava_util_List_ == IntPtr.Zero)
                    id_setSegmentDurations_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setSegmentDurations", "(Ljava/util/List;)V");
                // Converts the managed list to a Java list local reference, deleted in the finally
                // below.
                IntPtr native_value = JavaList<Java.Lang.Integer>.ToLocalJniHandle (value);
                try {
                    JValue* args = stackalloc JValue [1];
                    args [0] = new JValue (native_value);
                    if (GetType () == ThresholdType) {
                        JNIEnv.CallVoidMethod (Handle, id_setSegmentDurations_Ljava_util_List_, args);
                        return;
                    }
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSegmentDurations", "(Ljava/util/List;)V"), args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                    // Keeps the list alive until the Java call has finished, matching the other
                    // list setters.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Connector for getSegments, returning a List of ProposalSegment.
        /// </summary>
        static Delegate GetGetSegmentsHandler ()
        {
            if (cb_getSegments == null)
                cb_getSegments = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSegments));
            return cb_getSegments;
        }

        /// <summary>
        /// Converts the managed segment list back to a Java list reference for the Java caller.
        /// </summary>
        static IntPtr n_GetSegments (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<ProposalSegment>.ToLocalJniHandle (__this.Segments);
        }

        /// <summary>
        /// Connector for setSegments, one List argument.
        /// </summary>
        static Delegate GetSetSegments_Ljava_util_List_Handler ()
        {
            if (cb_setSegments_Ljava_util_List_ == null)
                cb_setSegments_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetSegments_Ljava_util_List_));
            return cb_setSegments_Ljava_util_List_;
        }

        static void n_SetSegments_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_segments)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The element type ProposalSegment lets the wrapper hand out managed wrappers for each
            // Java element when the list is read.
            IList<ProposalSegment> segments = JavaList<ProposalSegment>.FromJniHandle (native_segments, JniHandleOwnership.DoNotTransfer);
            __this.Segments = segments;
        }

        /// <summary>
        /// A list of ProposalSegment objects, bound to getSegments and setSegments. The Java
        /// descriptor only says List; the element type comes from this binding's declaration.
        /// </summary>
        public virtual unsafe IList<ProposalSegment> Segments
        {
            [Register ("getSegments", "()Ljava/util/List;", "GetGetSegmentsHandler")]
            get {
                if (id_getSegments == IntPtr.Zero)
                    id_getSegments = JNIEnv.GetMethodID (class_ref, "getSegments", "()Ljava/util/List;");
                if (GetType () == ThresholdType)
                    return JavaList<ProposalSegment>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSegments), JniHandleOwnership.TransferLocalRef);
                return JavaList<ProposalSegment>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSegments", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setSegments", "(Ljava/util/List;)V", "GetSetSegments_Ljava_util_List_Handler")]
            set {
                if (id_setSegments_Ljava_util_List_ == IntPtr.Zero)
                    id_setSegments_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setSegments", "(Ljava/util/List;)V");
                // Converts the managed list to a Java List local reference, which the finally
                // block below releases.
                IntPtr native_value = JavaList<ProposalSegment>.ToLocalJniHandle (value);
                try {
                    JValue* args = stackalloc JValue [1];
                    args [0] = new JValue (native_value);
                    if (GetType () == ThresholdType) {
                        JNIEnv.CallVoidMethod (Handle, id_setSegments_Ljava_util_List_, args);
                        return;
                    }
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSegments", "(Ljava/util/List;)V"), args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Connector for getSegmentsAirports, returning a nested list.
        /// </summary>
        static Delegate GetGetSegmentsAirportsHandler ()
        {
            if (cb_getSegmentsAirports == null)
                cb_getSegmentsAirports = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSegmentsAirports));
            return cb_getSegmentsAirports;
        }

        static IntPtr n_GetSegmentsAirports (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The outer list holds inner lists of strings. The JavaList<IList<string>> conversion
            // handles the nesting when building the Java reference.
            return JavaList<IList<string>>.ToLocalJniHandle (__this.SegmentsAirports);
        }

        /// <summary>
        /// Connector for setSegmentsAirports, taking one List reference.
        /// </summary>
        static Delegate GetSetSegmentsAirports_Ljava_util_List_Handler ()
        {
            if (cb_setSegmentsAirports_Ljava_util_List_ == null)
                cb_setSegmentsAirports_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetSegmentsAirports_Ljava_util_List_));
            return cb_setSegmentsAirports_Ljava_util_List_;
        }

        static void n_SetSegmentsAirports_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_segmentsAirports)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming nested Java list as IList<IList<string>> without taking the
            // caller's reference.
            IList<IList<string>> segmentsAirports = JavaList<IList<string>>.FromJniHandle (native_segmentsAirports, JniHandleOwnership.DoNotTransfer);
            __this.SegmentsAirports = segmentsAirports;
        }

        /// <summary>
        /// A list of string lists, one inner list per outer element. The Java descriptor is only
        /// "Ljava/util/List;", so the nesting shown here comes from the C# type, not from JNI.
        /// </summary>
        public virtual unsafe IList<IList<string>> SegmentsAirports
        {
            [Register ("getSegmentsAirports", "()Ljava/util/List;", "GetGetSegmentsAirportsHandler")]
            get {
                if (id_getSegmentsAirports == IntPtr.Zero)
                    id_getSegmentsAirports = JNIEnv.GetMethodID (class_ref, "getSegmentsAirports", "()Ljava/util/List;");
                if (GetType () == ThresholdType)
                    return JavaList<IList<string>>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSegmentsAirports), JniHandleOwnership.TransferLocalRef);
                return JavaList<IList<string>>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSegmentsAirports", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setSegmentsAirports", "(Ljava/util/List;)V", "GetSetSegmentsAirports_Ljava_util_List_Handler")]
            set {
                if (id_setSegmentsAirports_Ljava_util_List_ == IntPtr.Zero)
                    id_setSegmentsAirports_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setSegmentsAirports", "(Ljava/util/List;)V");
                // The nested managed value becomes one Java List local reference, and that single
                // reference is what the finally block deletes.
                IntPtr native_value = JavaList<IList<string>>.ToLocalJniHandle (value);
                try {
                    JValue* args = stackalloc JValue [1];
                    args [0] = new JValue (native_value);
                    if (GetType () == ThresholdType) {
                        JNIEnv.CallVoidMethod (Handle, id_setSegmentsAirports_Ljava_util_List_, args);
                        return;
                    }
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSegmentsAirports", "(Ljava/util/List;)V"), args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Connector for getSegmentsTime, returning a nested list.
        /// </summary>
        static Delegate GetGetSegmentsTimeHandler ()
        {
            if (cb_getSegmentsTime == null)
                cb_getSegmentsTime = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSegmentsTime));
            return cb_getSegmentsTime;
        }

        static IntPtr n_GetSegmentsTime (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the list of Long lists into a Java reference for the Java caller.
            return JavaList<IList<Java.Lang.Long>>.ToLocalJniHandle (__this.SegmentsTime);
        }

        /// <summary>
        /// Connector for setSegmentsTime.
        /// </summary>
        static Delegate GetSetSegmentsTime_Ljava_util_List_Handler ()
        {
            if (cb_setSegmentsTime_Ljava_util_List_ == null)
                cb_setSegmentsTime_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetSegmentsTime_Ljava_util_List_));
            return cb_setSegmentsTime_Ljava_util_List_;
        }

        static void n_SetSegmentsTime_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_segmentsTime)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the nested Java list of Longs without taking ownership of the argument
            // reference.
            IList<IList<Java.Lang.Long>> segmentsTime = JavaList<IList<Java.Lang.Long>>.FromJniHandle (native_segmentsTime, JniHandleOwnership.DoNotTransfer);
            __this.SegmentsTime = segmentsTime;
        }

        /// <summary>
        /// A list of lists of boxed Java Longs, handled like SegmentsAirports but with Long
        /// elements instead of strings.
        /// </summary>
        public virtual unsafe IList<IList<Java.Lang.Long>> SegmentsTime
        {
            [Register ("getSegmentsTime", "()Ljava/util/List;", "GetGetSegmentsTimeHandler")]
            get {
                if (id_getSegmentsTime == IntPtr.Zero)
                    id_getSegmentsTime = JNIEnv.GetMethodID (class_ref, "getSegmentsTime", "()Ljava/util/List;");
                if (GetType () == ThresholdType)
                    return JavaList<IList<Java.Lang.Long>>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSegmentsTime), JniHandleOwnership.TransferLocalRef);
                return JavaList<IList<Java.Lang.Long>>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSegmentsTime", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setSegmentsTime", "(Ljava/util/List;)V", "GetSetSegmentsTime_Ljava_util_List_Handler")]
            set {
                if (id_setSegmentsTime_Ljava_util_List_ == IntPtr.Zero)
                    id_setSegmentsTime_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setSegmentsTime", "(Ljava/util/List;)V");
                // Builds the Java List local reference for the nested value. The finally block
                // deletes it once the call returns.
                IntPtr native_value = JavaList<IList<Java.Lang.Long>>.ToLocalJniHandle (value);
                try {
                    JValue* args = stackalloc JValue [1];
                    args [0] = new JValue (native_value);
                    if (GetType () == ThresholdType) {
                        JNIEnv.CallVoidMethod (Handle, id_setSegmentsTime_Ljava_util_List_, args);
                        return;
                    }
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSegmentsTime", "(Ljava/util/List;)V"), args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Connector for getSign, returning a String reference.
        /// </summary>
        static Delegate GetGetSignHandler ()
        {
            if (cb_getSign == null)
                cb_getSign = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSign));
            return cb_getSign;
        }

        /// <summary>
        /// Returns a new Java String made from the managed Sign value.
        /// </summary>
        static IntPtr n_GetSign (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Sign);
        }

        /// <summary>
        /// Connector for setSign, one String argument.
        /// </summary>
        static Delegate GetSetSign_Ljava_lang_String_Handler ()
        {
            if (cb_setSign_Ljava_lang_String_ == null)
                cb_setSign_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetSign_Ljava_lang_String_));
            return cb_setSign_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the incoming Java string into a managed string before assigning it through the
        /// virtual property.
        /// </summary>
        static void n_SetSign_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sign)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string sign = JNIEnv.GetString (native_sign, JniHandleOwnership.DoNotTransfer);
            __this.Sign = sign;
        }

        /// <summary>
        /// String pair getSign/setSign, converted the same way as ProposalHashFromMail. What sets
        /// it apart from that property is decided on the Java side.
        /// </summary>
        public virtual unsafe string Sign
        {
            [Register ("getSign", "()Ljava/lang/String;", "GetGetSignHandler")]
            get {
                if (id_getSign == IntPtr.Zero)
                    id_getSign = JNIEnv.GetMethodID (class_ref, "getSign", "()Ljava/lang/String;");
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSign), JniHandleOwnership.TransferLocalRef);
                return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSign", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setSign", "(Ljava/lang/String;)V", "GetSetSign_Ljava_lang_String_Handler")]
            set {
                if (id_setSign_Ljava_lang_String_ == IntPtr.Zero)
                    id_setSign_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSign", "(Ljava/lang/String;)V");
                // New local reference for the argument, released in the finally after the call.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JValue* args = stackalloc JValue [1];
                    args [0] = new JValue (native_value);
                    if (GetType () == ThresholdType) {
                        JNIEnv.CallVoidMethod (Handle, id_setSign_Ljava_lang_String_, args);
                        return;
                    }
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSign", "(Ljava/lang/String;)V"), args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Connector for getStopsAirports, returning a list of strings.
        /// </summary>
        static Delegate GetGetStopsAirportsHandler ()
        {
            if (cb_getStopsAirports == null)
                cb_getStopsAirports = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetStopsAirports));
            return cb_getStopsAirports;
        }

        /// <summary>
        /// Converts the managed list of strings into a Java List local reference.
        /// </summary>
        static IntPtr n_GetStopsAirports (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<string>.ToLocalJniHandle (__this.StopsAirports);
        }

        /// <summary>
        /// Read-only flat list of strings, unlike SegmentsAirports, which nests one list per
        /// element.
        /// </summary>
        public virtual IList<string> StopsAirports
        {
            [Register ("getStopsAirports", "()Ljava/util/List;", "GetGetStopsAirportsHandler")]
            get {
                if (id_getStopsAirports == IntPtr.Zero)
                    id_getStopsAirports = JNIEnv.GetMethodID (class_ref, "getStopsAirports", "()Ljava/util/List;");
                if (GetType () == ThresholdType)
                    return JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getStopsAirports), JniHandleOwnership.TransferLocalRef);
                return JavaList<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStopsAirports", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Connector for getTerms, returning a Map reference.
        /// </summary>
        static Delegate GetGetTermsHandler ()
        {
            if (cb_getTerms == null)
                cb_getTerms = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetTerms));
            return cb_getTerms;
        }

        /// <summary>
        /// Returns a Java Map local reference made from the managed Terms dictionary.
        /// </summary>
        static IntPtr n_GetTerms (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaDictionary<string, Terms>.ToLocalJniHandle (__this.Terms);
        }

        /// <summary>
        /// Connector for setTerms, one Map argument.
        /// </summary>
        static Delegate GetSetTerms_Ljava_util_Map_Handler ()
        {
            if (cb_setTerms_Ljava_util_Map_ == null)
                cb_setTerms_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetTerms_Ljava_util_Map_));
            return cb_setTerms_Ljava_util_Map_;
        }

        static void n_SetTerms_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_terms)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming Java map as a dictionary of Terms without taking the caller's
            // reference.
            IDictionary<string, Terms> terms = JavaDictionary<string, Terms>.FromJniHandle (native_terms, JniHandleOwnership.DoNotTransfer);
            __this.Terms = terms;
        }

        /// <summary>
        /// Map from string keys to Terms objects, with both getter and setter. NativePrices and
        /// FiltredNativePrices share this shape but are read-only.
        /// </summary>
        public virtual unsafe IDictionary<string, Terms> Terms
        {
            [Register ("getTerms", "()Ljava/util/Map;", "GetGetTermsHandler")]
            get {
                if (id_getTerms == IntPtr.Zero)
                    id_getTerms = JNIEnv.GetMethodID (class_ref, "getTerms", "()Ljava/util/Map;");
                if (GetType () == ThresholdType)
                    return JavaDictionary<string, Terms>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getTerms), JniHandleOwnership.TransferLocalRef);
                return JavaDictionary<string, Terms>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTerms", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setTerms", "(Ljava/util/Map;)V", "GetSetTerms_Ljava_util_Map_Handler")]
            set {
                if (id_setTerms_Ljava_util_Map_ == IntPtr.Zero)
                    id_setTerms_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setTerms", "(Ljava/util/Map;)V");
                // Converts the managed dictionary to a java.util.Map local reference, deleted in
                // the finally below.
                IntPtr native_value = JavaDictionary<string, Terms>.ToLocalJniHandle (value);
                try {
                    JValue* args = stackalloc JValue [1];
                    args [0] = new JValue (native_value);
                    if (GetType () == ThresholdType) {
                        JNIEnv.CallVoidMethod (Handle, id_setTerms_Ljava_util_Map_, args);
                        return;
                    }
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTerms", "(Ljava/util/Map;)V"), args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Connector for getTotalDuration, returning a Java int.
        /// </summary>
        static Delegate GetGetTotalDurationHandler ()
        {
            if (cb_getTotalDuration == null)
                cb_getTotalDuration = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetTotalDuration));
            return cb_getTotalDuration;
        }

        static int n_GetTotalDuration (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TotalDuration;
        }

        /// <summary>
        /// Connector for setTotalDuration "(I)V".
        /// </summary>
        static Delegate GetSetTotalDuration_IHandler ()
        {
            if (cb_setTotalDuration_I == null)
                cb_setTotalDuration_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetTotalDuration_I));
            return cb_setTotalDuration_I;
        }

        static void n_SetTotalDuration_I (IntPtr jnienv, IntPtr native__this, int totalDuration)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.TotalDuration = totalDuration;
        }

        /// <summary>
        /// Settable int, unlike DurationInMinutes. Assigning it only calls Java's setTotalDuration,
        /// and any link to the other duration properties is up to Java.
        /// </summary>
        public virtual unsafe int TotalDuration
        {
            [Register ("getTotalDuration", "()I", "GetGetTotalDurationHandler")]
            get {
                if (id_getTotalDuration == IntPtr.Zero)
                    id_getTotalDuration = JNIEnv.GetMethodID (class_ref, "getTotalDuration", "()I");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod (Handle, id_getTotalDuration);
                return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTotalDuration", "()I"));
            }
            [Register ("setTotalDuration", "(I)V", "GetSetTotalDuration_IHandler")]
            set {
                if (id_setTotalDuration_I == IntPtr.Zero)
                    id_setTotalDuration_I = JNIEnv.GetMethodID (class_ref, "setTotalDuration", "(I)V");
                JValue* args = stackalloc JValue [1];
                args [0] = new JValue (value);
                if (GetType () == ThresholdType) {
                    JNIEnv.CallVoidMethod (Handle, id_setTotalDuration_I, args);
                    return;
                }
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTotalDuration", "(I)V"), args);
            }
        }

        /// <summary>
        /// Connector for getTotalWithFilters, returning a Java long.
        /// </summary>
        static Delegate GetGetTotalWithFiltersHandler ()
        {
            if (cb_getTotalWithFilters == null)
                cb_getTotalWithFilters = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetTotalWithFilters));
            return cb_getTotalWithFilters;
        }

        static long n_GetTotalWithFilters (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TotalWithFilters;
        }

        /// <summary>
        /// Connector for setTotalWithFilters "(J)V".
        /// </summary>
        static Delegate GetSetTotalWithFilters_JHandler ()
        {
            if (cb_setTotalWithFilters_J == null)
                cb_setTotalWithFilters_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_SetTotalWithFilters_J));
            return cb_setTotalWithFilters_J;
        }

        static void n_SetTotalWithFilters_J (IntPtr jnienv, IntPtr native__this, long totalWithFilters)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.TotalWithFilters = totalWithFilters;
        }

        /// <summary>
        /// long pair getTotalWithFilters/setTotalWithFilters. The full 64-bit range is passed
        /// through unchanged.
        /// </summary>
        public virtual unsafe long TotalWithFilters
        {
            [Register ("getTotalWithFilters", "()J", "GetGetTotalWithFiltersHandler")]
            get {
                if (id_getTotalWithFilters == IntPtr.Zero)
                    id_getTotalWithFilters = JNIEnv.GetMethodID (class_ref, "getTotalWithFilters", "()J");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallLongMethod (Handle, id_getTotalWithFilters);
                return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTotalWithFilters", "()J"));
            }
            [Register ("setTotalWithFilters", "(J)V", "GetSetTotalWithFilters_JHandler")]
            set {
                if (id_setTotalWithFilters_J == IntPtr.Zero)
                    id_setTotalWithFilters_J = JNIEnv.GetMethodID (class_ref, "setTotalWithFilters", "(J)V");
                JValue* args = stackalloc JValue [1];
                args [0] = new JValue (value);
                if (GetType () == ThresholdType) {
                    JNIEnv.CallVoidMethod (Handle, id_setTotalWithFilters_J, args);
                    return;
                }
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTotalWithFilters", "(J)V"), args);
            }
        }

        /// <summary>
        /// Connector for isTrusted.
        /// </summary>
        static Delegate GetIsTrustedHandler ()
        {
            if (cb_isTrusted == null)
                cb_isTrusted = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsTrusted));
            return cb_isTrusted;
        }

        static bool n_IsTrusted (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Trusted;
        }

        /// <summary>
        /// Connector for setTrusted, one Java boolean.
        /// </summary>
        static Delegate GetSetTrusted_ZHandler ()
        {
            if (cb_setTrusted_Z == null)
                cb_setTrusted_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetTrusted_Z));
            return cb_setTrusted_Z;
        }

        static void n_SetTrusted_Z (IntPtr jnienv, IntPtr native__this, bool trusted)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Trusted = trusted;
        }

        /// <summary>
        /// Boolean pair isTrusted/setTrusted. SetTrustedProposalData further down is a separate
        /// Java method; this setter does not call it.
        /// </summary>
        public virtual unsafe bool Trusted
        {
            [Register ("isTrusted", "()Z", "GetIsTrustedHandler")]
            get {
                if (id_isTrusted == IntPtr.Zero)
                    id_isTrusted = JNIEnv.GetMethodID (class_ref, "isTrusted", "()Z");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod (Handle, id_isTrusted);
                return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isTrusted", "()Z"));
            }
            [Register ("setTrusted", "(Z)V", "GetSetTrusted_ZHandler")]
            set {
                if (id_setTrusted_Z == IntPtr.Zero)
                    id_setTrusted_Z = JNIEnv.GetMethodID (class_ref, "setTrusted", "(Z)V");
                JValue* args = stackalloc JValue [1];
                args [0] = new JValue (value);
                if (GetType () == ThresholdType) {
                    JNIEnv.CallVoidMethod (Handle, id_setTrusted_Z, args);
                    return;
                }
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTrusted", "(Z)V"), args);
            }
        }

        /// <summary>
        /// Connector for getValidatingCarrier, returning a String reference.
        /// </summary>
        static Delegate GetGetValidatingCarrierHandler ()
        {
            if (cb_getValidatingCarrier == null)
                cb_getValidatingCarrier = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetValidatingCarrier));
            return cb_getValidatingCarrier;
        }

        /// <summary>
        /// Creates a Java String from the managed value for the Java caller.
        /// </summary>
        static IntPtr n_GetValidatingCarrier (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ValidatingCarrier);
        }

        /// <summary>
        /// Connector for setValidatingCarrier.
        /// </summary>
        static Delegate GetSetValidatingCarrier_Ljava_lang_String_Handler ()
        {
            if (cb_setValidatingCarrier_Ljava_lang_String_ == null)
                cb_setValidatingCarrier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetValidatingCarrier_Ljava_lang_String_));
            return cb_setValidatingCarrier_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the incoming Java string into a managed string, leaving the caller's reference
        /// alone.
        /// </summary>
        static void n_SetValidatingCarrier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_validatingCarrier)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string validatingCarrier = JNIEnv.GetString (native_validatingCarrier, JniHandleOwnership.DoNotTransfer);
            __this.ValidatingCarrier = validatingCarrier;
        }

        /// <summary>
        /// String pair getValidatingCarrier/setValidatingCarrier, marshalled like Sign.
        /// </summary>
        public virtual unsafe string ValidatingCarrier
        {
            [Register ("getValidatingCarrier", "()Ljava/lang/String;", "GetGetValidatingCarrierHandler")]
            get {
                if (id_getValidatingCarrier == IntPtr.Zero)
                    id_getValidatingCarrier = JNIEnv.GetMethodID (class_ref, "getValidatingCarrier", "()Ljava/lang/String;");
                if (GetType () == ThresholdType)
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getValidatingCarrier), JniHandleOwnership.TransferLocalRef);
                return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getValidatingCarrier", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setValidatingCarrier", "(Ljava/lang/String;)V", "GetSetValidatingCarrier_Ljava_lang_String_Handler")]
            set {
                if (id_setValidatingCarrier_Ljava_lang_String_ == IntPtr.Zero)
                    id_setValidatingCarrier_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setValidatingCarrier", "(Ljava/lang/String;)V");
                // Local reference for the argument, freed in the finally.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JValue* args = stackalloc JValue [1];
                    args [0] = new JValue (native_value);
                    if (GetType () == ThresholdType) {
                        JNIEnv.CallVoidMethod (Handle, id_setValidatingCarrier_Ljava_lang_String_, args);
                        return;
                    }
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setValidatingCarrier", "(Ljava/lang/String;)V"), args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Connector for addBestProposalType, one int argument and no result.
        /// </summary>
        static Delegate GetAddBestProposalType_IHandler ()
        {
            if (cb_addBestProposalType_I == null)
                cb_addBestProposalType_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_AddBestProposalType_I));
            return cb_addBestProposalType_I;
        }

        /// <summary>
        /// Lets a managed override of AddBestProposalType run when Java calls addBestProposalType
        /// on a managed subclass.
        /// </summary>
        static void n_AddBestProposalType_I (IntPtr jnienv, IntPtr native__this, int bestProposalType)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.AddBestProposalType (bestProposalType);
        }

        /// <summary>
        /// Passes one int to Java addBestProposalType "(I)V". The int is sent as a primitive, while
        /// the BestProposalTypes list holds boxed Integers. How the value enters that list, if at
        /// all, is up to the Java method.
        /// </summary>
        [Register ("addBestProposalType", "(I)V", "GetAddBestProposalType_IHandler")]
        public virtual unsafe void AddBestProposalType (int bestProposalType)
        {
            if (id_addBestProposalType_I == IntPtr.Zero)
                id_addBestProposalType_I = JNIEnv.GetMethodID (class_ref, "addBestProposalType", "(I)V");
            JValue* args = stackalloc JValue [1];
            args [0] = new JValue (bestProposalType);
            if (GetType () == ThresholdType) {
                JNIEnv.CallVoidMethod (Handle, id_addBestProposalType_I, args);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addBestProposalType", "(I)V"), args);
        }

        /// <summary>
        /// Connector for addBestProposalTypes, one List argument.
        /// </summary>
        static Delegate GetAddBestProposalTypes_Ljava_util_List_Handler ()
        {
            if (cb_addBestProposalTypes_Ljava_util_List_ == null)
                cb_addBestProposalTypes_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AddBestProposalTypes_Ljava_util_List_));
            return cb_addBestProposalTypes_Ljava_util_List_;
        }

        static void n_AddBestProposalTypes_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newBestProposalTypes)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming list without ownership before passing it to the virtual method.
            IList<Java.Lang.Integer> newBestProposalTypes = JavaList<Java.Lang.Integer>.FromJniHandle (native_newBestProposalTypes, JniHandleOwnership.DoNotTransfer);
            __this.AddBestProposalTypes (newBestProposalTypes);
        }

        /// <summary>
        /// Hands a list of boxed Integers to Java addBestProposalTypes. How it combines with the
        /// existing list is decided in Java; this binding only marshals the argument.
        /// </summary>
        [Register ("addBestProposalTypes", "(Ljava/util/List;)V", "GetAddBestProposalTypes_Ljava_util_List_Handler")]
        public virtual unsafe void AddBestProposalTypes (IList<Java.Lang.Integer> newBestProposalTypes)
        {
            if (id_addBestProposalTypes_Ljava_util_List_ == IntPtr.Zero)
                id_addBestProposalTypes_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "addBestProposalTypes", "(Ljava/util/List;)V");
            // Java List local reference for the argument. The finally block deletes it and keeps
            // the managed list alive until the call completes.
            IntPtr native_newBestProposalTypes = JavaList<Java.Lang.Integer>.ToLocalJniHandle (newBestProposalTypes);
            try {
                JValue* args = stackalloc JValue [1];
                args [0] = new JValue (native_newBestProposalTypes);
                if (GetType () == ThresholdType) {
                    JNIEnv.CallVoidMethod (Handle, id_addBestProposalTypes_Ljava_util_List_, args);
                    return;
                }
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addBestProposalTypes", "(Ljava/util/List;)V"), args);
            } finally {
                JNIEnv.DeleteLocalRef (native_newBestProposalTypes);
                GC.KeepAlive (newBestProposalTypes);
            }
        }

        /// <summary>
        /// Connector for addMissingAirlinesToHashMap. The delegate takes two object references and
        /// returns one.
        /// </summary>
        static Delegate GetAddMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_Handler ()
        {
            if (cb_addMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_ == null)
                cb_addMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_AddMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_));
            return cb_addMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_;
        }

        /// <summary>
        /// Wraps both incoming Java maps without ownership, calls the virtual method and returns
        /// its result as a new Java Map reference.
        /// </summary>
        static IntPtr n_AddMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_airlineDataMap, IntPtr native_allAirlineList)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IDictionary<string, AirlineData> airlineDataMap = JavaDictionary<string, AirlineData>.FromJniHandle (native_airlineDataMap, JniHandleOwnership.DoNotTransfer);
            IDictionary<string, AirlineData> allAirlineList = JavaDictionary<string, AirlineData>.FromJniHandle (native_allAirlineList, JniHandleOwnership.DoNotTransfer);
            return JavaDictionary<string, AirlineData>.ToLocalJniHandle (__this.AddMissingAirlinesToHashMap (airlineDataMap, allAirlineList));
        }

        /// <summary>
        /// Calls Java addMissingAirlinesToHashMap
        /// "(Ljava/util/Map;Ljava/util/Map;)Ljava/util/Map;", which takes two Maps and returns one.
        /// What ends up in the returned map is decided in Java. The result is wrapped as a new
        /// IDictionary.
        /// </summary>
        [Register ("addMissingAirlinesToHashMap", "(Ljava/util/Map;Ljava/util/Map;)Ljava/util/Map;", "GetAddMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_Handler")]
        public virtual unsafe IDictionary<string, AirlineData> AddMissingAirlinesToHashMap (IDictionary<string, AirlineData> airlineDataMap, IDictionary<string, AirlineData> allAirlineList)
        {
            if (id_addMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_ == IntPtr.Zero)
                id_addMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "addMissingAirlinesToHashMap", "(Ljava/util/Map;Ljava/util/Map;)Ljava/util/Map;");
            // Both dictionaries are converted to local references before the try. The finally
            // block deletes both, and they must stay in this order to match the Java parameter
            // order.
            IntPtr native_airlineDataMap = JavaDictionary<string, AirlineData>.ToLocalJniHandle (airlineDataMap);
            IntPtr native_allAirlineList = JavaDictionary<string, AirlineData>.ToLocalJniHandle (allAirlineList);
            IDictionary<string, AirlineData> result;
            try {
                // Two slots: args[0] is the first Map parameter (airlineDataMap) and args[1] is
                // the second (allAirlineList). Swapping them would swap the Java method's
                // arguments.
                JValue* args = stackalloc JValue [2];
                args [0] = new JValue (native_airlineDataMap);
                args [1] = new JValue (native_allAirlineList);
                // The result is assigned on either dispatch path, so it is set before the finally
                // runs unless the Java call throws.
                if (GetType () == ThresholdType)
                    result = JavaDictionary<string, AirlineData>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_addMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_, args), JniHandleOwnership.TransferLocalRef);
                else
                    result = JavaDictionary<string, AirlineData>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addMissingAirlinesToHashMap", "(Ljava/util/Map;Ljava/util/Map;)Ljava/util/Map;"), args), JniHandleOwnership.TransferLocalRef);
            } finally {
                // Both argument references are freed whether or not Java threw. The returned map's
                // reference was already taken over by FromJniHandle.
                JNIEnv.DeleteLocalRef (native_airlineDataMap);
                JNIEnv.DeleteLocalRef (native_allAirlineList);
            }
            // The keep-alives sit after the finally, so both managed dictionaries stay reachable
            // until the whole call and cleanup are done.
            GC.KeepAlive (airlineDataMap);
            GC.KeepAlive (allAirlineList);
            return result;
        }

        /// <summary>
        /// Connector for addMissingAirportsToHashMap, with the same two-in, one-out shape as the
        /// airline version.
        /// </summary>
        static Delegate GetAddMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_Handler ()
        {
            if (cb_addMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_ == null)
                cb_addMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_AddMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_));
            return cb_addMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_;
        }

        /// <summary>
        /// Wraps both incoming maps without ownership and returns the virtual method's result as a
        /// Java Map reference.
        /// </summary>
        static IntPtr n_AddMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_airportDataMap, IntPtr native_allAirportList)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IDictionary<string, AirportData> airportDataMap = JavaDictionary<string, AirportData>.FromJniHandle (native_airportDataMap, JniHandleOwnership.DoNotTransfer);
            IDictionary<string, AirportData> allAirportList = JavaDictionary<string, AirportData>.FromJniHandle (native_allAirportList, JniHandleOwnership.DoNotTransfer);
            return JavaDictionary<string, AirportData>.ToLocalJniHandle (__this.AddMissingAirportsToHashMap (airportDataMap, allAirportList));
        }

        /// <summary>
        /// Airport counterpart of AddMissingAirlinesToHashMap. It uses the same descriptor and
        /// marshalling, with AirportData values instead of AirlineData.
        /// </summary>
        [Register ("addMissingAirportsToHashMap", "(Ljava/util/Map;Ljava/util/Map;)Ljava/util/Map;", "GetAddMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_Handler")]
        public virtual unsafe IDictionary<string, AirportData> AddMissingAirportsToHashMap (IDictionary<string, AirportData> airportDataMap, IDictionary<string, AirportData> allAirportList)
        {
            if (id_addMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_ == IntPtr.Zero)
                id_addMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "addMissingAirportsToHashMap", "(Ljava/util/Map;Ljava/util/Map;)Ljava/util/Map;");
            IntPtr native_airportDataMap = JavaDictionary<string, AirportData>.ToLocalJniHandle (airportDataMap);
            IntPtr native_allAirportList = JavaDictionary<string, AirportData>.ToLocalJniHandle (allAirportList);
            IDictionary<string, AirportData> result;
            try {
                // args[0] is airportDataMap and args[1] is allAirportList, in the order the Java
                // signature lists its two Map parameters.
                JValue* args = stackalloc JValue [2];
                args [0] = new JValue (native_airportDataMap);
                args [1] = new JValue (native_allAirportList);
                if (GetType () == ThresholdType)
                    result = JavaDictionary<string, AirportData>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_addMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_, args), JniHandleOwnership.TransferLocalRef);
                else
                    result = JavaDictionary<string, AirportData>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addMissingAirportsToHashMap", "(Ljava/util/Map;Ljava/util/Map;)Ljava/util/Map;"), args), JniHandleOwnership.TransferLocalRef);
            } finally {
                // Releases both argument references regardless of how the call ended.
                JNIEnv.DeleteLocalRef (native_airportDataMap);
                JNIEnv.DeleteLocalRef (native_allAirportList);
            }
            GC.KeepAlive (airportDataMap);
            GC.KeepAlive (allAirportList);
            return result;
        }

        /// <summary>
        /// Connector for cleanBestProposalsTypes, taking no arguments and returning nothing.
        /// </summary>
        static Delegate GetCleanBestProposalsTypesHandler ()
        {
            if (cb_cleanBestProposalsTypes == null)
                cb_cleanBestProposalsTypes = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_CleanBestProposalsTypes));
            return cb_cleanBestProposalsTypes;
        }

        /// <summary>
        /// Forwards a Java call on a managed subclass to the virtual CleanBestProposalsTypes.
        /// </summary>
        static void n_CleanBestProposalsTypes (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CleanBestProposalsTypes ();
        }

        /// <summary>
        /// Calls Java cleanBestProposalsTypes "()V". Because there are no arguments, no JValue
        /// array is built and the call overloads without args are used. What it does to
        /// BestProposalTypes is decided in Java.
        /// </summary>
        [Register ("cleanBestProposalsTypes", "()V", "GetCleanBestProposalsTypesHandler")]
        public virtual void CleanBestProposalsTypes ()
        {
            if (id_cleanBestProposalsTypes == IntPtr.Zero)
                id_cleanBestProposalsTypes = JNIEnv.GetMethodID (class_ref, "cleanBestProposalsTypes", "()V");
            if (GetType () == ThresholdType) {
                JNIEnv.CallVoidMethod (Handle, id_cleanBestProposalsTypes);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cleanBestProposalsTypes", "()V"));
        }

        /// <summary>
        /// Connector for createSignFromEmail, no arguments.
        /// </summary>
        static Delegate GetCreateSignFromEmailHandler ()
        {
            if (cb_createSignFromEmail == null)
                cb_createSignFromEmail = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_CreateSignFromEmail));
            return cb_createSignFromEmail;
        }

        /// <summary>
        /// Routes the Java call to a possible managed override.
        /// </summary>
        static void n_CreateSignFromEmail (IntPtr jnienv, IntPtr native__this)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CreateSignFromEmail ();
        }

        /// <summary>
        /// Calls Java createSignFromEmail "()V" with no arguments and no result. Any change it
        /// makes is visible only through properties such as Sign afterwards, if Java changes them.
        /// </summary>
        [Register ("createSignFromEmail", "()V", "GetCreateSignFromEmailHandler")]
        public virtual void CreateSignFromEmail ()
        {
            if (id_createSignFromEmail == IntPtr.Zero)
                id_createSignFromEmail = JNIEnv.GetMethodID (class_ref, "createSignFromEmail", "()V");
            if (GetType () == ThresholdType) {
                JNIEnv.CallVoidMethod (Handle, id_createSignFromEmail);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createSignFromEmail", "()V"));
        }

        /// <summary>
        /// Connector for generateId. The delegate takes one object reference and returns one.
        /// </summary>
        static Delegate GetGenerateId_Lru_selnelin_core_search_params_Passengers_Handler ()
        {
            if (cb_generateId_Lru_selnelin_core_search_params_Passengers_ == null)
                cb_generateId_Lru_selnelin_core_search_params_Passengers_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_GenerateId_Lru_selnelin_core_search_params_Passengers_));
            return cb_generateId_Lru_selnelin_core_search_params_Passengers_;
        }

        /// <summary>
        /// Wraps the Passengers argument, calls the virtual GenerateId and returns the string as a
        /// new Java String reference.
        /// </summary>
        static IntPtr n_GenerateId_Lru_selnelin_core_search_params_Passengers_ (IntPtr jnienv, IntPtr native__this, IntPtr native_passengers)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetObject with DoNotTransfer finds or creates the managed wrapper for the Passengers
            // argument without taking the caller's reference.
            RU.Selnelin.Core.Search.Params.Passengers passengers = Java.Lang.Object.GetObject<RU.Selnelin.Core.Search.Params.Passengers> (native_passengers, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.GenerateId (passengers));
        }

        /// <summary>
        /// Calls Java generateId with a Passengers object,
        /// "(Lru/selnelin/core/search/params/Passengers;)Ljava/lang/String;". The string result is
        /// copied into a managed string and its local reference is freed.
        /// </summary>
        [Register ("generateId", "(Lru/selnelin/core/search/params/Passengers;)Ljava/lang/String;", "GetGenerateId_Lru_selnelin_core_search_params_Passengers_Handler")]
        public virtual unsafe string GenerateId (RU.Selnelin.Core.Search.Params.Passengers passengers)
        {
            if (id_generateId_Lru_selnelin_core_search_params_Passengers_ == IntPtr.Zero)
                id_generateId_Lru_selnelin_core_search_params_Passengers_ = JNIEnv.GetMethodID (class_ref, "generateId", "(Lru/selnelin/core/search/params/Passengers;)Ljava/lang/String;");
            JValue* args = stackalloc JValue [1];
            // The JValue carries the Passengers wrapper's JNI handle, so that wrapper must stay
            // reachable until the call ends.
            args [0] = new JValue (passengers);
            string result;
            if (GetType () == ThresholdType)
                result = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_generateId_Lru_selnelin_core_search_params_Passengers_, args), JniHandleOwnership.TransferLocalRef);
            else
                result = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "generateId", "(Lru/selnelin/core/search/params/Passengers;)Ljava/lang/String;"), args), JniHandleOwnership.TransferLocalRef);
            // Runs after both dispatch branches, so passengers is kept alive through whichever
            // Java call was made.
            GC.KeepAlive (passengers);
            return result;
        }

        /// <summary>
        /// Connector for getRating. The delegate takes one object reference and returns a Java
        /// double.
        /// </summary>
        static Delegate GetGetRating_Lru_selnelin_core_search_object_Proposal_Handler ()
        {
            if (cb_getRating_Lru_selnelin_core_search_object_Proposal_ == null)
                cb_getRating_Lru_selnelin_core_search_object_Proposal_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_D (n_GetRating_Lru_selnelin_core_search_object_Proposal_));
            return cb_getRating_Lru_selnelin_core_search_object_Proposal_;
        }

        /// <summary>
        /// Callback that wraps the other Proposal argument and returns the managed GetRating result
        /// as a double.
        /// </summary>
        static double n_GetRating_Lru_selnelin_core_search_object_Proposal_ (IntPtr jnienv, IntPtr native__this, IntPtr native_firstTicketInList)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The argument is another Proposal instance, wrapped without ownership. It may be this
            // same object if Java passes itself.
            Proposal firstTicketInList = Java.Lang.Object.GetObject<Proposal> (native_firstTicketInList, JniHandleOwnership.DoNotTransfer);
            return __this.GetRating (firstTicketInList);
        }

        /// <summary>
        /// Calls Java getRating, which takes one Proposal and returns a double ("D" in the
        /// descriptor). How the rating depends on the argument is computed in Java.
        /// </summary>
        [Register ("getRating", "(Lru/selnelin/core/search/object/Proposal;)D", "GetGetRating_Lru_selnelin_core_search_object_Proposal_Handler")]
        public virtual unsafe double GetRating (Proposal firstTicketInList)
        {
            if (id_getRating_Lru_selnelin_core_search_object_Proposal_ == IntPtr.Zero)
                id_getRating_Lru_selnelin_core_search_object_Proposal_ = JNIEnv.GetMethodID (class_ref, "getRating", "(Lru/selnelin/core/search/object/Proposal;)D");
            JValue* args = stackalloc JValue [1];
            args [0] = new JValue (firstTicketInList);
            double result;
            // The result is a primitive, so no reference conversion follows. Both branches store
            // it and fall through to the keep-alive.
            if (GetType () == ThresholdType)
                result = JNIEnv.CallDoubleMethod (Handle, id_getRating_Lru_selnelin_core_search_object_Proposal_, args);
            else
                result = JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRating", "(Lru/selnelin/core/search/object/Proposal;)D"), args);
            GC.KeepAlive (firstTicketInList);
            return result;
        }

        /// <summary>
        /// Static Java method getRouteDurationInMinRt "(Ljava/util/List;)I", taking a list of
        /// Flight and returning an int. The empty connector means it cannot be overridden, so there
        /// is no dispatch branch and no callback.
        /// </summary>
        [Register ("getRouteDurationInMinRt", "(Ljava/util/List;)I", "")]
        public static unsafe int GetRouteDurationInMinRt (IList<Flight> flights)
        {
            // Static methods are found with GetStaticMethodID; a method ID from GetMethodID would
            // not work with CallStaticIntMethod. The lookup happens once and is cached.
            if (id_getRouteDurationInMinRt_Ljava_util_List_ == IntPtr.Zero)
                id_getRouteDurationInMinRt_Ljava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "getRouteDurationInMinRt", "(Ljava/util/List;)I");
            // The flight list becomes a Java List local reference that the finally deletes after
            // the call.
            IntPtr native_flights = JavaList<Flight>.ToLocalJniHandle (flights);
            int result;
            try {
                JValue* args = stackalloc JValue [1];
                args [0] = new JValue (native_flights);
                // Calls the method on class_ref itself rather than on an instance, so no Handle is
                // involved and this works without any Proposal object.
                result = JNIEnv.CallStaticIntMethod (class_ref, id_getRouteDurationInMinRt_Ljava_util_List_, args);
            } finally {
                JNIEnv.DeleteLocalRef (native_flights);
            }
            GC.KeepAlive (flights);
            return result;
        }

        /// <summary>
        /// Connector for getSegmentFlights, one int in and a List out.
        /// </summary>
        static Delegate GetGetSegmentFlights_IHandler ()
        {
            if (cb_getSegmentFlights_I == null)
                cb_getSegmentFlights_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_L (n_GetSegmentFlights_I));
            return cb_getSegmentFlights_I;
        }

        /// <summary>
        /// Forwards the int index to the managed GetSegmentFlights and returns its list as a Java
        /// List reference.
        /// </summary>
        static IntPtr n_GetSegmentFlights_I (IntPtr jnienv, IntPtr native__this, int index)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<Flight>.ToLocalJniHandle (__this.GetSegmentFlights (index));
        }

        /// <summary>
        /// Calls Java getSegmentFlights "(I)Ljava/util/List;" with an int index. The binding checks
        /// no bounds, so an index outside what Java accepts is handled, or thrown, by the Java
        /// method.
        /// </summary>
        [Register ("getSegmentFlights", "(I)Ljava/util/List;", "GetGetSegmentFlights_IHandler")]
        public virtual unsafe IList<Flight> GetSegmentFlights (int index)
        {
            if (id_getSegmentFlights_I == IntPtr.Zero)
                id_getSegmentFlights_I = JNIEnv.GetMethodID (class_ref, "getSegmentFlights", "(I)Ljava/util/List;");
            JValue* args = stackalloc JValue [1];
            // The index goes into the single JValue slot as a Java int.
            args [0] = new JValue (index);
            if (GetType () == ThresholdType)
                return JavaList<Flight>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSegmentFlights_I, args), JniHandleOwnership.TransferLocalRef);
            return JavaList<Flight>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSegmentFlights", "(I)Ljava/util/List;"), args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Static Java method getTicketDuration, taking one Proposal and returning an int. The
        /// proposal is an argument, not the target, so any Proposal can be measured.
        /// </summary>
        [Register ("getTicketDuration", "(Lru/selnelin/core/search/object/Proposal;)I", "")]
        public static unsafe int GetTicketDuration (Proposal proposal)
        {
            // Resolved with GetStaticMethodID on the first call and cached.
            if (id_getTicketDuration_Lru_selnelin_core_search_object_Proposal_ == IntPtr.Zero)
                id_getTicketDuration_Lru_selnelin_core_search_object_Proposal_ = JNIEnv.GetStaticMethodID (class_ref, "getTicketDuration", "(Lru/selnelin/core/search/object/Proposal;)I");
            JValue* args = stackalloc JValue [1];
            args [0] = new JValue (proposal);
            // A static call on class_ref. There is no virtual or non-virtual split because static
            // methods are not overridden.
            int result = JNIEnv.CallStaticIntMethod (class_ref, id_getTicketDuration_Lru_selnelin_core_search_object_Proposal_, args);
            GC.KeepAlive (proposal);
            return result;
        }

        /// <summary>
        /// Connector for setFilteredNativePrices, one Map argument.
        /// </summary>
        static Delegate GetSetFilteredNativePrices_Ljava_util_Map_Handler ()
        {
            if (cb_setFilteredNativePrices_Ljava_util_Map_ == null)
                cb_setFilteredNativePrices_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetFilteredNativePrices_Ljava_util_Map_));
            return cb_setFilteredNativePrices_Ljava_util_Map_;
        }

        /// <summary>
        /// Wraps the incoming Java map and passes it to the virtual SetFilteredNativePrices so a
        /// managed override runs.
        /// </summary>
        static void n_SetFilteredNativePrices_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_filtredNativePrices)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IDictionary<string, Terms> filtredNativePrices = JavaDictionary<string, Terms>.FromJniHandle (native_filtredNativePrices, JniHandleOwnership.DoNotTransfer);
            __this.SetFilteredNativePrices (filtredNativePrices);
        }

        /// <summary>
        /// The write side for FiltredNativePrices. It is a plain method because its Java name
        /// setFilteredNativePrices does not match the getter's spelling. It passes a map from
        /// string keys to Terms.
        /// </summary>
        [Register ("setFilteredNativePrices", "(Ljava/util/Map;)V", "GetSetFilteredNativePrices_Ljava_util_Map_Handler")]
        public virtual unsafe void SetFilteredNativePrices (IDictionary<string, Terms> filtredNativePrices)
        {
            if (id_setFilteredNativePrices_Ljava_util_Map_ == IntPtr.Zero)
                id_setFilteredNativePrices_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setFilteredNativePrices", "(Ljava/util/Map;)V");
            // Map local reference for the argument. The finally deletes it and keeps the managed
            // dictionary alive until then.
            IntPtr native_filtredNativePrices = JavaDictionary<string, Terms>.ToLocalJniHandle (filtredNativePrices);
            try {
                JValue* args = stackalloc JValue [1];
                args [0] = new JValue (native_filtredNativePrices);
                if (GetType () == ThresholdType) {
                    JNIEnv.CallVoidMethod (Handle, id_setFilteredNativePrices_Ljava_util_Map_, args);
                    return;
                }
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFilteredNativePrices", "(Ljava/util/Map;)V"), args);
            } finally {
                JNIEnv.DeleteLocalRef (native_filtredNativePrices);
                GC.KeepAlive (filtredNativePrices);
            }
        }

        /// <summary>
        /// Connector for setTrustedProposalData, taking one Proposal reference.
        /// </summary>
        static Delegate GetSetTrustedProposalData_Lru_selnelin_core_search_object_Proposal_Handler ()
        {
            if (cb_setTrustedProposalData_Lru_selnelin_core_search_object_Proposal_ == null)
                cb_setTrustedProposalData_Lru_selnelin_core_search_object_Proposal_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetTrustedProposalData_Lru_selnelin_core_search_object_Proposal_));
            return cb_setTrustedProposalData_Lru_selnelin_core_search_object_Proposal_;
        }

        /// <summary>
        /// Wraps the other Proposal without ownership and passes it to the virtual
        /// SetTrustedProposalData.
        /// </summary>
        static void n_SetTrustedProposalData_Lru_selnelin_core_search_object_Proposal_ (IntPtr jnienv, IntPtr native__this, IntPtr native_proposal)
        {
            Proposal __this = Java.Lang.Object.GetObject<Proposal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Proposal proposal = Java.Lang.Object.GetObject<Proposal> (native_proposal, JniHandleOwnership.DoNotTransfer);
            __this.SetTrustedProposalData (proposal);
        }

        /// <summary>
        /// Calls Java setTrustedProposalData with another Proposal. Which fields Java reads from
        /// that argument is decided on the Java side; this binding only passes its handle.
        /// </summary>
        [Register ("setTrustedProposalData", "(Lru/selnelin/core/search/object/Proposal;)V", "GetSetTrustedProposalData_Lru_selnelin_core_search_object_Proposal_Handler")]
        public virtual unsafe void SetTrustedProposalData (Proposal proposal)
        {
            if (id_setTrustedProposalData_Lru_selnelin_core_search_object_Proposal_ == IntPtr.Zero)
                id_setTrustedProposalData_Lru_selnelin_core_search_object_Proposal_ = JNIEnv.GetMethodID (class_ref, "setTrustedProposalData", "(Lru/selnelin/core/search/object/Proposal;)V");
            JValue* args = stackalloc JValue [1];
            args [0] = new JValue (proposal);
            // An exact Proposal takes the virtual Java call and returns straight away. A managed
            // subclass falls through to the non-virtual call on ThresholdClass.
            if (GetType () == ThresholdType) {
                JNIEnv.CallVoidMethod (Handle, id_setTrustedProposalData_Lru_selnelin_core_search_object_Proposal_, args);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTrustedProposalData", "(Lru/selnelin/core/search/object/Proposal;)V"), args);
            GC.KeepAlive (proposal);
        }
    }
}
