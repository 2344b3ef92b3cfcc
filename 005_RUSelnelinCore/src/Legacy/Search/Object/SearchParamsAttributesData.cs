/*
 * Wraps a Java object that holds two string properties, DestinationIata and OriginIata, so managed
 * code can read and write them through JNI. It also lets Java code call overrides of these
 * properties in managed subclasses. Calls from managed code to Java look up a method ID on first
 * use and cache it. They then call the method virtually when the instance is exactly this type,
 * and non-virtually on the Java class otherwise. Calls from Java to managed code go through
 * delegates that are created lazily, find the managed wrapper for the Java reference, and forward
 * to the property. Every cached handle, method ID and delegate is static and shared by all
 * instances.
 */
using System;
using System.Text;

using Android.Runtime;

namespace RU.Selnelin.Core.Legacy.Search.Object
{
  /// <summary>
  ///  <para>This class is obsoleted in this android platform.</para>
  /// </summary>
  [global::System.ObsoleteAttribute (@"This class is obsoleted in this android platform")]
  [global::Android.Runtime.Register ("ru/selnelin/core/legacy/search/object/SearchParamsAttributesData", DoNotGenerateAcw=true)]
  public class SearchParamsAttributesData : global::Java.Lang.Object {
    /// <summary>
    /// Passed by reference to FindClass, so the class lookup fills this field on the first read of
    /// class_ref and reuses it afterwards.
    /// </summary>
    internal static new IntPtr java_class_handle;
    internal static new IntPtr class_ref {
      get {
        return JNIEnv.FindClass ("ru/selnelin/core/legacy/search/object/SearchParamsAttributesData", ref java_class_handle);
      }
    }

    /// <summary>
    /// ThresholdClass and ThresholdType mark the boundary between this binding and any managed
    /// subclass. The accessors below compare GetType() with ThresholdType to choose between virtual
    /// and non-virtual dispatch.
    /// </summary>
    protected override IntPtr ThresholdClass {
      get { return class_ref; }
    }

    protected override global::System.Type ThresholdType {
      get { return typeof (SearchParamsAttributesData); }
    }

    /// <summary>
    /// Wraps an existing Java reference; transfer says whether this wrapper takes ownership of that
    /// handle.
    /// </summary>
    protected SearchParamsAttributesData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    static IntPtr id_ctor;
    [global::Android.Runtime.Register (".ctor", "()V", "")]
    public unsafe SearchParamsAttributesData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // A handle is already set when the Java peer exists before this constructor runs; in that
      // case no second Java object is created.
      if (Handle != IntPtr.Zero)
        return;

      try {
        // For a managed subclass, the Java instance is built from the subclass's own type, so Java
        // calls reach its overrides. The cached base constructor ID would create the base Java
        // type instead.
        if (GetType () != typeof (SearchParamsAttributesData)) {
          SetHandle (
              global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
              JniHandleOwnership.TransferLocalRef);
          global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
          return;
        }

        // The constructor ID is looked up once and kept in id_ctor for later instances.
        if (id_ctor == IntPtr.Zero)
          id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
        // TransferLocalRef hands the new local reference to this wrapper, which then manages its
        // lifetime.
        SetHandle (
            global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
            JniHandleOwnership.TransferLocalRef);
        JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
      } finally {
      }
    }

    /// <summary>
    /// Callback delegates for Java-to-managed calls; each is created on first request and reused
    /// afterwards.
    /// </summary>
    static Delegate cb_getDestinationIata;
	static Delegate cb_setDestinationIata_Ljava_lang_String_;
#pragma warning disable 0169
	/// <summary>
	/// The getter's Register attribute names this method; it supplies the delegate that routes a
	/// Java getDestinationIata call into managed code.
	/// </summary>
	static Delegate GetGetDestinationIataHandler ()
	{
		if (cb_getDestinationIata == null)
			cb_getDestinationIata = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDestinationIata);
		return cb_getDestinationIata;
	}

	/// <summary>
	/// Finds the managed wrapper without taking ownership of the reference, reads the property
	/// (which may be a subclass override) and returns it as a new Java string.
	/// </summary>
	static IntPtr n_GetDestinationIata (IntPtr jnienv, IntPtr native__this)
	{
		global::RU.Selnelin.Core.Legacy.Search.Object.SearchParamsAttributesData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.SearchParamsAttributesData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.NewString (__this.DestinationIata);
	}

	static Delegate GetSetDestinationIata_Ljava_lang_String_Handler ()
	{
		if (cb_setDestinationIata_Ljava_lang_String_ == null)
			cb_setDestinationIata_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDestinationIata_Ljava_lang_String_);
		return cb_setDestinationIata_Ljava_lang_String_;
	}

	static void n_SetDestinationIata_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_destination_iata)
	{
		global::RU.Selnelin.Core.Legacy.Search.Object.SearchParamsAttributesData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.SearchParamsAttributesData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// DoNotTransfer, because the argument reference still belongs to the Java caller.
		string destination_iata = JNIEnv.GetString (native_destination_iata, JniHandleOwnership.DoNotTransfer);
		__this.DestinationIata = destination_iata;
	}
#pragma warning restore 0169

	/// <summary>
	/// Method IDs cached on first use by the accessors below.
	/// </summary>
	static IntPtr id_getDestinationIata;
	static IntPtr id_setDestinationIata_Ljava_lang_String_;
	public virtual unsafe string DestinationIata {
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='SearchParamsAttributesData']/method[@name='getDestinationIata' and count(parameter)=0]"
		[Register ("getDestinationIata", "()Ljava/lang/String;", "GetGetDestinationIataHandler")]
		get {
			if (id_getDestinationIata == IntPtr.Zero)
				id_getDestinationIata = JNIEnv.GetMethodID (class_ref, "getDestinationIata", "()Ljava/lang/String;");
			// For the exact type, an ordinary virtual call is made. For a subclass, the Java
			// implementation is called non-virtually, so a managed override that calls base
			// reaches Java instead of re-entering itself. The subclass path looks up the method ID
			// on every call rather than caching it.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDestinationIata), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDestinationIata", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='SearchParamsAttributesData']/method[@name='setDestinationIata' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDestinationIata", "(Ljava/lang/String;)V", "GetSetDestinationIata_Ljava_lang_String_Handler")]
		set {
			if (id_setDestinationIata_Ljava_lang_String_ == IntPtr.Zero)
				id_setDestinationIata_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDestinationIata", "(Ljava/lang/String;)V");
			// The Java string made from value is a local reference, and the finally block deletes
			// it even if the call throws.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				// A one-element argument array on the stack carries the single String parameter.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDestinationIata_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDestinationIata", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Same lazy delegate caching as the DestinationIata callbacks, here for OriginIata.
	/// </summary>
	static Delegate cb_getOriginIata;
	static Delegate cb_setOriginIata_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetOriginIataHandler ()
	{
		if (cb_getOriginIata == null)
			cb_getOriginIata = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOriginIata);
		return cb_getOriginIata;
	}

	/// <summary>
	/// Forwards a Java getOriginIata call to the managed property and returns the result as a new
	/// Java string.
	/// </summary>
	static IntPtr n_GetOriginIata (IntPtr jnienv, IntPtr native__this)
	{
		global::RU.Selnelin.Core.Legacy.Search.Object.SearchParamsAttributesData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.SearchParamsAttributesData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.NewString (__this.OriginIata);
	}

	static Delegate GetSetOriginIata_Ljava_lang_String_Handler ()
	{
		if (cb_setOriginIata_Ljava_lang_String_ == null)
			cb_setOriginIata_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOriginIata_Ljava_lang_String_);
		return cb_setOriginIata_Ljava_lang_String_;
	}

	static void n_SetOriginIata_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_origin_iata)
	{
		// Neither reference is owned here, so both lookups use DoNotTransfer.
		global::RU.Selnelin.Core.Legacy.Search.Object.SearchParamsAttributesData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.SearchParamsAttributesData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string origin_iata = JNIEnv.GetString (native_origin_iata, JniHandleOwnership.DoNotTransfer);
		__this.OriginIata = origin_iata;
	}
#pragma warning restore 0169

	static IntPtr id_getOriginIata;
	static IntPtr id_setOriginIata_Ljava_lang_String_;
	public virtual unsafe string OriginIata {
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='SearchParamsAttributesData']/method[@name='getOriginIata' and count(parameter)=0]"
		[Register ("getOriginIata", "()Ljava/lang/String;", "GetGetOriginIataHandler")]
		get {
			if (id_getOriginIata == IntPtr.Zero)
				id_getOriginIata = JNIEnv.GetMethodID (class_ref, "getOriginIata", "()Ljava/lang/String;");
			// Virtual call for the exact type; for a subclass, a non-virtual call to the Java
			// method with a freshly looked-up ID, as in DestinationIata.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getOriginIata), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOriginIata", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='SearchParamsAttributesData']/method[@name='setOriginIata' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setOriginIata", "(Ljava/lang/String;)V", "GetSetOriginIata_Ljava_lang_String_Handler")]
		set {
			if (id_setOriginIata_Ljava_lang_String_ == IntPtr.Zero)
				id_setOriginIata_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setOriginIata", "(Ljava/lang/String;)V");
			// Local reference for the argument, released in the finally block below.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				// Same dispatch choice as the getter: virtual for this type, non-virtual on
				// ThresholdClass for subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setOriginIata_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOriginIata", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

  }
}
