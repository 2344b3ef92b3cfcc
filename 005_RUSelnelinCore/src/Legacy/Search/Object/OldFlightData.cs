/*
 * Lets managed code work with a Java OldFlightData object: read and write its flight values,
 * convert it to a Flight, and move it through Android parcels, with every member forwarding to the
 * Java object through JNI. Each Java method or field ID is looked up on first use and cached in a
 * static field. Each accessor makes a virtual call when the runtime type is exactly this class and
 * a nonvirtual call otherwise. In the other direction, each Java method has a static handler
 * getter that builds and caches a delegate to an n_ callback. That callback maps the Java receiver
 * and arguments to managed objects and calls the virtual managed member, so managed subclass
 * overrides are reached from Java.
 */
namespace RU.Selnelin.Core.Legacy.Search.Object
{
  using System;
  using Android.Runtime;

  /// <java-name>
  /// ru/selnelin/core/legacy/search/object/OldFlightData
  /// </java-name>
  [global::Android.Runtime.Register ("ru/selnelin/core/legacy/search/object/OldFlightData", DoNotGenerateAcw=true)]
  [global::System.Obsolete ("This class is obsoleted in this android platform")]
  public partial class OldFlightData : global::Java.Lang.Object, global::Android.OS.IParcelable
  {
    /// <summary>
    /// Holds the class reference that FindClass fills in on first access and then reuses;
    /// IntPtr.Zero means the class has not been looked up yet.
    /// </summary>
    internal new static IntPtr java_class_handle;
    /// <summary>
    /// Resolves the Java class from its slash-separated JNI name. Every cached method ID, the
    /// CREATOR field ID and the exact-type constructor calls below are looked up against this
    /// reference, so the name must match the Java class exactly or every lookup fails.
    /// </summary>
    internal new static IntPtr class_ref {
      get {
        return global::Android.Runtime.JNIEnv.FindClass ("ru/selnelin/core/legacy/search/object/OldFlightData", ref java_class_handle);
      }
    }

    /// <summary>
    /// Supplies the class for nonvirtual calls when the runtime type is a subclass, so the call
    /// runs this class's Java implementation instead of dispatching again to whatever the object
    /// overrides.
    /// </summary>
    protected override IntPtr ThresholdClass {
      get { return class_ref; }
    }

    /// <summary>
    /// Each accessor compares this with GetType(). Equal means a plain virtual JNI call is enough.
    /// Different means a managed subclass is involved, and the nonvirtual path through
    /// ThresholdClass is taken so that an override calling base does not loop back through Java
    /// into itself.
    /// </summary>
    protected override global::System.Type ThresholdType {
      get { return typeof (OldFlightData); }
    }

    /// <summary>
    /// The runtime uses this constructor when it wraps a Java object that already exists. The
    /// transfer value decides whether this wrapper takes over the passed reference or leaves it
    /// with the caller; no Java constructor runs on this path.
    /// </summary>
    protected OldFlightData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    /// <summary>
    /// Cached ID of the Java no-argument constructor, used only when the exact type OldFlightData
    /// is being created.
    /// </summary>
    static IntPtr id_ctor;
    // Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/constructor[@name='OldFlightData' and count(parameter)=0]"
    [global::Android.Runtime.Register (".ctor", "()V", "")]
    public OldFlightData () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
    {
      // A handle that is already set means the Java object exists, for example because Java
      // created the instance and the runtime then built this managed peer. Returning here prevents
      // a second, unrelated Java object from being attached.
      if (Handle != IntPtr.Zero)
        return;

      try {

        // For a managed subclass, the Java object is created from the subclass's own type and the
        // "()V" signature. The Java class instantiated then belongs to the subclass, whose native
        // methods route back into its managed overrides.
        if (GetType () != typeof (OldFlightData)) {
          // TransferLocalRef hands the new local reference to this object, which converts and
          // manages it from here on, so the caller never deletes it.
          SetHandle (
              global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
              JniHandleOwnership.TransferLocalRef);
          // Creation is split into start and finish so that the handle is attached to this managed
          // object before the Java constructor body runs. If that constructor calls an overridden
          // member, the callback then finds this peer instead of creating a new one.
          global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
          return;
        }

        // On the exact-type path, the constructor ID is looked up once against class_ref and
        // reused for every later instance.
        if (id_ctor == IntPtr.Zero)
          id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
        SetHandle (
            global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
            JniHandleOwnership.TransferLocalRef);
        // Runs the Java constructor on the object allocated just above, using the same class and
        // ID, so allocation and initialisation refer to one constructor.
        JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
      } finally {
      }
    }

    /// <summary>
    /// Cached ID of the Java constructor that takes a Parcel. This is the path by which an instance
    /// is rebuilt from data that WriteToParcel wrote earlier.
    /// </summary>
    static IntPtr id_ctor_Landroid_os_Parcel_;
    // Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/constructor[@name='OldFlightData' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
    [global::Android.Runtime.Register (".ctor", "(Landroid/os/Parcel;)V", "")]
    public unsafe OldFlightData (global::Android.OS.Parcel @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // Same early exit as the no-argument constructor: an existing handle means the Java side is
      // already built and nothing more is created.
      if (Handle != IntPtr.Zero)
        return;

      try {
        // A single stack slot holds the parcel reference. Both creation paths below pass it to the
        // Java constructor, so it must be filled before the type check.
        JValue* __args = stackalloc JValue [1];
        __args [0] = new JValue (@in);
        // The subclass path mirrors the no-argument constructor but passes the parcel argument
        // through the "(Landroid/os/Parcel;)V" signature.
        if (GetType () != typeof (OldFlightData)) {
          SetHandle (
              global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/os/Parcel;)V", __args),
              JniHandleOwnership.TransferLocalRef);
          global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/os/Parcel;)V", __args);
          return;
        }

        // The Parcel constructor ID is cached separately from the no-argument one because the two
        // signatures resolve to different Java constructors.
        if (id_ctor_Landroid_os_Parcel_ == IntPtr.Zero)
          id_ctor_Landroid_os_Parcel_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/os/Parcel;)V");
        SetHandle (
            global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_os_Parcel_, __args),
            JniHandleOwnership.TransferLocalRef);
        JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_os_Parcel_, __args);
        // Keeps the managed Parcel wrapper reachable until the Java constructor has returned, so
        // its handle cannot be released by collection while Java is still reading from it.
        GC.KeepAlive (@in);
      } finally {
      }
    }

    /// <summary>
    /// Cached static field ID for the Java CREATOR field, zero until Creator is first read.
    /// </summary>
    static IntPtr CREATOR_jfieldId;

    // Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/field[@name='CREATOR']"
    [global::Android.Runtime.Register ("CREATOR")]
    public static global::Android.OS.IParcelableCreator Creator {
      get {
        // The field ID is resolved with the Parcelable$Creator type signature, which must match
        // the declared type of the Java field for the lookup to succeed.
        if (CREATOR_jfieldId == IntPtr.Zero)
          CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
        // The static field is read again on every get and wrapped as IParcelableCreator.
        // TransferLocalRef lets the wrapper take over the returned local reference, so nothing is
        // left to free here.
        return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId), JniHandleOwnership.TransferLocalRef);
      }
    }

    /// <summary>
    /// Holds the delegate for the Java getAircraft callback. It is built on first request and kept
    /// in this static field, so the same instance is reused and stays reachable.
    /// </summary>
    static Delegate cb_getAircraft;
#pragma warning disable 0169
    /// <summary>
    /// The Register attribute on the Aircraft getter names this method. The runtime calls it when
    /// it binds native methods for a managed subclass. JNINativeWrapper.CreateDelegate wraps
    /// n_GetAircraft so that a managed exception inside it is passed back to Java instead of
    /// crossing the native boundary unhandled.
    /// </summary>
    static Delegate GetGetAircraftHandler ()
    {
      if (cb_getAircraft == null)
        cb_getAircraft = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAircraft);
      return cb_getAircraft;
    }

    /// <summary>
    /// Entry point when Java calls getAircraft on an object whose peer is a managed subclass.
    /// </summary>
    static IntPtr n_GetAircraft (IntPtr jnienv, IntPtr native__this)
    {
      // DoNotTransfer is used because the receiver reference belongs to the JNI call frame.
      // GetObject finds the managed peer, whose Aircraft may be overridden.
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // The managed string is turned into a new Java string local reference, which Java receives
      // and takes over as the method result.
      return JNIEnv.NewString (__this.Aircraft);
    }
#pragma warning restore 0169

    /// <summary>
    /// Callback delegate for setAircraft, cached in the same lazy way as the getter's.
    /// </summary>
    static Delegate cb_setAircraft_Ljava_lang_String_;
#pragma warning disable 0169
    static Delegate GetSetAircraft_Ljava_lang_String_Handler ()
    {
      if (cb_setAircraft_Ljava_lang_String_ == null)
        cb_setAircraft_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAircraft_Ljava_lang_String_);
      return cb_setAircraft_Ljava_lang_String_;
    }

    /// <summary>
    /// Called from Java for setAircraft. The Java string is copied into a managed string without
    /// taking ownership of the argument reference, and then the virtual managed setter runs.
    /// </summary>
    static void n_SetAircraft_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_aircraft)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      string aircraft = JNIEnv.GetString (native_aircraft, JniHandleOwnership.DoNotTransfer);
      __this.Aircraft = aircraft;
    }
#pragma warning restore 0169

    /// <summary>
    /// Method IDs for getAircraft and setAircraft. Both stay zero until the first get or set looks
    /// them up.
    /// </summary>
    static IntPtr id_getAircraft;
    static IntPtr id_setAircraft_Ljava_lang_String_;
    /// <summary>
    /// No managed backing field exists: every get and set crosses JNI to the Java object, so a
    /// value written through Java is seen here at once.
    /// </summary>
    public virtual unsafe string Aircraft {
      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='getAircraft' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getAircraft", "()Ljava/lang/String;", "GetGetAircraftHandler")]
      get {
        // The ID is looked up on class_ref even when the object is a subclass; it is only used on
        // the exact-type branch below.
        if (id_getAircraft == IntPtr.Zero)
          id_getAircraft = JNIEnv.GetMethodID (class_ref, "getAircraft", "()Ljava/lang/String;");
        // The virtual call reaches whichever Java implementation the object has. GetString
        // converts the result and, because of TransferLocalRef, releases the local reference that
        // the call returned.
        if (GetType () == ThresholdType)
          return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAircraft), JniHandleOwnership.TransferLocalRef);
        else
          return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAircraft", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
      }

      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='setAircraft' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
      [global::Android.Runtime.Register ("setAircraft", "(Ljava/lang/String;)V", "GetSetAircraft_Ljava_lang_String_Handler")]
      set {
        // Setter ID resolved once on first write, against the "(Ljava/lang/String;)V" signature.
        if (id_setAircraft_Ljava_lang_String_ == IntPtr.Zero)
          id_setAircraft_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAircraft", "(Ljava/lang/String;)V");
        // Creates a Java copy of value as a local reference that this setter owns. The Java object
        // then keeps its own reference if it stores the string.
        IntPtr native_p0 = JNIEnv.NewString (value);
        // The try makes sure the local string reference created above is released on every path
        // out of the setter.
        try {
          JValue* __args = stackalloc JValue [1];
          __args [0] = new JValue (native_p0);
          if (GetType () == ThresholdType)
            JNIEnv.CallVoidMethod  (Handle, id_setAircraft_Ljava_lang_String_, __args);
          else
            JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAircraft", "(Ljava/lang/String;)V"), __args);
        } finally {
          // Released even when the Java call throws, so repeated writes do not pile up local
          // references in the current JNI frame.
          JNIEnv.DeleteLocalRef (native_p0);
        }
      }
    }

    /// <summary>
    /// Callback delegate for Java getAirline, cached on first request.
    /// </summary>
    static Delegate cb_getAirline;
#pragma warning disable 0169
    /// <summary>
    /// Named by the Register attribute on the Airline getter, so a managed subclass override of
    /// Airline is what Java reaches.
    /// </summary>
    static Delegate GetGetAirlineHandler ()
    {
      if (cb_getAirline == null)
        cb_getAirline = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAirline);
      return cb_getAirline;
    }

    /// <summary>
    /// Java-to-managed path for getAirline: look up the peer, call the virtual property, and return
    /// a fresh Java string.
    /// </summary>
    static IntPtr n_GetAirline (IntPtr jnienv, IntPtr native__this)
    {
      // The receiver reference is borrowed from the JNI frame, so ownership is not taken.
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // The returned local reference becomes the result that Java sees.
      return JNIEnv.NewString (__this.Airline);
    }
#pragma warning restore 0169

    /// <summary>
    /// Callback delegate for Java setAirline, cached on first request.
    /// </summary>
    static Delegate cb_setAirline_Ljava_lang_String_;
#pragma warning disable 0169
    static Delegate GetSetAirline_Ljava_lang_String_Handler ()
    {
      if (cb_setAirline_Ljava_lang_String_ == null)
        cb_setAirline_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAirline_Ljava_lang_String_);
      return cb_setAirline_Ljava_lang_String_;
    }

    /// <summary>
    /// Java-to-managed path for setAirline; the incoming string reference stays owned by the JNI
    /// caller.
    /// </summary>
    static void n_SetAirline_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_airline)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // Converts the Java string argument into a managed string before it reaches the overridable
      // setter.
      string airline = JNIEnv.GetString (native_airline, JniHandleOwnership.DoNotTransfer);
      __this.Airline = airline;
    }
#pragma warning restore 0169

    /// <summary>
    /// IDs for getAirline and setAirline, looked up independently on first use.
    /// </summary>
    static IntPtr id_getAirline;
    static IntPtr id_setAirline_Ljava_lang_String_;
    /// <summary>
    /// Same string round trip as Aircraft, mapped to getAirline and setAirline on the Java object;
    /// nothing is cached on the managed side.
    /// </summary>
    public virtual unsafe string Airline {
      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='getAirline' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getAirline", "()Ljava/lang/String;", "GetGetAirlineHandler")]
      get {
        if (id_getAirline == IntPtr.Zero)
          id_getAirline = JNIEnv.GetMethodID (class_ref, "getAirline", "()Ljava/lang/String;");
        // Exact type: plain virtual call. Subclass: a nonvirtual call whose method ID is looked up
        // on ThresholdClass on every access rather than cached.
        if (GetType () == ThresholdType)
          return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAirline), JniHandleOwnership.TransferLocalRef);
        else
          return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAirline", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
      }

      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='setAirline' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
      [global::Android.Runtime.Register ("setAirline", "(Ljava/lang/String;)V", "GetSetAirline_Ljava_lang_String_Handler")]
      set {
        if (id_setAirline_Ljava_lang_String_ == IntPtr.Zero)
          id_setAirline_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAirline", "(Ljava/lang/String;)V");
        // The local reference for the new Java string is owned here until the finally block below
        // releases it.
        IntPtr native_p0 = JNIEnv.NewString (value);
        try {
          JValue* __args = stackalloc JValue [1];
          __args [0] = new JValue (native_p0);
          if (GetType () == ThresholdType)
            JNIEnv.CallVoidMethod  (Handle, id_setAirline_Ljava_lang_String_, __args);
          else
            JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAirline", "(Ljava/lang/String;)V"), __args);
        } finally {
          // Runs whether or not setAirline throws on the Java side.
          JNIEnv.DeleteLocalRef (native_p0);
        }
      }
    }

    /// <summary>
    /// Callback delegate for the int getter getArrivaInMinutesFromDayBeginning.
    /// </summary>
    static Delegate cb_getArrivaInMinutesFromDayBeginning;
#pragma warning disable 0169
    /// <summary>
    /// The "()I" signature on the property means the delegate is built with the int-returning
    /// marshal type rather than the reference-returning one used by the string and boxed getters.
    /// </summary>
    static Delegate GetGetArrivaInMinutesFromDayBeginningHandler ()
    {
      if (cb_getArrivaInMinutesFromDayBeginning == null)
        cb_getArrivaInMinutesFromDayBeginning = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetArrivaInMinutesFromDayBeginning);
      return cb_getArrivaInMinutesFromDayBeginning;
    }

    /// <summary>
    /// Returns the managed int directly. A primitive result needs no reference conversion, unlike
    /// the object getters.
    /// </summary>
    static int n_GetArrivaInMinutesFromDayBeginning (IntPtr jnienv, IntPtr native__this)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.ArrivaInMinutesFromDayBeginning;
    }
#pragma warning restore 0169

    /// <summary>
    /// Method ID for getArrivaInMinutesFromDayBeginning, filled on first read.
    /// </summary>
    static IntPtr id_getArrivaInMinutesFromDayBeginning;
    /// <summary>
    /// Read-only: only a Java getter is bound, so no setter ID, handler or callback exists for this
    /// value.
    /// </summary>
    public virtual int ArrivaInMinutesFromDayBeginning {
      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='getArrivaInMinutesFromDayBeginning' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getArrivaInMinutesFromDayBeginning", "()I", "GetGetArrivaInMinutesFromDayBeginningHandler")]
      get {
        if (id_getArrivaInMinutesFromDayBeginning == IntPtr.Zero)
          id_getArrivaInMinutesFromDayBeginning = JNIEnv.GetMethodID (class_ref, "getArrivaInMinutesFromDayBeginning", "()I");
        // CallIntMethod returns the Java int as it is, so there is no local reference to convert
        // or release.
        if (GetType () == ThresholdType)
          return JNIEnv.CallIntMethod (Handle, id_getArrivaInMinutesFromDayBeginning);
        else
          return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getArrivaInMinutesFromDayBeginning", "()I"));
      }
    }

    /// <summary>
    /// Callback delegate for getArrival, whose Java return type is a boxed Long object.
    /// </summary>
    static Delegate cb_getArrival;
#pragma warning disable 0169
    static Delegate GetGetArrivalHandler ()
    {
      if (cb_getArrival == null)
        cb_getArrival = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetArrival);
      return cb_getArrival;
    }

    /// <summary>
    /// Java-to-managed path for getArrival. The result is an object reference, not a primitive.
    /// </summary>
    static IntPtr n_GetArrival (IntPtr jnienv, IntPtr native__this)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // ToLocalJniHandle makes a new local reference to the Java Long behind the managed wrapper,
      // and Java receives it as the method result.
      return JNIEnv.ToLocalJniHandle (__this.Arrival);
    }
#pragma warning restore 0169

    /// <summary>
    /// Callback delegate for setArrival, which takes a java.lang.Long argument.
    /// </summary>
    static Delegate cb_setArrival_Ljava_lang_Long_;
#pragma warning disable 0169
    static Delegate GetSetArrival_Ljava_lang_Long_Handler ()
    {
      if (cb_setArrival_Ljava_lang_Long_ == null)
        cb_setArrival_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetArrival_Ljava_lang_Long_);
      return cb_setArrival_Ljava_lang_Long_;
    }

    /// <summary>
    /// Java-to-managed path for setArrival. The argument is passed as an object handle.
    /// </summary>
    static void n_SetArrival_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arrival)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // Wraps the incoming Long without taking over its reference, which still belongs to the JNI
      // frame.
      global::Java.Lang.Long arrival = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_arrival, JniHandleOwnership.DoNotTransfer);
      __this.Arrival = arrival;
    }
#pragma warning restore 0169

    /// <summary>
    /// IDs for getArrival and setArrival, resolved against the Long-typed signatures.
    /// </summary>
    static IntPtr id_getArrival;
    static IntPtr id_setArrival_Ljava_lang_Long_;
    /// <summary>
    /// Typed as java.lang.Long rather than the C# long, so the Java object's boxed value is passed
    /// through and callers unwrap it themselves.
    /// </summary>
    public virtual unsafe global::Java.Lang.Long Arrival {
      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='getArrival' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getArrival", "()Ljava/lang/Long;", "GetGetArrivalHandler")]
      get {
        if (id_getArrival == IntPtr.Zero)
          id_getArrival = JNIEnv.GetMethodID (class_ref, "getArrival", "()Ljava/lang/Long;");
        // GetObject wraps the returned reference and takes ownership of it through
        // TransferLocalRef.
        if (GetType () == ThresholdType)
          return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getArrival), JniHandleOwnership.TransferLocalRef);
        else
          return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getArrival", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
      }

      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='setArrival' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
      [global::Android.Runtime.Register ("setArrival", "(Ljava/lang/Long;)V", "GetSetArrival_Ljava_lang_Long_Handler")]
      set {
        if (id_setArrival_Ljava_lang_Long_ == IntPtr.Zero)
          id_setArrival_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "setArrival", "(Ljava/lang/Long;)V");
        // The single argument slot carries the Java handle of the managed Long wrapper, not a
        // copied primitive.
        JValue* __args = stackalloc JValue [1];
        __args [0] = new JValue (value);
        if (GetType () == ThresholdType)
          JNIEnv.CallVoidMethod  (Handle, id_setArrival_Ljava_lang_Long_, __args);
        else
          JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setArrival", "(Ljava/lang/Long;)V"), __args);
        // Keeps value reachable until after the call, so the handle stored in the argument slot
        // stays valid while Java reads it.
        GC.KeepAlive (value);
      }
    }

    /// <summary>
    /// Callback delegate for the read-only Long getter getArrivalInHoursFromDayBeginning.
    /// </summary>
    static Delegate cb_getArrivalInHoursFromDayBeginning;
#pragma warning disable 0169
    static Delegate GetGetArrivalInHoursFromDayBeginningHandler ()
    {
      if (cb_getArrivalInHoursFromDayBeginning == null)
        cb_getArrivalInHoursFromDayBeginning = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetArrivalInHoursFromDayBeginning);
      return cb_getArrivalInHoursFromDayBeginning;
    }

    /// <summary>
    /// Java-to-managed path: returns a new local reference to whatever Long the managed property
    /// yields.
    /// </summary>
    static IntPtr n_GetArrivalInHoursFromDayBeginning (IntPtr jnienv, IntPtr native__this)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.ToLocalJniHandle (__this.ArrivalInHoursFromDayBeginning);
    }
#pragma warning restore 0169

    /// <summary>
    /// Method ID for getArrivalInHoursFromDayBeginning, zero until first read.
    /// </summary>
    static IntPtr id_getArrivalInHoursFromDayBeginning;
    /// <summary>
    /// Read-only boxed Long; only a Java getter is bound, so Java cannot set it through this class.
    /// </summary>
    public virtual global::Java.Lang.Long ArrivalInHoursFromDayBeginning {
      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='getArrivalInHoursFromDayBeginning' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getArrivalInHoursFromDayBeginning", "()Ljava/lang/Long;", "GetGetArrivalInHoursFromDayBeginningHandler")]
      get {
        if (id_getArrivalInHoursFromDayBeginning == IntPtr.Zero)
          id_getArrivalInHoursFromDayBeginning = JNIEnv.GetMethodID (class_ref, "getArrivalInHoursFromDayBeginning", "()Ljava/lang/Long;");
        // The returned Long reference is taken over by the wrapper that GetObject builds.
        if (GetType () == ThresholdType)
          return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getArrivalInHoursFromDayBeginning), JniHandleOwnership.TransferLocalRef);
        else
          return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getArrivalInHoursFromDayBeginning", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
      }
    }

    /// <summary>
    /// Callback delegate for the read-only Long getter getArrivalInMinutes.
    /// </summary>
    static Delegate cb_getArrivalInMinutes;
#pragma warning disable 0169
    static Delegate GetGetArrivalInMinutesHandler ()
    {
      if (cb_getArrivalInMinutes == null)
        cb_getArrivalInMinutes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetArrivalInMinutes);
      return cb_getArrivalInMinutes;
    }

    /// <summary>
    /// Java-to-managed path for getArrivalInMinutes; the managed override's value is returned as a
    /// new local reference.
    /// </summary>
    static IntPtr n_GetArrivalInMinutes (IntPtr jnienv, IntPtr native__this)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.ToLocalJniHandle (__this.ArrivalInMinutes);
    }
#pragma warning restore 0169

    /// <summary>
    /// Method ID for getArrivalInMinutes, resolved on first read.
    /// </summary>
    static IntPtr id_getArrivalInMinutes;
    /// <summary>
    /// Read-only Long value taken from Java getArrivalInMinutes; the managed side holds no copy
    /// between reads.
    /// </summary>
    public virtual global::Java.Lang.Long ArrivalInMinutes {
      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='getArrivalInMinutes' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getArrivalInMinutes", "()Ljava/lang/Long;", "GetGetArrivalInMinutesHandler")]
      get {
        if (id_getArrivalInMinutes == IntPtr.Zero)
          id_getArrivalInMinutes = JNIEnv.GetMethodID (class_ref, "getArrivalInMinutes", "()Ljava/lang/Long;");
        // Exact type goes through virtual dispatch. A subclass goes through this class's Java
        // implementation by a nonvirtual call.
        if (GetType () == ThresholdType)
          return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getArrivalInMinutes), JniHandleOwnership.TransferLocalRef);
        else
          return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getArrivalInMinutes", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
      }
    }

    /// <summary>
    /// Callback delegate for getDelay, whose Java return type is java.lang.Integer.
    /// </summary>
    static Delegate cb_getDelay;
#pragma warning disable 0169
    static Delegate GetGetDelayHandler ()
    {
      if (cb_getDelay == null)
        cb_getDelay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDelay);
      return cb_getDelay;
    }

    /// <summary>
    /// Java-to-managed path for getDelay; the Integer wrapper's handle is returned as a new local
    /// reference.
    /// </summary>
    static IntPtr n_GetDelay (IntPtr jnienv, IntPtr native__this)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.ToLocalJniHandle (__this.Delay);
    }
#pragma warning restore 0169

    /// <summary>
    /// Callback delegate for setDelay, which takes a java.lang.Integer argument.
    /// </summary>
    static Delegate cb_setDelay_Ljava_lang_Integer_;
#pragma warning disable 0169
    static Delegate GetSetDelay_Ljava_lang_Integer_Handler ()
    {
      if (cb_setDelay_Ljava_lang_Integer_ == null)
        cb_setDelay_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDelay_Ljava_lang_Integer_);
      return cb_setDelay_Ljava_lang_Integer_;
    }

    /// <summary>
    /// Java-to-managed path for setDelay. The argument stays owned by the caller's frame.
    /// </summary>
    static void n_SetDelay_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_delay)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // The boxed Integer from Java is wrapped rather than converted to a C# int.
      global::Java.Lang.Integer delay = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_delay, JniHandleOwnership.DoNotTransfer);
      __this.Delay = delay;
    }
#pragma warning restore 0169

    /// <summary>
    /// IDs for getDelay and setDelay, resolved against the Integer-typed signatures.
    /// </summary>
    static IntPtr id_getDelay;
    static IntPtr id_setDelay_Ljava_lang_Integer_;
    /// <summary>
    /// Typed as java.lang.Integer, a boxed object, so any unwrapping to a C# int is left to
    /// callers.
    /// </summary>
    public virtual unsafe global::Java.Lang.Integer Delay {
      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='getDelay' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getDelay", "()Ljava/lang/Integer;", "GetGetDelayHandler")]
      get {
        if (id_getDelay == IntPtr.Zero)
          id_getDelay = JNIEnv.GetMethodID (class_ref, "getDelay", "()Ljava/lang/Integer;");
        // The returned Integer reference is taken over by the new wrapper through
        // TransferLocalRef.
        if (GetType () == ThresholdType)
          return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod (Handle, id_getDelay), JniHandleOwnership.TransferLocalRef);
        else
          return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDelay", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
      }

      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='setDelay' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
      [global::Android.Runtime.Register ("setDelay", "(Ljava/lang/Integer;)V", "GetSetDelay_Ljava_lang_Integer_Handler")]
      set {
        if (id_setDelay_Ljava_lang_Integer_ == IntPtr.Zero)
          id_setDelay_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setDelay", "(Ljava/lang/Integer;)V");
        // The argument slot holds the handle of the managed Integer wrapper.
        JValue* __args = stackalloc JValue [1];
        __args [0] = new JValue (value);
        if (GetType () == ThresholdType)
          JNIEnv.CallVoidMethod  (Handle, id_setDelay_Ljava_lang_Integer_, __args);
        else
          JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDelay", "(Ljava/lang/Integer;)V"), __args);
        // Keeps the Integer wrapper alive until the Java setter has returned.
        GC.KeepAlive (value);
      }
    }

    /// <summary>
    /// Callback delegate for getDeparture, which returns java.lang.Long.
    /// </summary>
    static Delegate cb_getDeparture;
#pragma warning disable 0169
    static Delegate GetGetDepartureHandler ()
    {
      if (cb_getDeparture == null)
        cb_getDeparture = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeparture);
      return cb_getDeparture;
    }

    /// <summary>
    /// Java-to-managed path for getDeparture, returning a new local reference to the Long.
    /// </summary>
    static IntPtr n_GetDeparture (IntPtr jnienv, IntPtr native__this)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.ToLocalJniHandle (__this.Departure);
    }
#pragma warning restore 0169

    /// <summary>
    /// Callback delegate for setDeparture, which takes a java.lang.Long argument.
    /// </summary>
    static Delegate cb_setDeparture_Ljava_lang_Long_;
#pragma warning disable 0169
    static Delegate GetSetDeparture_Ljava_lang_Long_Handler ()
    {
      if (cb_setDeparture_Ljava_lang_Long_ == null)
        cb_setDeparture_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDeparture_Ljava_lang_Long_);
      return cb_setDeparture_Ljava_lang_Long_;
    }

    /// <summary>
    /// Java-to-managed path for setDeparture; the Long argument reference is borrowed, not owned.
    /// </summary>
    static void n_SetDeparture_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_departure)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      global::Java.Lang.Long departure = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_departure, JniHandleOwnership.DoNotTransfer);
      __this.Departure = departure;
    }
#pragma warning restore 0169

    /// <summary>
    /// IDs for getDeparture and setDeparture, each looked up on first use.
    /// </summary>
    static IntPtr id_getDeparture;
    static IntPtr id_setDeparture_Ljava_lang_Long_;
    /// <summary>
    /// Boxed Long read and written on the Java object with the same pattern as Arrival.
    /// </summary>
    public virtual unsafe global::Java.Lang.Long Departure {
      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='getDeparture' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getDeparture", "()Ljava/lang/Long;", "GetGetDepartureHandler")]
      get {
        if (id_getDeparture == IntPtr.Zero)
          id_getDeparture = JNIEnv.GetMethodID (class_ref, "getDeparture", "()Ljava/lang/Long;");
        // Wrapper creation takes over the returned local reference.
        if (GetType () == ThresholdType)
          return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getDeparture), JniHandleOwnership.TransferLocalRef);
        else
          return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeparture", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
      }

      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='setDeparture' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
      [global::Android.Runtime.Register ("setDeparture", "(Ljava/lang/Long;)V", "GetSetDeparture_Ljava_lang_Long_Handler")]
      set {
        if (id_setDeparture_Ljava_lang_Long_ == IntPtr.Zero)
          id_setDeparture_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "setDeparture", "(Ljava/lang/Long;)V");
        // The argument slot holds the Long wrapper's handle for the Java setter.
        JValue* __args = stackalloc JValue [1];
        __args [0] = new JValue (value);
        if (GetType () == ThresholdType)
          JNIEnv.CallVoidMethod  (Handle, id_setDeparture_Ljava_lang_Long_, __args);
        else
          JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDeparture", "(Ljava/lang/Long;)V"), __args);
        // Keeps value reachable until the Java call completes, so its handle is not released
        // mid-call.
        GC.KeepAlive (value);
      }
    }

    /// <summary>
    /// Callback delegate for the read-only Long getter getDepartureInMinutes.
    /// </summary>
    static Delegate cb_getDepartureInMinutes;
#pragma warning disable 0169
    static Delegate GetGetDepartureInMinutesHandler ()
    {
      if (cb_getDepartureInMinutes == null)
        cb_getDepartureInMinutes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDepartureInMinutes);
      return cb_getDepartureInMinutes;
    }

    /// <summary>
    /// Java-to-managed path for getDepartureInMinutes.
    /// </summary>
    static IntPtr n_GetDepartureInMinutes (IntPtr jnienv, IntPtr native__this)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.ToLocalJniHandle (__this.DepartureInMinutes);
    }
#pragma warning restore 0169

    /// <summary>
    /// Method ID for getDepartureInMinutes, resolved on first read.
    /// </summary>
    static IntPtr id_getDepartureInMinutes;
    /// <summary>
    /// Read-only boxed Long taken from Java getDepartureInMinutes; there is no setter.
    /// </summary>
    public virtual global::Java.Lang.Long DepartureInMinutes {
      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='getDepartureInMinutes' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getDepartureInMinutes", "()Ljava/lang/Long;", "GetGetDepartureInMinutesHandler")]
      get {
        if (id_getDepartureInMinutes == IntPtr.Zero)
          id_getDepartureInMinutes = JNIEnv.GetMethodID (class_ref, "getDepartureInMinutes", "()Ljava/lang/Long;");
        // The virtual or nonvirtual call is chosen by comparing the runtime type with
        // ThresholdType.
        if (GetType () == ThresholdType)
          return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getDepartureInMinutes), JniHandleOwnership.TransferLocalRef);
        else
          return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDepartureInMinutes", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
      }
    }

    /// <summary>
    /// Callback delegate for the int getter getDepartureInMinutesFromDayBeginning, built with the
    /// int-returning marshal type.
    /// </summary>
    static Delegate cb_getDepartureInMinutesFromDayBeginning;
#pragma warning disable 0169
    static Delegate GetGetDepartureInMinutesFromDayBeginningHandler ()
    {
      if (cb_getDepartureInMinutesFromDayBeginning == null)
        cb_getDepartureInMinutesFromDayBeginning = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDepartureInMinutesFromDayBeginning);
      return cb_getDepartureInMinutesFromDayBeginning;
    }

    /// <summary>
    /// Returns the managed override's int directly; no reference is created.
    /// </summary>
    static int n_GetDepartureInMinutesFromDayBeginning (IntPtr jnienv, IntPtr native__this)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.DepartureInMinutesFromDayBeginning;
    }
#pragma warning restore 0169

    /// <summary>
    /// Method ID for getDepartureInMinutesFromDayBeginning, zero until first read.
    /// </summary>
    static IntPtr id_getDepartureInMinutesFromDayBeginning;
    /// <summary>
    /// Read-only primitive int with no setter, in contrast to the boxed Long and Integer values.
    /// </summary>
    public virtual int DepartureInMinutesFromDayBeginning {
      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='getDepartureInMinutesFromDayBeginning' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getDepartureInMinutesFromDayBeginning", "()I", "GetGetDepartureInMinutesFromDayBeginningHandler")]
      get {
        if (id_getDepartureInMinutesFromDayBeginning == IntPtr.Zero)
          id_getDepartureInMinutesFromDayBeginning = JNIEnv.GetMethodID (class_ref, "getDepartureInMinutesFromDayBeginning", "()I");
        // A primitive return needs no wrapper and no local reference release.
        if (GetType () == ThresholdType)
          return JNIEnv.CallIntMethod (Handle, id_getDepartureInMinutesFromDayBeginning);
        else
          return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDepartureInMinutesFromDayBeginning", "()I"));
      }
    }

    /// <summary>
    /// Callback delegate for the string getter getDestination.
    /// </summary>
    static Delegate cb_getDestination;
#pragma warning disable 0169
    static Delegate GetGetDestinationHandler ()
    {
      if (cb_getDestination == null)
        cb_getDestination = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDestination);
      return cb_getDestination;
    }

    /// <summary>
    /// Java-to-managed path for getDestination: the managed string is copied into a new Java
    /// string.
    /// </summary>
    static IntPtr n_GetDestination (IntPtr jnienv, IntPtr native__this)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.NewString (__this.Destination);
    }
#pragma warning restore 0169

    /// <summary>
    /// Callback delegate for setDestination, which takes a java.lang.String argument.
    /// </summary>
    static Delegate cb_setDestination_Ljava_lang_String_;
#pragma warning disable 0169
    static Delegate GetSetDestination_Ljava_lang_String_Handler ()
    {
      if (cb_setDestination_Ljava_lang_String_ == null)
        cb_setDestination_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDestination_Ljava_lang_String_);
      return cb_setDestination_Ljava_lang_String_;
    }

    /// <summary>
    /// Java-to-managed path for setDestination; the string is copied without taking ownership of
    /// its reference.
    /// </summary>
    static void n_SetDestination_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_destination)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      string destination = JNIEnv.GetString (native_destination, JniHandleOwnership.DoNotTransfer);
      __this.Destination = destination;
    }
#pragma warning restore 0169

    /// <summary>
    /// IDs for getDestination and setDestination.
    /// </summary>
    static IntPtr id_getDestination;
    static IntPtr id_setDestination_Ljava_lang_String_;
    /// <summary>
    /// String round trip like Aircraft, mapped to getDestination and setDestination.
    /// </summary>
    public virtual unsafe string Destination {
      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='getDestination' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getDestination", "()Ljava/lang/String;", "GetGetDestinationHandler")]
      get {
        if (id_getDestination == IntPtr.Zero)
          id_getDestination = JNIEnv.GetMethodID (class_ref, "getDestination", "()Ljava/lang/String;");
        // GetString releases the returned local reference once the text is copied.
        if (GetType () == ThresholdType)
          return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDestination), JniHandleOwnership.TransferLocalRef);
        else
          return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDestination", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
      }

      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='setDestination' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
      [global::Android.Runtime.Register ("setDestination", "(Ljava/lang/String;)V", "GetSetDestination_Ljava_lang_String_Handler")]
      set {
        if (id_setDestination_Ljava_lang_String_ == IntPtr.Zero)
          id_setDestination_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDestination", "(Ljava/lang/String;)V");
        // The new Java string local reference belongs to this setter until the finally block
        // below.
        IntPtr native_p0 = JNIEnv.NewString (value);
        try {
          JValue* __args = stackalloc JValue [1];
          __args [0] = new JValue (native_p0);
          if (GetType () == ThresholdType)
            JNIEnv.CallVoidMethod  (Handle, id_setDestination_Ljava_lang_String_, __args);
          else
            JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDestination", "(Ljava/lang/String;)V"), __args);
        } finally {
          // Frees the local string reference whether or not the Java setter throws.
          JNIEnv.DeleteLocalRef (native_p0);
        }
      }
    }

    /// <summary>
    /// Callback delegate for getDuration, whose Java return type is java.lang.Integer.
    /// </summary>
    static Delegate cb_getDuration;
#pragma warning disable 0169
    static Delegate GetGetDurationHandler ()
    {
      if (cb_getDuration == null)
        cb_getDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDuration);
      return cb_getDuration;
    }

    /// <summary>
    /// Java-to-managed path for getDuration, returning a new local reference to the Integer.
    /// </summary>
    static IntPtr n_GetDuration (IntPtr jnienv, IntPtr native__this)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.ToLocalJniHandle (__this.Duration);
    }
#pragma warning restore 0169

    /// <summary>
    /// Callback delegate for setDuration, which takes a java.lang.Integer argument.
    /// </summary>
    static Delegate cb_setDuration_Ljava_lang_Integer_;
#pragma warning disable 0169
    static Delegate GetSetDuration_Ljava_lang_Integer_Handler ()
    {
      if (cb_setDuration_Ljava_lang_Integer_ == null)
        cb_setDuration_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDuration_Ljava_lang_Integer_);
      return cb_setDuration_Ljava_lang_Integer_;
    }

    /// <summary>
    /// Java-to-managed path for setDuration; the Integer argument is borrowed from the JNI frame.
    /// </summary>
    static void n_SetDuration_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_duration)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      global::Java.Lang.Integer duration = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_duration, JniHandleOwnership.DoNotTransfer);
      __this.Duration = duration;
    }
#pragma warning restore 0169

    /// <summary>
    /// IDs for getDuration and setDuration, each resolved once.
    /// </summary>
    static IntPtr id_getDuration;
    static IntPtr id_setDuration_Ljava_lang_Integer_;
    /// <summary>
    /// Boxed Integer, handled the same way as Delay but against getDuration and setDuration.
    /// </summary>
    public virtual unsafe global::Java.Lang.Integer Duration {
      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='getDuration' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getDuration", "()Ljava/lang/Integer;", "GetGetDurationHandler")]
      get {
        if (id_getDuration == IntPtr.Zero)
          id_getDuration = JNIEnv.GetMethodID (class_ref, "getDuration", "()Ljava/lang/Integer;");
        // The wrapper that GetObject builds owns the returned reference.
        if (GetType () == ThresholdType)
          return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod (Handle, id_getDuration), JniHandleOwnership.TransferLocalRef);
        else
          return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDuration", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
      }

      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='setDuration' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
      [global::Android.Runtime.Register ("setDuration", "(Ljava/lang/Integer;)V", "GetSetDuration_Ljava_lang_Integer_Handler")]
      set {
        if (id_setDuration_Ljava_lang_Integer_ == IntPtr.Zero)
          id_setDuration_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setDuration", "(Ljava/lang/Integer;)V");
        // The argument slot carries the Integer wrapper's handle to setDuration.
        JValue* __args = stackalloc JValue [1];
        __args [0] = new JValue (value);
        if (GetType () == ThresholdType)
          JNIEnv.CallVoidMethod  (Handle, id_setDuration_Ljava_lang_Integer_, __args);
        else
          JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDuration", "(Ljava/lang/Integer;)V"), __args);
        // Keeps the Integer wrapper alive until the Java setter has returned.
        GC.KeepAlive (value);
      }
    }

    /// <summary>
    /// Callback delegate for getNumber, whose Java return type is java.lang.Integer.
    /// </summary>
    static Delegate cb_getNumber;
#pragma warning disable 0169
    static Delegate GetGetNumberHandler ()
    {
      if (cb_getNumber == null)
        cb_getNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNumber);
      return cb_getNumber;
    }

    /// <summary>
    /// Java-to-managed path for getNumber.
    /// </summary>
    static IntPtr n_GetNumber (IntPtr jnienv, IntPtr native__this)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.ToLocalJniHandle (__this.Number);
    }
#pragma warning restore 0169

    /// <summary>
    /// Callback delegate for setNumber, which takes a java.lang.Integer argument.
    /// </summary>
    static Delegate cb_setNumber_Ljava_lang_Integer_;
#pragma warning disable 0169
    static Delegate GetSetNumber_Ljava_lang_Integer_Handler ()
    {
      if (cb_setNumber_Ljava_lang_Integer_ == null)
        cb_setNumber_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNumber_Ljava_lang_Integer_);
      return cb_setNumber_Ljava_lang_Integer_;
    }

    /// <summary>
    /// Java-to-managed path for setNumber; it wraps the borrowed Integer and calls the virtual
    /// setter.
    /// </summary>
    static void n_SetNumber_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_number)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      global::Java.Lang.Integer number = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_number, JniHandleOwnership.DoNotTransfer);
      __this.Number = number;
    }
#pragma warning restore 0169

    /// <summary>
    /// IDs for getNumber and setNumber.
    /// </summary>
    static IntPtr id_getNumber;
    static IntPtr id_setNumber_Ljava_lang_Integer_;
    /// <summary>
    /// Boxed Integer read and written through getNumber and setNumber; despite the name, it is an
    /// object reference, not a string.
    /// </summary>
    public virtual unsafe global::Java.Lang.Integer Number {
      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='getNumber' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getNumber", "()Ljava/lang/Integer;", "GetGetNumberHandler")]
      get {
        if (id_getNumber == IntPtr.Zero)
          id_getNumber = JNIEnv.GetMethodID (class_ref, "getNumber", "()Ljava/lang/Integer;");
        // The returned Integer reference is taken over by the new wrapper.
        if (GetType () == ThresholdType)
          return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod (Handle, id_getNumber), JniHandleOwnership.TransferLocalRef);
        else
          return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumber", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
      }

      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='setNumber' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
      [global::Android.Runtime.Register ("setNumber", "(Ljava/lang/Integer;)V", "GetSetNumber_Ljava_lang_Integer_Handler")]
      set {
        if (id_setNumber_Ljava_lang_Integer_ == IntPtr.Zero)
          id_setNumber_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setNumber", "(Ljava/lang/Integer;)V");
        // The argument slot holds the Integer wrapper's handle.
        JValue* __args = stackalloc JValue [1];
        __args [0] = new JValue (value);
        if (GetType () == ThresholdType)
          JNIEnv.CallVoidMethod  (Handle, id_setNumber_Ljava_lang_Integer_, __args);
        else
          JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNumber", "(Ljava/lang/Integer;)V"), __args);
        // Keeps value reachable through the Java call so its handle stays valid.
        GC.KeepAlive (value);
      }
    }

    /// <summary>
    /// Callback delegate for the string getter getOrigin.
    /// </summary>
    static Delegate cb_getOrigin;
#pragma warning disable 0169
    static Delegate GetGetOriginHandler ()
    {
      if (cb_getOrigin == null)
        cb_getOrigin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOrigin);
      return cb_getOrigin;
    }

    /// <summary>
    /// Java-to-managed path for getOrigin, copying the managed string into a new Java string.
    /// </summary>
    static IntPtr n_GetOrigin (IntPtr jnienv, IntPtr native__this)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.NewString (__this.Origin);
    }
#pragma warning restore 0169

    /// <summary>
    /// Callback delegate for setOrigin, which takes a java.lang.String argument.
    /// </summary>
    static Delegate cb_setOrigin_Ljava_lang_String_;
#pragma warning disable 0169
    static Delegate GetSetOrigin_Ljava_lang_String_Handler ()
    {
      if (cb_setOrigin_Ljava_lang_String_ == null)
        cb_setOrigin_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOrigin_Ljava_lang_String_);
      return cb_setOrigin_Ljava_lang_String_;
    }

    /// <summary>
    /// Java-to-managed path for setOrigin; the string argument stays owned by the caller.
    /// </summary>
    static void n_SetOrigin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_origin)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      string origin = JNIEnv.GetString (native_origin, JniHandleOwnership.DoNotTransfer);
      __this.Origin = origin;
    }
#pragma warning restore 0169

    /// <summary>
    /// IDs for getOrigin and setOrigin.
    /// </summary>
    static IntPtr id_getOrigin;
    static IntPtr id_setOrigin_Ljava_lang_String_;
    /// <summary>
    /// String round trip like Destination, mapped to getOrigin and setOrigin.
    /// </summary>
    public virtual unsafe string Origin {
      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='getOrigin' and count(parameter)=0]"
      [global::Android.Runtime.Register ("getOrigin", "()Ljava/lang/String;", "GetGetOriginHandler")]
      get {
        if (id_getOrigin == IntPtr.Zero)
          id_getOrigin = JNIEnv.GetMethodID (class_ref, "getOrigin", "()Ljava/lang/String;");
        // Reads the Java string and releases the returned local reference after converting it.
        if (GetType () == ThresholdType)
          return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getOrigin), JniHandleOwnership.TransferLocalRef);
        else
          return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOrigin", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
      }

      // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='setOrigin' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
      [global::Android.Runtime.Register ("setOrigin", "(Ljava/lang/String;)V", "GetSetOrigin_Ljava_lang_String_Handler")]
      set {
        if (id_setOrigin_Ljava_lang_String_ == IntPtr.Zero)
          id_setOrigin_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setOrigin", "(Ljava/lang/String;)V");
        // The local reference for the copied string is owned here until the finally block below.
        IntPtr native_p0 = JNIEnv.NewString (value);
        try {
          JValue* __args = stackalloc JValue [1];
          __args [0] = new JValue (native_p0);
          if (GetType () == ThresholdType)
            JNIEnv.CallVoidMethod  (Handle, id_setOrigin_Ljava_lang_String_, __args);
          else
            JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOrigin", "(Ljava/lang/String;)V"), __args);
        } finally {
          // Freed on every path, including when setOrigin throws.
          JNIEnv.DeleteLocalRef (native_p0);
        }
      }
    }

    /// <summary>
    /// Callback delegate for convertToNewFlight, built with the reference-returning marshal type.
    /// </summary>
    static Delegate cb_convertToNewFlight;
#pragma warning disable 0169
    static Delegate GetConvertToNewFlightHandler ()
    {
      if (cb_convertToNewFlight == null)
        cb_convertToNewFlight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ConvertToNewFlight);
      return cb_convertToNewFlight;
    }

    /// <summary>
    /// Java-to-managed path: calls the virtual ConvertToNewFlight and hands Java a new local
    /// reference to the resulting Flight.
    /// </summary>
    static IntPtr n_ConvertToNewFlight (IntPtr jnienv, IntPtr native__this)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // ToLocalJniHandle gives Java its own reference, independent of the managed wrapper's
      // lifetime.
      return JNIEnv.ToLocalJniHandle (__this.ConvertToNewFlight ());
    }
#pragma warning restore 0169

    /// <summary>
    /// Method ID for convertToNewFlight, resolved on first call against the Flight return
    /// signature.
    /// </summary>
    static IntPtr id_convertToNewFlight;
    // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='convertToNewFlight' and count(parameter)=0]"
    [global::Android.Runtime.Register ("convertToNewFlight", "()Lru/selnelin/core/search/object/Flight;", "GetConvertToNewFlightHandler")]
    public virtual global::RU.Selnelin.Core.Search.Object.Flight ConvertToNewFlight ()
    {
      // The signature names the Java Flight class, so the lookup succeeds only if the Java method
      // returns exactly that type.
      if (id_convertToNewFlight == IntPtr.Zero)
        id_convertToNewFlight = JNIEnv.GetMethodID (class_ref, "convertToNewFlight", "()Lru/selnelin/core/search/object/Flight;");
      // This method only forwards the call and wraps the Java result as a managed Flight, taking
      // over the returned reference; any conversion is done by the Java method or by an override.
      if (GetType () == ThresholdType)
        return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (JNIEnv.CallObjectMethod (Handle, id_convertToNewFlight), JniHandleOwnership.TransferLocalRef);
      else
        return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "convertToNewFlight", "()Lru/selnelin/core/search/object/Flight;")), JniHandleOwnership.TransferLocalRef);
    }

    /// <summary>
    /// Callback delegate for describeContents, part of the Parcelable contract.
    /// </summary>
    static Delegate cb_describeContents;
#pragma warning disable 0169
    static Delegate GetDescribeContentsHandler ()
    {
      if (cb_describeContents == null)
        cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
      return cb_describeContents;
    }

    /// <summary>
    /// Java-to-managed path for describeContents; the managed override's int goes straight back to
    /// Java.
    /// </summary>
    static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.DescribeContents ();
    }
#pragma warning restore 0169

    /// <summary>
    /// Method ID for describeContents, resolved on first call.
    /// </summary>
    static IntPtr id_describeContents;
    // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='describeContents' and count(parameter)=0]"
    [global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
    public virtual int DescribeContents ()
    {
      if (id_describeContents == IntPtr.Zero)
        id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
      // Returns the Java int as it is; a subclass reaches this class's Java implementation by a
      // nonvirtual call.
      if (GetType () == ThresholdType)
        return JNIEnv.CallIntMethod (Handle, id_describeContents);
      else
        return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "describeContents", "()I"));
    }

    /// <summary>
    /// Callback delegate for writeToParcel, built with the marshal type that takes an object
    /// reference and an int.
    /// </summary>
    static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
    static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
    {
      if (cb_writeToParcel_Landroid_os_Parcel_I == null)
        cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
      return cb_writeToParcel_Landroid_os_Parcel_I;
    }

    /// <summary>
    /// Java-to-managed path for writeToParcel, reached when Android asks a managed subclass to
    /// flatten itself into a parcel.
    /// </summary>
    static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
    {
      global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // The destination parcel is wrapped without taking over its reference, which stays with the
      // JNI caller.
      global::Android.OS.Parcel dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
      // The raw int is cast back to ParcelableWriteFlags. A C# enum cast does no range check, so
      // unnamed flag bits pass through unchanged.
      global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
      __this.WriteToParcel (dest, flags);
    }
#pragma warning restore 0169

    /// <summary>
    /// Method ID for writeToParcel, resolved on first call.
    /// </summary>
    static IntPtr id_writeToParcel_Landroid_os_Parcel_I;
    // Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='OldFlightData']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
    [global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
    public virtual unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
    {
      // Resolved against "(Landroid/os/Parcel;I)V". The int in the signature is why the flags are
      // narrowed to int below.
      if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
        id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
      // Two stack slots hold the arguments in order: the parcel handle first, then the flags.
      JValue* __args = stackalloc JValue [2];
      __args [0] = new JValue (dest);
      // The enum is passed as its underlying int, because the Java signature takes a plain int.
      __args [1] = new JValue ((int) flags);
      if (GetType () == ThresholdType)
        JNIEnv.CallVoidMethod  (Handle, id_writeToParcel_Landroid_os_Parcel_I, __args);
      else
        JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeToParcel", "(Landroid/os/Parcel;I)V"), __args);
      // Keeps the managed Parcel wrapper alive until Java has finished writing into it, so its
      // handle stays valid for the whole call.
      GC.KeepAlive (dest);
    }

  }
}
