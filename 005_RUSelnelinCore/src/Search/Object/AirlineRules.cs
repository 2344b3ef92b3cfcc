/*
 * Wraps a Java class that holds rules for baggage and hand luggage, so C# code can create its
 * instances and read and write their values through JNI, and so managed subclasses can override
 * its members when Java calls them. A call from C# goes through a property or method that looks up
 * and caches a JNI method ID, then invokes the Java method on Handle. A call from Java goes the
 * other way: a handler getter gives the runtime a cached delegate to an n_ method, which finds the
 * managed peer for the Java reference and reads or writes the matching C# member. Each property
 * and method picks virtual or nonvirtual dispatch by comparing GetType() with ThresholdType. The
 * class reference, method IDs and delegates are static fields shared by all instances.
 */
using System;
using System.Text;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Object
{
	/// <summary>
	/// Register ties this type to the named Java class. DoNotGenerateAcw=true stops the build from
	/// generating a Java callable wrapper for it, because the Java class it names already exists.
	/// </summary>
	[global::Android.Runtime.Register ("ru/selnelin/core/search/object/AirlineRules", DoNotGenerateAcw=true)]
	public class AirlineRules : global::Java.Lang.Object {
		/// <summary>
		/// Backing cache for class_ref. FindClass fills it through the ref argument on first access
		/// and reuses it afterwards, so the class lookup runs once however many members ask for it.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Every cached method ID and the constructor path below look methods up on this class, so
		/// the IDs always belong to the bound Java class and not to a subclass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/object/AirlineRules", ref java_class_handle);
			}
		}

		/// <summary>
		/// The base type and every member below use this pair to tell the bound class apart from a
		/// managed subclass. A type equal to ThresholdType means a plain AirlineRules. Any other
		/// type means a subclass whose overrides must not be re-entered.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AirlineRules); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java reference that already exists. transfer
		/// states whether the new wrapper takes ownership of that reference or leaves it with the
		/// caller.
		/// </summary>
		protected AirlineRules (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		#pragma warning disable 0414
		/// <summary>
		/// Cached ID of the no-argument Java constructor. It is filled lazily, the first time a
		/// plain AirlineRules is created.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public AirlineRules () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this peer, for example
			// when Java created the object first and the managed side is only being bound to it.
			// Allocating a second Java object here would leave that first object orphaned.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from the subclass's own Java
			// type, found by GetType(), so that Java calls can reach its overrides. This path
			// passes the signature string rather than id_ctor, because id_ctor belongs to the
			// AirlineRules class only.
			if (GetType () != typeof (AirlineRules)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Lazy lookup. Only the first construction of a plain AirlineRules pays for
			// GetMethodID; later ones reuse the ID.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// StartCreateInstance returns a local reference. TransferLocalRef lets SetHandle take
			// ownership of it, so no local reference is left behind.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// The object is allocated first and its Java constructor is run only here. This
			// two-step order means Handle is already set when the Java constructor runs, so any
			// call it makes back into managed code can find this peer.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached ID of the three-argument Java constructor. It is used only when the runtime type
		/// is exactly AirlineRules.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Boolean_;
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Boolean;)V", "")]
		public unsafe AirlineRules (string baggage, string handbags, global::Java.Lang.Boolean relative) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become Java local references before the try block, so the finally block
			// can release them on every path, including the early return for subclasses.
			IntPtr native_baggage = JNIEnv.NewString (baggage);
			IntPtr native_handbags = JNIEnv.NewString (handbags);
			try {
				// The three slots must follow the order of the JNI signature: baggage, handbags,
				// relative. Swapping the entries would pass the wrong value to each Java
				// parameter.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_baggage);
				__args [1] = new JValue (native_handbags);
				// relative travels as an object reference, a java.lang.Boolean, not as a
				// primitive. This matches the Ljava/lang/Boolean; part of the signature, although
				// the Relative property below uses a primitive boolean.
				__args [2] = new JValue (relative);
				if (GetType () != typeof (AirlineRules)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Boolean;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Boolean;)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Boolean;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Boolean_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Boolean_, __args);
			} finally {
				// The two string references are released here whether construction returned early,
				// finished or threw. The Java constructor has already received the strings by
				// then.
				JNIEnv.DeleteLocalRef (native_baggage);
				JNIEnv.DeleteLocalRef (native_handbags);
				// Keeps the Boolean wrapper reachable until the Java call has finished. Without it
				// the wrapper, and with it the handle stored in __args[2], could be collected
				// while the native call is still using it.
				GC.KeepAlive (relative);
			}
		}

		/// <summary>
		/// Cached delegate to n_GetBaggage. It is created once and reused for every Java call that
		/// dispatches getBaggage into managed code.
		/// </summary>
		static Delegate cb_getBaggage;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the connector name given in the Register attribute
		/// on the Baggage getter. It calls it when it registers native methods for a managed
		/// subclass, and the null check makes sure the delegate is built only once.
		/// </summary>
		static Delegate GetGetBaggageHandler ()
		{
			if (cb_getBaggage == null)
				cb_getBaggage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBaggage);
			return cb_getBaggage;
		}

		/// <summary>
		/// Entry point for a Java call to getBaggage on an object with a managed peer. It reads
		/// Baggage through the virtual property, so a subclass override supplies the value, and
		/// returns it to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetBaggage (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Baggage);
		}
#pragma warning restore 0169

		static Delegate cb_setBaggage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetBaggage_Ljava_lang_String_Handler ()
		{
			if (cb_setBaggage_Ljava_lang_String_ == null)
				cb_setBaggage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBaggage_Ljava_lang_String_);
			return cb_setBaggage_Ljava_lang_String_;
		}

		/// <summary>
		/// Java still owns native_baggage, so GetString uses DoNotTransfer and copies the text
		/// without releasing the reference. The value then goes through the virtual setter, so a
		/// subclass override sees it.
		/// </summary>
		static void n_SetBaggage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_baggage)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string baggage = JNIEnv.GetString (native_baggage, JniHandleOwnership.DoNotTransfer);
			__this.Baggage = baggage;
		}
#pragma warning restore 0169

		/// <summary>
		/// Both IDs are cached separately and lazily. Each one is looked up on class_ref the first
		/// time its accessor runs.
		/// </summary>
		static IntPtr id_getBaggage;
		static IntPtr id_setBaggage_Ljava_lang_String_;
		public virtual unsafe string Baggage {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='getBaggage' and count(parameter)=0]"
			[Register ("getBaggage", "()Ljava/lang/String;", "GetGetBaggageHandler")]
			get {
				// The cached ID is fetched even on the subclass path, where it is not used, so the
				// check stays the same across both branches.
				if (id_getBaggage == IntPtr.Zero)
					id_getBaggage = JNIEnv.GetMethodID (class_ref, "getBaggage", "()Ljava/lang/String;");
				// Worked trace: a subclass overrides Baggage and calls base.Baggage. Java calls
				// getBaggage, which reaches n_GetBaggage, which runs the override, which runs this
				// getter. GetType() differs from ThresholdType, so the nonvirtual call runs the
				// Java AirlineRules.getBaggage directly instead of dispatching back to the
				// override and looping. The returned local reference is read into a string and
				// released through TransferLocalRef.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBaggage), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBaggage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='setBaggage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setBaggage", "(Ljava/lang/String;)V", "GetSetBaggage_Ljava_lang_String_Handler")]
			set {
				if (id_setBaggage_Ljava_lang_String_ == IntPtr.Zero)
					id_setBaggage_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBaggage", "(Ljava/lang/String;)V");
				// value becomes a Java local reference outside the try block, and the finally
				// block releases it even if the Java call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// The same dispatch rule applies as in the getter. On the subclass path the
					// method ID is looked up on ThresholdClass on every call rather than taken
					// from the cache.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setBaggage_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBaggage", "(Ljava/lang/String;)V"), __args);
				} finally {
					// The Java setter has already received the string, so its local reference can
					// be freed here.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate to n_GetHandbags. It works the same way as the Baggage one, for the
		/// getHandbags method.
		/// </summary>
		static Delegate cb_getHandbags;
#pragma warning disable 0169
		static Delegate GetGetHandbagsHandler ()
		{
			if (cb_getHandbags == null)
				cb_getHandbags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandbags);
			return cb_getHandbags;
		}

		/// <summary>
		/// Java gets the value through the virtual Handbags property, so a managed override
		/// supplies it, and receives it as a fresh local string reference.
		/// </summary>
		static IntPtr n_GetHandbags (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Handbags);
		}
#pragma warning restore 0169

		static Delegate cb_setHandbags_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHandbags_Ljava_lang_String_Handler ()
		{
			if (cb_setHandbags_Ljava_lang_String_ == null)
				cb_setHandbags_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetHandbags_Ljava_lang_String_);
			return cb_setHandbags_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string without taking ownership of it, then assigns it through the
		/// virtual setter.
		/// </summary>
		static void n_SetHandbags_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_handbags)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string handbags = JNIEnv.GetString (native_handbags, JniHandleOwnership.DoNotTransfer);
			__this.Handbags = handbags;
		}
#pragma warning restore 0169

		static IntPtr id_getHandbags;
		static IntPtr id_setHandbags_Ljava_lang_String_;
		public virtual unsafe string Handbags {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='getHandbags' and count(parameter)=0]"
			[Register ("getHandbags", "()Ljava/lang/String;", "GetGetHandbagsHandler")]
			get {
				// Lazy ID lookup on the bound class. Only the first call pays for GetMethodID.
				if (id_getHandbags == IntPtr.Zero)
					id_getHandbags = JNIEnv.GetMethodID (class_ref, "getHandbags", "()Ljava/lang/String;");
				// A plain instance dispatches virtually through the cached ID. A subclass calls
				// the Java method nonvirtually through ThresholdClass, so an override that calls
				// base.Handbags ends up in the Java code.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHandbags), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHandbags", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='setHandbags' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setHandbags", "(Ljava/lang/String;)V", "GetSetHandbags_Ljava_lang_String_Handler")]
			set {
				if (id_setHandbags_Ljava_lang_String_ == IntPtr.Zero)
					id_setHandbags_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setHandbags", "(Ljava/lang/String;)V");
				// The try/finally that follows is needed only because a string needs a Java local
				// reference. The int and bool setters further down have no such block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// The dispatch choice matches the getter, so reads and writes from a subclass
					// both reach the Java implementation.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setHandbags_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHandbags", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// hasBaggageInfo is read-only. There is no setter and so no set handler pair for it.
		/// </summary>
		static Delegate cb_hasBaggageInfo;
#pragma warning disable 0169
		static Delegate GetHasBaggageInfoHandler ()
		{
			if (cb_hasBaggageInfo == null)
				cb_hasBaggageInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasBaggageInfo);
			return cb_hasBaggageInfo;
		}

		/// <summary>
		/// A JNI boolean maps straight to a C# bool, so the value goes back to Java with no
		/// conversion or reference handling.
		/// </summary>
		static bool n_HasBaggageInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasBaggageInfo;
		}
#pragma warning restore 0169

		static IntPtr id_hasBaggageInfo;
		public virtual bool HasBaggageInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='hasBaggageInfo' and count(parameter)=0]"
			[Register ("hasBaggageInfo", "()Z", "GetHasBaggageInfoHandler")]
			get {
				// The ID is looked up once per process on class_ref with signature ()Z.
				if (id_hasBaggageInfo == IntPtr.Zero)
					id_hasBaggageInfo = JNIEnv.GetMethodID (class_ref, "hasBaggageInfo", "()Z");
				// This dispatch rule stops a subclass that overrides HasBaggageInfo and calls the
				// base getter from recursing through n_HasBaggageInfo.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_hasBaggageInfo);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasBaggageInfo", "()Z"));
			}
		}

		/// <summary>
		/// Cached delegate for the read-only hasHandbagsInfo. It follows the same pattern as
		/// hasBaggageInfo.
		/// </summary>
		static Delegate cb_hasHandbagsInfo;
#pragma warning disable 0169
		static Delegate GetHasHandbagsInfoHandler ()
		{
			if (cb_hasHandbagsInfo == null)
				cb_hasHandbagsInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasHandbagsInfo);
			return cb_hasHandbagsInfo;
		}

		/// <summary>
		/// Returns the value of the virtual property, so an override in a managed subclass decides
		/// the answer that Java sees.
		/// </summary>
		static bool n_HasHandbagsInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasHandbagsInfo;
		}
#pragma warning restore 0169

		static IntPtr id_hasHandbagsInfo;
		public virtual bool HasHandbagsInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='hasHandbagsInfo' and count(parameter)=0]"
			[Register ("hasHandbagsInfo", "()Z", "GetHasHandbagsInfoHandler")]
			get {
				// Lazy ID cache for hasHandbagsInfo, set on the first read.
				if (id_hasHandbagsInfo == IntPtr.Zero)
					id_hasHandbagsInfo = JNIEnv.GetMethodID (class_ref, "hasHandbagsInfo", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_hasHandbagsInfo);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasHandbagsInfo", "()Z"));
			}
		}

		static Delegate cb_getMaxBags;
#pragma warning disable 0169
		static Delegate GetGetMaxBagsHandler ()
		{
			if (cb_getMaxBags == null)
				cb_getMaxBags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxBags);
			return cb_getMaxBags;
		}

		/// <summary>
		/// The int goes back to Java as it is, with no handle to create or release.
		/// </summary>
		static int n_GetMaxBags (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxBags;
		}
#pragma warning restore 0169

		static Delegate cb_setMaxBags_I;
#pragma warning disable 0169
		static Delegate GetSetMaxBags_IHandler ()
		{
			if (cb_setMaxBags_I == null)
				cb_setMaxBags_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxBags_I);
			return cb_setMaxBags_I;
		}

		/// <summary>
		/// Java passes maxBags as a plain int, so no unwrapping is needed before it is assigned
		/// through the virtual setter.
		/// </summary>
		static void n_SetMaxBags_I (IntPtr jnienv, IntPtr native__this, int maxBags)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxBags = maxBags;
		}
#pragma warning restore 0169

		static IntPtr id_getMaxBags;
		static IntPtr id_setMaxBags_I;
		public virtual unsafe int MaxBags {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='getMaxBags' and count(parameter)=0]"
			[Register ("getMaxBags", "()I", "GetGetMaxBagsHandler")]
			get {
				// Lazy lookup of getMaxBags with signature ()I.
				if (id_getMaxBags == IntPtr.Zero)
					id_getMaxBags = JNIEnv.GetMethodID (class_ref, "getMaxBags", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getMaxBags);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxBags", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='setMaxBags' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setMaxBags", "(I)V", "GetSetMaxBags_IHandler")]
			set {
				// Lazy lookup of setMaxBags with signature (I)V.
				if (id_setMaxBags_I == IntPtr.Zero)
					id_setMaxBags_I = JNIEnv.GetMethodID (class_ref, "setMaxBags", "(I)V");
				// An int needs no Java reference, so there is no try/finally here. For example,
				// setting MaxBags to 2 stores 2 in the single JValue slot, and setMaxBags receives
				// 2 as a Java int.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setMaxBags_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxBags", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Cached delegate for getMaxBagsKg. It mirrors MaxBags and is also an int.
		/// </summary>
		static Delegate cb_getMaxBagsKg;
#pragma warning disable 0169
		static Delegate GetGetMaxBagsKgHandler ()
		{
			if (cb_getMaxBagsKg == null)
				cb_getMaxBagsKg = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxBagsKg);
			return cb_getMaxBagsKg;
		}

		/// <summary>
		/// Reads through the virtual property so a subclass can supply the limit that Java sees.
		/// </summary>
		static int n_GetMaxBagsKg (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxBagsKg;
		}
#pragma warning restore 0169

		static Delegate cb_setMaxBagsKg_I;
#pragma warning disable 0169
		static Delegate GetSetMaxBagsKg_IHandler ()
		{
			if (cb_setMaxBagsKg_I == null)
				cb_setMaxBagsKg_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxBagsKg_I);
			return cb_setMaxBagsKg_I;
		}

		/// <summary>
		/// Stores the int from Java through the virtual setter.
		/// </summary>
		static void n_SetMaxBagsKg_I (IntPtr jnienv, IntPtr native__this, int maxBagsKg)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxBagsKg = maxBagsKg;
		}
#pragma warning restore 0169

		static IntPtr id_getMaxBagsKg;
		static IntPtr id_setMaxBagsKg_I;
		public virtual unsafe int MaxBagsKg {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='getMaxBagsKg' and count(parameter)=0]"
			[Register ("getMaxBagsKg", "()I", "GetGetMaxBagsKgHandler")]
			get {
				// The ID is fetched once on class_ref and reused for every later read.
				if (id_getMaxBagsKg == IntPtr.Zero)
					id_getMaxBagsKg = JNIEnv.GetMethodID (class_ref, "getMaxBagsKg", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getMaxBagsKg);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxBagsKg", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='setMaxBagsKg' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setMaxBagsKg", "(I)V", "GetSetMaxBagsKg_IHandler")]
			set {
				// Lazy lookup of setMaxBagsKg. The ID stays valid for later calls as long as the
				// class reference stays loaded.
				if (id_setMaxBagsKg_I == IntPtr.Zero)
					id_setMaxBagsKg_I = JNIEnv.GetMethodID (class_ref, "setMaxBagsKg", "(I)V");
				// A single slot is enough because the Java setter takes one int.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same dispatch choice as the getter, so both accessors act alike for subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setMaxBagsKg_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxBagsKg", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Cached delegate for getMaxHandbags.
		/// </summary>
		static Delegate cb_getMaxHandbags;
#pragma warning disable 0169
		static Delegate GetGetMaxHandbagsHandler ()
		{
			if (cb_getMaxHandbags == null)
				cb_getMaxHandbags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxHandbags);
			return cb_getMaxHandbags;
		}

		/// <summary>
		/// Java reads MaxHandbags through the managed virtual property.
		/// </summary>
		static int n_GetMaxHandbags (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxHandbags;
		}
#pragma warning restore 0169

		static Delegate cb_setMaxHandbags_I;
#pragma warning disable 0169
		static Delegate GetSetMaxHandbags_IHandler ()
		{
			if (cb_setMaxHandbags_I == null)
				cb_setMaxHandbags_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxHandbags_I);
			return cb_setMaxHandbags_I;
		}

		/// <summary>
		/// Assigns the incoming int through the virtual setter, so a managed override sees the
		/// write from Java.
		/// </summary>
		static void n_SetMaxHandbags_I (IntPtr jnienv, IntPtr native__this, int maxHandbags)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxHandbags = maxHandbags;
		}
#pragma warning restore 0169

		static IntPtr id_getMaxHandbags;
		static IntPtr id_setMaxHandbags_I;
		public virtual unsafe int MaxHandbags {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='getMaxHandbags' and count(parameter)=0]"
			[Register ("getMaxHandbags", "()I", "GetGetMaxHandbagsHandler")]
			get {
				// Lazy lookup of getMaxHandbags.
				if (id_getMaxHandbags == IntPtr.Zero)
					id_getMaxHandbags = JNIEnv.GetMethodID (class_ref, "getMaxHandbags", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getMaxHandbags);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxHandbags", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='setMaxHandbags' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setMaxHandbags", "(I)V", "GetSetMaxHandbags_IHandler")]
			set {
				// Lazy lookup of setMaxHandbags with signature (I)V.
				if (id_setMaxHandbags_I == IntPtr.Zero)
					id_setMaxHandbags_I = JNIEnv.GetMethodID (class_ref, "setMaxHandbags", "(I)V");
				// The value is packed into one JValue. An int needs no release step afterwards.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// A subclass takes the nonvirtual path, looking up the ID on ThresholdClass on
				// each call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setMaxHandbags_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxHandbags", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Cached delegate for getMaxHandbagsKg, the last of the four int limits.
		/// </summary>
		static Delegate cb_getMaxHandbagsKg;
#pragma warning disable 0169
		static Delegate GetGetMaxHandbagsKgHandler ()
		{
			if (cb_getMaxHandbagsKg == null)
				cb_getMaxHandbagsKg = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxHandbagsKg);
			return cb_getMaxHandbagsKg;
		}

		/// <summary>
		/// Returns the managed property value to Java unchanged.
		/// </summary>
		static int n_GetMaxHandbagsKg (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxHandbagsKg;
		}
#pragma warning restore 0169

		static Delegate cb_setMaxHandbagsKg_I;
#pragma warning disable 0169
		static Delegate GetSetMaxHandbagsKg_IHandler ()
		{
			if (cb_setMaxHandbagsKg_I == null)
				cb_setMaxHandbagsKg_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxHandbagsKg_I);
			return cb_setMaxHandbagsKg_I;
		}

		/// <summary>
		/// Writes the value from Java through the virtual property.
		/// </summary>
		static void n_SetMaxHandbagsKg_I (IntPtr jnienv, IntPtr native__this, int maxHandbagsKg)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxHandbagsKg = maxHandbagsKg;
		}
#pragma warning restore 0169

		static IntPtr id_getMaxHandbagsKg;
		static IntPtr id_setMaxHandbagsKg_I;
		public virtual unsafe int MaxHandbagsKg {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='getMaxHandbagsKg' and count(parameter)=0]"
			[Register ("getMaxHandbagsKg", "()I", "GetGetMaxHandbagsKgHandler")]
			get {
				// Lazy lookup of getMaxHandbagsKg.
				if (id_getMaxHandbagsKg == IntPtr.Zero)
					id_getMaxHandbagsKg = JNIEnv.GetMethodID (class_ref, "getMaxHandbagsKg", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getMaxHandbagsKg);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxHandbagsKg", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='setMaxHandbagsKg' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setMaxHandbagsKg", "(I)V", "GetSetMaxHandbagsKg_IHandler")]
			set {
				// Lazy lookup of setMaxHandbagsKg.
				if (id_setMaxHandbagsKg_I == IntPtr.Zero)
					id_setMaxHandbagsKg_I = JNIEnv.GetMethodID (class_ref, "setMaxHandbagsKg", "(I)V");
				// One int argument, so a single stack slot is used and no cleanup is needed.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same virtual or nonvirtual rule as every other accessor in this class.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setMaxHandbagsKg_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxHandbagsKg", "(I)V"), __args);
			}
		}

		/// <summary>
		/// The Java getter is named isRelative, and the Register attribute maps it onto the
		/// Relative property getter.
		/// </summary>
		static Delegate cb_isRelative;
#pragma warning disable 0169
		static Delegate GetIsRelativeHandler ()
		{
			if (cb_isRelative == null)
				cb_isRelative = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsRelative);
			return cb_isRelative;
		}

		/// <summary>
		/// Returns the primitive bool to Java directly.
		/// </summary>
		static bool n_IsRelative (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Relative;
		}
#pragma warning restore 0169

		static Delegate cb_setRelative_Z;
#pragma warning disable 0169
		static Delegate GetSetRelative_ZHandler ()
		{
			if (cb_setRelative_Z == null)
				cb_setRelative_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetRelative_Z);
			return cb_setRelative_Z;
		}

		/// <summary>
		/// Java passes a primitive boolean here (signature Z), unlike the java.lang.Boolean taken
		/// by the three-argument constructor.
		/// </summary>
		static void n_SetRelative_Z (IntPtr jnienv, IntPtr native__this, bool relative)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Relative = relative;
		}
#pragma warning restore 0169

		static IntPtr id_isRelative;
		static IntPtr id_setRelative_Z;
		public virtual unsafe bool Relative {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='isRelative' and count(parameter)=0]"
			[Register ("isRelative", "()Z", "GetIsRelativeHandler")]
			get {
				// Lazy lookup of isRelative with signature ()Z.
				if (id_isRelative == IntPtr.Zero)
					id_isRelative = JNIEnv.GetMethodID (class_ref, "isRelative", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isRelative);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRelative", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='setRelative' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setRelative", "(Z)V", "GetSetRelative_ZHandler")]
			set {
				// Lazy lookup of setRelative with signature (Z)V.
				if (id_setRelative_Z == IntPtr.Zero)
					id_setRelative_Z = JNIEnv.GetMethodID (class_ref, "setRelative", "(Z)V");
				// A bool fits a JValue directly, so no reference is created and nothing needs
				// releasing.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setRelative_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRelative", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Cached delegate for isBaggageIncluded. The delegate type ends in L because the method
		/// returns an object reference, not a primitive.
		/// </summary>
		static Delegate cb_isBaggageIncluded;
#pragma warning disable 0169
		static Delegate GetIsBaggageIncludedHandler ()
		{
			if (cb_isBaggageIncluded == null)
				cb_isBaggageIncluded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_IsBaggageIncluded);
			return cb_isBaggageIncluded;
		}

		/// <summary>
		/// ToLocalJniHandle turns the managed Boolean wrapper back into a local reference that Java
		/// can receive as the return value.
		/// </summary>
		static IntPtr n_IsBaggageIncluded (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IsBaggageIncluded ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for isBaggageIncluded. This value is exposed as a method rather than a
		/// property, and its setter is the separate SetBaggageIncluded method.
		/// </summary>
		static IntPtr id_isBaggageIncluded;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='isBaggageIncluded' and count(parameter)=0]"
		[Register ("isBaggageIncluded", "()Ljava/lang/Boolean;", "GetIsBaggageIncludedHandler")]
		public virtual global::Java.Lang.Boolean IsBaggageIncluded ()
		{
			// Lazy lookup with signature ()Ljava/lang/Boolean;, so the result is a boxed Java
			// Boolean.
			if (id_isBaggageIncluded == IntPtr.Zero)
				id_isBaggageIncluded = JNIEnv.GetMethodID (class_ref, "isBaggageIncluded", "()Ljava/lang/Boolean;");
			// GetObject with TransferLocalRef takes ownership of the local reference that the Java
			// call returns, and wraps it as a Java.Lang.Boolean.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_isBaggageIncluded), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isBaggageIncluded", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for isHandbagsIncluded, which also returns a boxed Boolean.
		/// </summary>
		static Delegate cb_isHandbagsIncluded;
#pragma warning disable 0169
		static Delegate GetIsHandbagsIncludedHandler ()
		{
			if (cb_isHandbagsIncluded == null)
				cb_isHandbagsIncluded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_IsHandbagsIncluded);
			return cb_isHandbagsIncluded;
		}

		/// <summary>
		/// Converts the managed result back into a Java local reference for the caller.
		/// </summary>
		static IntPtr n_IsHandbagsIncluded (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IsHandbagsIncluded ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for isHandbagsIncluded, filled on the first call.
		/// </summary>
		static IntPtr id_isHandbagsIncluded;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='isHandbagsIncluded' and count(parameter)=0]"
		[Register ("isHandbagsIncluded", "()Ljava/lang/Boolean;", "GetIsHandbagsIncludedHandler")]
		public virtual global::Java.Lang.Boolean IsHandbagsIncluded ()
		{
			// Lazy lookup on the bound class.
			if (id_isHandbagsIncluded == IntPtr.Zero)
				id_isHandbagsIncluded = JNIEnv.GetMethodID (class_ref, "isHandbagsIncluded", "()Ljava/lang/Boolean;");
			// Same dispatch rule as the other members. Either way the returned reference is
			// wrapped and owned by the managed side.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_isHandbagsIncluded), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isHandbagsIncluded", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for setBaggageIncluded, which takes a java.lang.Boolean argument.
		/// </summary>
		static Delegate cb_setBaggageIncluded_Ljava_lang_Boolean_;
#pragma warning disable 0169
		static Delegate GetSetBaggageIncluded_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setBaggageIncluded_Ljava_lang_Boolean_ == null)
				cb_setBaggageIncluded_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBaggageIncluded_Ljava_lang_Boolean_);
			return cb_setBaggageIncluded_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Entry point for a Java call to setBaggageIncluded. It forwards the argument to the
		/// virtual managed method so an override can handle it.
		/// </summary>
		static void n_SetBaggageIncluded_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_baggageIncluded)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference belongs to the Java caller, so it is wrapped with
			// DoNotTransfer and left for Java to release.
			global::Java.Lang.Boolean baggageIncluded = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_baggageIncluded, JniHandleOwnership.DoNotTransfer);
			__this.SetBaggageIncluded (baggageIncluded);
		}
#pragma warning restore 0169

		static IntPtr id_setBaggageIncluded_Ljava_lang_Boolean_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='setBaggageIncluded' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("setBaggageIncluded", "(Ljava/lang/Boolean;)V", "GetSetBaggageIncluded_Ljava_lang_Boolean_Handler")]
		public virtual unsafe void SetBaggageIncluded (global::Java.Lang.Boolean baggageIncluded)
		{
			// Lazy lookup with signature (Ljava/lang/Boolean;)V.
			if (id_setBaggageIncluded_Ljava_lang_Boolean_ == IntPtr.Zero)
				id_setBaggageIncluded_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setBaggageIncluded", "(Ljava/lang/Boolean;)V");
			JValue* __args = stackalloc JValue [1];
			// The JValue carries the Java reference held by the wrapper, not a primitive value.
			__args [0] = new JValue (baggageIncluded);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setBaggageIncluded_Ljava_lang_Boolean_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBaggageIncluded", "(Ljava/lang/Boolean;)V"), __args);
			// Keeps the wrapper reachable until after the Java call, so the handle stored in
			// __args[0] cannot be collected while the call is still using it.
			GC.KeepAlive (baggageIncluded);
		}

		/// <summary>
		/// Cached delegate for setHandbagsIncluded.
		/// </summary>
		static Delegate cb_setHandbagsIncluded_Ljava_lang_Boolean_;
#pragma warning disable 0169
		static Delegate GetSetHandbagsIncluded_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setHandbagsIncluded_Ljava_lang_Boolean_ == null)
				cb_setHandbagsIncluded_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetHandbagsIncluded_Ljava_lang_Boolean_);
			return cb_setHandbagsIncluded_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Forwards a Java call to the virtual managed SetHandbagsIncluded.
		/// </summary>
		static void n_SetHandbagsIncluded_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_handbagsIncluded)
		{
			global::RU.Selnelin.Core.Search.Object.AirlineRules __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming reference without taking ownership of it.
			global::Java.Lang.Boolean handbagsIncluded = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_handbagsIncluded, JniHandleOwnership.DoNotTransfer);
			__this.SetHandbagsIncluded (handbagsIncluded);
		}
#pragma warning restore 0169

		static IntPtr id_setHandbagsIncluded_Ljava_lang_Boolean_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineRules']/method[@name='setHandbagsIncluded' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("setHandbagsIncluded", "(Ljava/lang/Boolean;)V", "GetSetHandbagsIncluded_Ljava_lang_Boolean_Handler")]
		public virtual unsafe void SetHandbagsIncluded (global::Java.Lang.Boolean handbagsIncluded)
		{
			// Lazy lookup of setHandbagsIncluded on the bound class.
			if (id_setHandbagsIncluded_Ljava_lang_Boolean_ == IntPtr.Zero)
				id_setHandbagsIncluded_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setHandbagsIncluded", "(Ljava/lang/Boolean;)V");
			JValue* __args = stackalloc JValue [1];
			// The boxed Boolean passes as an object reference that matches the Ljava/lang/Boolean;
			// parameter.
			__args [0] = new JValue (handbagsIncluded);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setHandbagsIncluded_Ljava_lang_Boolean_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHandbagsIncluded", "(Ljava/lang/Boolean;)V"), __args);
			// Holds the wrapper alive through the native call, as SetBaggageIncluded does.
			GC.KeepAlive (handbagsIncluded);
		}

	}
}
