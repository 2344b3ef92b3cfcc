#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace RU.Selnelin.Core.Search.Object {
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/object/SearchData", DoNotGenerateAcw=true)]
	public class SearchData : global::Java.Lang.Object {

		/// <summary>
		/// Cached reference to the Java class object. It is filled in by the first FindClass call
		/// through class_ref and is reused afterwards, so the class lookup by name happens only
		/// while this field is still zero.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Gives the Java class used for every method-ID lookup in this type. Passing
		/// java_class_handle by ref lets FindClass return the cached handle on later calls instead
		/// of resolving the class name again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return global::Android.Runtime.JNIEnv.FindClass ("ru/selnelin/core/search/object/SearchData", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the base binding machinery which Java class this wrapper binds. The non-virtual
		/// call paths below use it to reach the Java implementation of a method directly.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member compares the runtime type with this value. If they match, the object is a
		/// plain SearchData and a normal virtual JNI call is enough. If they differ, the object is
		/// a managed subclass and the member switches to the non-virtual call path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SearchData); }
		}

		/// <summary>
		/// Used when the runtime wraps a Java instance that already exists. The transfer argument
		/// says whether this wrapper takes over the given reference or only borrows it, and no new
		/// Java object is created.
		/// </summary>
		protected SearchData (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor ID for the no-argument "&lt;init&gt;" with signature "()V". It is looked up
		/// on first use and kept for later plain SearchData constructions.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/constructor[@name='SearchData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SearchData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java side already exists. This happens when a Java
			// object is being constructed and asks for its managed peer, and creating a second
			// Java instance would leave two objects for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// In the JNI signature "()V", the empty parentheses mean no parameters and V means a
			// void return, which is the form every JNI constructor has.
			const string __id = "()V";

			// A managed subclass must be created through its own Java class, so that Java calls to
			// overridden members reach the subclass. StartCreateInstance is therefore given
			// GetType() rather than class_ref, and the cached id_ctor, which belongs to the base
			// class, is not used on this path.
			if (GetType () != typeof (SearchData)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance runs the Java constructor on the instance that
				// StartCreateInstance allocated. The two calls must stay in this order, with
				// SetHandle between them, so the wrapper already owns the handle when the
				// constructor runs.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id);
				return;
			}

			// Only the exact SearchData path reaches this lookup, so the cached ID always belongs
			// to class_ref.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef hands the local reference from StartCreateInstance to this wrapper,
			// which keeps its own lasting reference. The caller therefore must not delete it.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// This completes construction of a plain SearchData: the "()V" constructor runs on the
			// new instance through the cached id_ctor.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}


		/// <summary>
		/// Delegate cache for the Java-to-managed path of getAirlineRules. It is built once and
		/// then returned on every request so the same delegate object stays alive.
		/// </summary>
		static Delegate cb_getAirlineRules;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the AirlineRules getter names this method, and the runtime
		/// calls it to fetch the native callback. That happens when a managed subclass overrides
		/// AirlineRules and Java calls getAirlineRules.
		/// </summary>
		static Delegate GetGetAirlineRulesHandler ()
		{
			// The wrapped delegate is created only on the first request. CreateDelegate wraps
			// n_GetAirlineRules so that a managed exception thrown inside it is handled at the
			// boundary and does not unwind through Java frames.
			if (cb_getAirlineRules == null)
				cb_getAirlineRules = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAirlineRules);
			return cb_getAirlineRules;
		}

		/// <summary>
		/// Java calls this entry point with its environment pointer and the receiving object. The
		/// result is a local reference that becomes the return value of the Java method.
		/// </summary>
		static IntPtr n_GetAirlineRules (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference to the receiver belongs to the Java
			// caller. The lookup returns the managed peer, which is the subclass instance whose
			// override should run.
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the property through the virtual member so a subclass override supplies the
			// value. The managed dictionary is then turned into a local Java map reference for the
			// caller.
			return JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineRules>.ToLocalJniHandle (__this.AirlineRules);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the Java-to-managed path of setAirlineRules(Map). It works like
		/// cb_getAirlineRules but for the setter.
		/// </summary>
		static Delegate cb_setAirlineRules_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the AirlineRules setter. The cast to
		/// _JniMarshal_PPL_V matches n_SetAirlineRules_Ljava_util_Map_: environment, receiver and
		/// one reference argument, with no return value.
		/// </summary>
		static Delegate GetSetAirlineRules_Ljava_util_Map_Handler ()
		{
			if (cb_setAirlineRules_Ljava_util_Map_ == null)
				cb_setAirlineRules_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAirlineRules_Ljava_util_Map_);
			return cb_setAirlineRules_Ljava_util_Map_;
		}

		/// <summary>
		/// Java passes the new map as native_airlineRules. The method wraps it and assigns it to
		/// the managed property so that a subclass setter runs.
		/// </summary>
		static void n_SetAirlineRules_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_airlineRules)
		{
			// The receiver reference is borrowed from the JNI call frame, so ownership stays with
			// Java.
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming map reference is also borrowed, so the dictionary built from it must
			// not delete that reference when it is released.
			global::System.Collections.Generic.IDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineRules> value = JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineRules>.FromJniHandle (native_airlineRules, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual setter, so an override in a subclass sees the value first.
			// If the override calls base, the call reaches Java non-virtually.
			__this.AirlineRules = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter method ID for getAirlineRules. It stays zero until the first read and is then
		/// reused.
		/// </summary>
		static IntPtr id_getAirlineRules;
		/// <summary>
		/// Setter method ID for setAirlineRules. It is cached separately from the getter ID because
		/// the two methods have different signatures.
		/// </summary>
		static IntPtr id_setAirlineRules_Ljava_util_Map_;
		/// <summary>
		/// Maps string keys to AirlineRules objects as held by the Java object. Reads and writes go
		/// straight to Java and nothing is stored in this wrapper.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineRules> AirlineRules {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='getAirlineRules' and count(parameter)=0]"
			[Register ("getAirlineRules", "()Ljava/util/Map;", "GetGetAirlineRulesHandler")]
			get {
				// "()Ljava/util/Map;" means a method with no arguments that returns a
				// java.util.Map. The lookup runs against class_ref only the first time this getter
				// is used.
				if (id_getAirlineRules == IntPtr.Zero)
					id_getAirlineRules = JNIEnv.GetMethodID (class_ref, "getAirlineRules", "()Ljava/util/Map;");

				// Exact SearchData instances use the cached ID with normal dispatch. A subclass
				// instead looks the method up on ThresholdClass each time and calls it
				// non-virtually, so a base call inside an override runs the Java implementation
				// instead of coming back to the managed override and recursing.
				if (((object) this).GetType () == ThresholdType)
					return JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineRules>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getAirlineRules), JniHandleOwnership.TransferLocalRef);
				else
					return JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineRules>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAirlineRules", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='setAirlineRules' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, ru.selnelin.core.search.object.AirlineRules&gt;']]"
			[Register ("setAirlineRules", "(Ljava/util/Map;)V", "GetSetAirlineRules_Ljava_util_Map_Handler")]
			set {
				// "(Ljava/util/Map;)V" describes one Map parameter and a void return. That ID is
				// resolved lazily here in the same way as for the getter.
				if (id_setAirlineRules_Ljava_util_Map_ == IntPtr.Zero)
					id_setAirlineRules_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setAirlineRules", "(Ljava/util/Map;)V");
				// Converts the dictionary into a local Java reference that the JNI call can take
				// as an argument. The finally block below releases that reference.
				IntPtr native_value = JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineRules>.ToLocalJniHandle (value);
				try {
					// The argument array holds exactly one JValue because setAirlineRules takes
					// one parameter. It is allocated on the stack, so it lasts only for this call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Uses the same virtual or non-virtual choice as the getter, so a subclass
					// setter that calls base reaches the Java setter only once.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAirlineRules_Ljava_util_Map_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAirlineRules", "(Ljava/util/Map;)V"), __args);
				} finally {
					// Deletes the local reference even if the Java call throws. Without this,
					// repeated sets from a long-running native thread could fill the local
					// reference table.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed dictionary reachable until the Java call has finished
					// using the map it produced.
					GC.KeepAlive (value);
				}
			}
		}


		/// <summary>
		/// Delegate cache for the Java-to-managed path of getAirlines.
		/// </summary>
		static Delegate cb_getAirlines;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the Airlines getter. The delegate is built at
		/// most once and then reused.
		/// </summary>
		static Delegate GetGetAirlinesHandler ()
		{
			if (cb_getAirlines == null)
				cb_getAirlines = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAirlines);
			return cb_getAirlines;
		}

		/// <summary>
		/// Java-side entry point for getAirlines on a subclass peer. It returns the managed
		/// dictionary of AirlineData as a new local Java reference.
		/// </summary>
		static IntPtr n_GetAirlines (IntPtr jnienv, IntPtr native__this)
		{
			// The receiver handle is borrowed, so DoNotTransfer leaves it under Java's control.
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual Airlines getter so a managed override decides the result that Java
			// receives.
			return JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineData>.ToLocalJniHandle (__this.Airlines);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for setAirlines(Map) calls coming from Java.
		/// </summary>
		static Delegate cb_setAirlines_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the Airlines setter.
		/// </summary>
		static Delegate GetSetAirlines_Ljava_util_Map_Handler ()
		{
			if (cb_setAirlines_Ljava_util_Map_ == null)
				cb_setAirlines_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAirlines_Ljava_util_Map_);
			return cb_setAirlines_Ljava_util_Map_;
		}

		/// <summary>
		/// Handles Java calls to setAirlines on a managed subclass by forwarding the map to the
		/// virtual setter.
		/// </summary>
		static void n_SetAirlines_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_airlines)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed map reference as an IDictionary of AirlineData without taking
			// ownership of it.
			global::System.Collections.Generic.IDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineData> value = JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineData>.FromJniHandle (native_airlines, JniHandleOwnership.DoNotTransfer);
			// Assigning through the property runs any subclass override.
			__this.Airlines = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getAirlines. It is zero until the first read.
		/// </summary>
		static IntPtr id_getAirlines;
		/// <summary>
		/// Cached ID of setAirlines. It is zero until the first write.
		/// </summary>
		static IntPtr id_setAirlines_Ljava_util_Map_;
		/// <summary>
		/// Maps string keys to AirlineData values held in the Java object. Each read returns a
		/// dictionary built from the reference that the Java getter returns.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineData> Airlines {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='getAirlines' and count(parameter)=0]"
			[Register ("getAirlines", "()Ljava/util/Map;", "GetGetAirlinesHandler")]
			get {
				// The ID is resolved against class_ref once and reused for every later read on
				// plain SearchData instances.
				if (id_getAirlines == IntPtr.Zero)
					id_getAirlines = JNIEnv.GetMethodID (class_ref, "getAirlines", "()Ljava/util/Map;");

				// TransferLocalRef passes the returned local map reference to the dictionary
				// wrapper. That ownership must not be changed to DoNotTransfer, or the reference
				// would never be released.
				if (((object) this).GetType () == ThresholdType)
					return JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineData>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getAirlines), JniHandleOwnership.TransferLocalRef);
				else
					return JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineData>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAirlines", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='setAirlines' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, ru.selnelin.core.search.object.AirlineData&gt;']]"
			[Register ("setAirlines", "(Ljava/util/Map;)V", "GetSetAirlines_Ljava_util_Map_Handler")]
			set {
				// The setter ID is looked up on first assignment only.
				if (id_setAirlines_Ljava_util_Map_ == IntPtr.Zero)
					id_setAirlines_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setAirlines", "(Ljava/util/Map;)V");
				// Creates the local map reference passed to Java. It has to be created before the
				// try block so the finally block can always delete it.
				IntPtr native_value = JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineData>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					// The JValue carries the raw map reference, so it is valid only until
					// DeleteLocalRef runs in finally.
					__args [0] = new JValue (native_value);
					// Exact type and subclass calls take separate JNI paths, and only the first
					// uses the cached ID.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAirlines_Ljava_util_Map_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAirlines", "(Ljava/util/Map;)V"), __args);
				} finally {
					// Releases the argument reference whether or not the call succeeded.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the source dictionary from being collected while Java may still be
					// reading the map derived from it.
					GC.KeepAlive (value);
				}
			}
		}


		/// <summary>
		/// Delegate cache for Java calls to getAirports.
		/// </summary>
		static Delegate cb_getAirports;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the Airports getter. It creates the delegate
		/// once.
		/// </summary>
		static Delegate GetGetAirportsHandler ()
		{
			if (cb_getAirports == null)
				cb_getAirports = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAirports);
			return cb_getAirports;
		}

		/// <summary>
		/// Returns the managed Airports dictionary to Java as a local reference.
		/// </summary>
		static IntPtr n_GetAirports (IntPtr jnienv, IntPtr native__this)
		{
			// The Java caller owns the receiver handle. This lookup only finds the managed peer
			// for it.
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Airports values are AirportData, and the key type is string, the same as in the
			// other maps.
			return JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirportData>.ToLocalJniHandle (__this.Airports);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls to setAirports.
		/// </summary>
		static Delegate cb_setAirports_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the Airports setter.
		/// </summary>
		static Delegate GetSetAirports_Ljava_util_Map_Handler ()
		{
			if (cb_setAirports_Ljava_util_Map_ == null)
				cb_setAirports_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAirports_Ljava_util_Map_);
			return cb_setAirports_Ljava_util_Map_;
		}

		/// <summary>
		/// Receives a Java map of AirportData and stores it through the managed property.
		/// </summary>
		static void n_SetAirports_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_airports)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The map handle is borrowed from the call frame, so the wrapper must not delete it.
			global::System.Collections.Generic.IDictionary<string, global::RU.Selnelin.Core.Search.Object.AirportData> value = JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirportData>.FromJniHandle (native_airports, JniHandleOwnership.DoNotTransfer);
			// Setting the property runs subclass logic before anything reaches Java.
			__this.Airports = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getAirports method ID.
		/// </summary>
		static IntPtr id_getAirports;
		/// <summary>
		/// Cached setAirports method ID.
		/// </summary>
		static IntPtr id_setAirports_Ljava_util_Map_;
		/// <summary>
		/// String-keyed AirportData map kept by the Java object. Reads and writes are forwarded
		/// through JNI and never cached here.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::RU.Selnelin.Core.Search.Object.AirportData> Airports {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='getAirports' and count(parameter)=0]"
			[Register ("getAirports", "()Ljava/util/Map;", "GetGetAirportsHandler")]
			get {
				// On the first read the "()Ljava/util/Map;" getter is found on class_ref.
				if (id_getAirports == IntPtr.Zero)
					id_getAirports = JNIEnv.GetMethodID (class_ref, "getAirports", "()Ljava/util/Map;");

				// Subclass instances look the method up again on every read, because only exact
				// SearchData instances use the cached ID.
				if (((object) this).GetType () == ThresholdType)
					return JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirportData>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getAirports), JniHandleOwnership.TransferLocalRef);
				else
					return JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirportData>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAirports", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='setAirports' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, ru.selnelin.core.search.object.AirportData&gt;']]"
			[Register ("setAirports", "(Ljava/util/Map;)V", "GetSetAirports_Ljava_util_Map_Handler")]
			set {
				// The setter ID is resolved once and reused for later assignments.
				if (id_setAirports_Ljava_util_Map_ == IntPtr.Zero)
					id_setAirports_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setAirports", "(Ljava/util/Map;)V");
				// The local reference made here lives only until the finally block below.
				IntPtr native_value = JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirportData>.ToLocalJniHandle (value);
				try {
					// This call needs a single JValue, one for each Java parameter.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// The virtual or non-virtual choice keeps base calls from a subclass override
					// from recursing.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAirports_Ljava_util_Map_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAirports", "(Ljava/util/Map;)V"), __args);
				} finally {
					// Local reference cleanup that runs on both success and failure.
					JNIEnv.DeleteLocalRef (native_value);
					// The managed dictionary stays reachable until the Java setter returns.
					GC.KeepAlive (value);
				}
			}
		}


		/// <summary>
		/// Delegate cache for Java calls to getCheapestProposal. CheapestProposal is read-only, so
		/// there is no setter callback.
		/// </summary>
		static Delegate cb_getCheapestProposal;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the CheapestProposal getter.
		/// </summary>
		static Delegate GetGetCheapestProposalHandler ()
		{
			if (cb_getCheapestProposal == null)
				cb_getCheapestProposal = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCheapestProposal);
			return cb_getCheapestProposal;
		}

		/// <summary>
		/// Returns the Proposal chosen by the managed getter to a Java caller.
		/// </summary>
		static IntPtr n_GetCheapestProposal (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the Proposal's Java object,
			// which the JNI caller then owns.
			return JNIEnv.ToLocalJniHandle (__this.CheapestProposal);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getCheapestProposal, whose JNI signature returns an
		/// ru/selnelin/core/search/object/Proposal object.
		/// </summary>
		static IntPtr id_getCheapestProposal;
		/// <summary>
		/// Read-only view of the Proposal the Java object reports as cheapest. There is no binding
		/// here to set it.
		/// </summary>
		public virtual global::RU.Selnelin.Core.Search.Object.Proposal CheapestProposal {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='getCheapestProposal' and count(parameter)=0]"
			[Register ("getCheapestProposal", "()Lru/selnelin/core/search/object/Proposal;", "GetGetCheapestProposalHandler")]
			get {
				// The L...; form in "()Lru/selnelin/core/search/object/Proposal;" names a Java
				// class as the return type. The method ID for it is resolved once.
				if (id_getCheapestProposal == IntPtr.Zero)
					id_getCheapestProposal = JNIEnv.GetMethodID (class_ref, "getCheapestProposal", "()Lru/selnelin/core/search/object/Proposal;");

				// GetObject with TransferLocalRef wraps the returned object and takes over the
				// local reference. If a managed peer for that Java object is already registered,
				// GetObject can return it.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Proposal> (JNIEnv.CallObjectMethod  (Handle, id_getCheapestProposal), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Proposal> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCheapestProposal", "()Lru/selnelin/core/search/object/Proposal;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getCreditPartner.
		/// </summary>
		static Delegate cb_getCreditPartner;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the CreditPartner getter.
		/// </summary>
		static Delegate GetGetCreditPartnerHandler ()
		{
			if (cb_getCreditPartner == null)
				cb_getCreditPartner = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCreditPartner);
			return cb_getCreditPartner;
		}

		/// <summary>
		/// Returns the managed CreditPartner to Java as a local reference.
		/// </summary>
		static IntPtr n_GetCreditPartner (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property so that a subclass override decides the object
			// handed back.
			return JNIEnv.ToLocalJniHandle (__this.CreditPartner);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls to setCreditPartner.
		/// </summary>
		static Delegate cb_setCreditPartner_Lru_selnelin_core_search_object_CreditPartner_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the CreditPartner setter. The delegate type
		/// takes one reference argument and returns nothing.
		/// </summary>
		static Delegate GetSetCreditPartner_Lru_selnelin_core_search_object_CreditPartner_Handler ()
		{
			if (cb_setCreditPartner_Lru_selnelin_core_search_object_CreditPartner_ == null)
				cb_setCreditPartner_Lru_selnelin_core_search_object_CreditPartner_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCreditPartner_Lru_selnelin_core_search_object_CreditPartner_);
			return cb_setCreditPartner_Lru_selnelin_core_search_object_CreditPartner_;
		}

		/// <summary>
		/// Forwards a CreditPartner passed from Java to the managed setter.
		/// </summary>
		static void n_SetCreditPartner_Lru_selnelin_core_search_object_CreditPartner_ (IntPtr jnienv, IntPtr native__this, IntPtr native_creditPartner)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped as a CreditPartner without taking ownership, because the JNI
			// frame still owns native_creditPartner.
			global::RU.Selnelin.Core.Search.Object.CreditPartner value = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.CreditPartner> (native_creditPartner, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual property so that an override can act on the value.
			__this.CreditPartner = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getCreditPartner method ID.
		/// </summary>
		static IntPtr id_getCreditPartner;
		/// <summary>
		/// Cached setCreditPartner method ID.
		/// </summary>
		static IntPtr id_setCreditPartner_Lru_selnelin_core_search_object_CreditPartner_;
		/// <summary>
		/// CreditPartner object held by the Java instance. The getter wraps what Java returns and
		/// the setter passes the value's Java handle.
		/// </summary>
		public virtual unsafe global::RU.Selnelin.Core.Search.Object.CreditPartner CreditPartner {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='getCreditPartner' and count(parameter)=0]"
			[Register ("getCreditPartner", "()Lru/selnelin/core/search/object/CreditPartner;", "GetGetCreditPartnerHandler")]
			get {
				// The getter ID is looked up once against class_ref.
				if (id_getCreditPartner == IntPtr.Zero)
					id_getCreditPartner = JNIEnv.GetMethodID (class_ref, "getCreditPartner", "()Lru/selnelin/core/search/object/CreditPartner;");

				// Like the other getters, it chooses normal or non-virtual dispatch by comparing
				// the runtime type with ThresholdType.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.CreditPartner> (JNIEnv.CallObjectMethod  (Handle, id_getCreditPartner), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.CreditPartner> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCreditPartner", "()Lru/selnelin/core/search/object/CreditPartner;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='setCreditPartner' and count(parameter)=1 and parameter[1][@type='ru.selnelin.core.search.object.CreditPartner']]"
			[Register ("setCreditPartner", "(Lru/selnelin/core/search/object/CreditPartner;)V", "GetSetCreditPartner_Lru_selnelin_core_search_object_CreditPartner_Handler")]
			set {
				if (id_setCreditPartner_Lru_selnelin_core_search_object_CreditPartner_ == IntPtr.Zero)
					id_setCreditPartner_Lru_selnelin_core_search_object_CreditPartner_ = JNIEnv.GetMethodID (class_ref, "setCreditPartner", "(Lru/selnelin/core/search/object/CreditPartner;)V");

				// Unlike the map and string setters, this setter creates no local reference, so
				// nothing has to be deleted in a finally block.
				JValue* __args = stackalloc JValue [1];
				// The JValue takes the existing Java handle of the CreditPartner peer directly.
				__args [0] = new JValue (value);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCreditPartner_Lru_selnelin_core_search_object_CreditPartner_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCreditPartner", "(Lru/selnelin/core/search/object/CreditPartner;)V"), __args);
				// Keeps the CreditPartner wrapper alive until the Java call returns, because
				// collecting it earlier could release the handle passed in __args.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getCurrencies.
		/// </summary>
		static Delegate cb_getCurrencies;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the Currencies getter.
		/// </summary>
		static Delegate GetGetCurrenciesHandler ()
		{
			if (cb_getCurrencies == null)
				cb_getCurrencies = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrencies);
			return cb_getCurrencies;
		}

		/// <summary>
		/// Returns the managed Currencies dictionary to Java as a local map reference.
		/// </summary>
		static IntPtr n_GetCurrencies (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Values are boxed Java.Lang.Double objects, not C# doubles, matching a
			// java.util.Map<String, Double> on the Java side.
			return JavaDictionary<string, global::Java.Lang.Double>.ToLocalJniHandle (__this.Currencies);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls to setCurrencies.
		/// </summary>
		static Delegate cb_setCurrencies_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the Currencies setter.
		/// </summary>
		static Delegate GetSetCurrencies_Ljava_util_Map_Handler ()
		{
			if (cb_setCurrencies_Ljava_util_Map_ == null)
				cb_setCurrencies_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCurrencies_Ljava_util_Map_);
			return cb_setCurrencies_Ljava_util_Map_;
		}

		/// <summary>
		/// Receives a Java map of string keys to Double values and hands it to the managed setter.
		/// </summary>
		static void n_SetCurrencies_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_currencies)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed map without taking ownership. Its values stay Java.Lang.Double
			// objects.
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double> value = JavaDictionary<string, global::Java.Lang.Double>.FromJniHandle (native_currencies, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the wrapped dictionary.
			__this.Currencies = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getCurrencies method ID.
		/// </summary>
		static IntPtr id_getCurrencies;
		/// <summary>
		/// Cached setCurrencies method ID.
		/// </summary>
		static IntPtr id_setCurrencies_Ljava_util_Map_;
		/// <summary>
		/// String-to-Double map held by the Java object. A value read from it is a Java.Lang.Double
		/// wrapper, not a C# double.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double> Currencies {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='getCurrencies' and count(parameter)=0]"
			[Register ("getCurrencies", "()Ljava/util/Map;", "GetGetCurrenciesHandler")]
			get {
				// The Map-returning getter is found once on class_ref.
				if (id_getCurrencies == IntPtr.Zero)
					id_getCurrencies = JNIEnv.GetMethodID (class_ref, "getCurrencies", "()Ljava/util/Map;");

				// The returned local reference is owned by the new dictionary wrapper because
				// TransferLocalRef is passed.
				if (((object) this).GetType () == ThresholdType)
					return JavaDictionary<string, global::Java.Lang.Double>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getCurrencies), JniHandleOwnership.TransferLocalRef);
				else
					return JavaDictionary<string, global::Java.Lang.Double>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrencies", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='setCurrencies' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Double&gt;']]"
			[Register ("setCurrencies", "(Ljava/util/Map;)V", "GetSetCurrencies_Ljava_util_Map_Handler")]
			set {
				// The setter ID is resolved on first use.
				if (id_setCurrencies_Ljava_util_Map_ == IntPtr.Zero)
					id_setCurrencies_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setCurrencies", "(Ljava/util/Map;)V");
				// Creates the temporary Java map reference that the JNI call takes as its
				// argument.
				IntPtr native_value = JavaDictionary<string, global::Java.Lang.Double>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Subclass calls go through the non-virtual path to the Java setter.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCurrencies_Ljava_util_Map_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCurrencies", "(Ljava/util/Map;)V"), __args);
				} finally {
					// Deletes the temporary reference in every case.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the caller's dictionary reachable for the length of the call.
					GC.KeepAlive (value);
				}
			}
		}


		/// <summary>
		/// Delegate cache for Java calls to getGatesInfo.
		/// </summary>
		static Delegate cb_getGatesInfo;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the GatesInfo getter.
		/// </summary>
		static Delegate GetGetGatesInfoHandler ()
		{
			if (cb_getGatesInfo == null)
				cb_getGatesInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGatesInfo);
			return cb_getGatesInfo;
		}

		/// <summary>
		/// Returns the managed GatesInfo dictionary to Java.
		/// </summary>
		static IntPtr n_GetGatesInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The map values are GateData objects keyed by string.
			return JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.GateData>.ToLocalJniHandle (__this.GatesInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls to setGatesInfo.
		/// </summary>
		static Delegate cb_setGatesInfo_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the GatesInfo setter.
		/// </summary>
		static Delegate GetSetGatesInfo_Ljava_util_Map_Handler ()
		{
			if (cb_setGatesInfo_Ljava_util_Map_ == null)
				cb_setGatesInfo_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGatesInfo_Ljava_util_Map_);
			return cb_setGatesInfo_Ljava_util_Map_;
		}

		/// <summary>
		/// Passes a Java map of GateData to the managed GatesInfo setter.
		/// </summary>
		static void n_SetGatesInfo_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gatesInfo)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming reference stays owned by Java, so DoNotTransfer is used.
			global::System.Collections.Generic.IDictionary<string, global::RU.Selnelin.Core.Search.Object.GateData> value = JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.GateData>.FromJniHandle (native_gatesInfo, JniHandleOwnership.DoNotTransfer);
			// Goes through the property so that an override runs.
			__this.GatesInfo = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getGatesInfo method ID.
		/// </summary>
		static IntPtr id_getGatesInfo;
		/// <summary>
		/// Cached setGatesInfo method ID.
		/// </summary>
		static IntPtr id_setGatesInfo_Ljava_util_Map_;
		/// <summary>
		/// String-keyed GateData map held in the Java object. Each read wraps whatever map
		/// reference the Java getter returns at that moment.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::RU.Selnelin.Core.Search.Object.GateData> GatesInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='getGatesInfo' and count(parameter)=0]"
			[Register ("getGatesInfo", "()Ljava/util/Map;", "GetGetGatesInfoHandler")]
			get {
				// The getter ID is looked up on first read.
				if (id_getGatesInfo == IntPtr.Zero)
					id_getGatesInfo = JNIEnv.GetMethodID (class_ref, "getGatesInfo", "()Ljava/util/Map;");

				// The type comparison decides between the cached ID and a fresh lookup on
				// ThresholdClass.
				if (((object) this).GetType () == ThresholdType)
					return JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.GateData>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getGatesInfo), JniHandleOwnership.TransferLocalRef);
				else
					return JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.GateData>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGatesInfo", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='setGatesInfo' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, ru.selnelin.core.search.object.GateData&gt;']]"
			[Register ("setGatesInfo", "(Ljava/util/Map;)V", "GetSetGatesInfo_Ljava_util_Map_Handler")]
			set {
				// The setter ID is resolved lazily.
				if (id_setGatesInfo_Ljava_util_Map_ == IntPtr.Zero)
					id_setGatesInfo_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setGatesInfo", "(Ljava/util/Map;)V");
				// Temporary local map reference for the call. It is released in finally.
				IntPtr native_value = JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.GateData>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Base calls from a subclass reach the Java setter directly through the
					// non-virtual path.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setGatesInfo_Ljava_util_Map_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGatesInfo", "(Ljava/util/Map;)V"), __args);
				} finally {
					// Local reference cleanup that always runs.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the dictionary alive until Java returns.
					GC.KeepAlive (value);
				}
			}
		}


		/// <summary>
		/// Delegate cache for Java calls to isComplexSearch. The value is read-only, so there is no
		/// setter.
		/// </summary>
		static Delegate cb_isComplexSearch;
#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PP_Z cast matches n_IsComplexSearch, which takes the environment and
		/// receiver and returns a bool.
		/// </summary>
		static Delegate GetIsComplexSearchHandler ()
		{
			if (cb_isComplexSearch == null)
				cb_isComplexSearch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsComplexSearch);
			return cb_isComplexSearch;
		}

		/// <summary>
		/// Returns a primitive bool straight to Java, so no reference has to be made or freed.
		/// </summary>
		static bool n_IsComplexSearch (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A subclass override of IsComplexSearch supplies the value that Java receives.
			return __this.IsComplexSearch;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached isComplexSearch method ID. The JNI signature "()Z" means no arguments and a
		/// boolean return.
		/// </summary>
		static IntPtr id_isComplexSearch;
		/// <summary>
		/// Read-only flag reported by the Java object. There is no binding here to change it.
		/// </summary>
		public virtual bool IsComplexSearch {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='isComplexSearch' and count(parameter)=0]"
			[Register ("isComplexSearch", "()Z", "GetIsComplexSearchHandler")]
			get {
				if (id_isComplexSearch == IntPtr.Zero)
					id_isComplexSearch = JNIEnv.GetMethodID (class_ref, "isComplexSearch", "()Z");

				// CallBooleanMethod returns the JNI boolean as a C# bool, so no wrapping or
				// reference handling is needed.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isComplexSearch);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isComplexSearch", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getMinPrice.
		/// </summary>
		static Delegate cb_getMinPrice;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the MinPrice getter.
		/// </summary>
		static Delegate GetGetMinPriceHandler ()
		{
			if (cb_getMinPrice == null)
				cb_getMinPrice = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMinPrice);
			return cb_getMinPrice;
		}

		/// <summary>
		/// Returns the managed MinPrice to Java as a local reference to a java.lang.Integer.
		/// </summary>
		static IntPtr n_GetMinPrice (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value is a boxed Java Integer object, not an int, so it crosses the boundary as
			// a reference.
			return JNIEnv.ToLocalJniHandle (__this.MinPrice);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls to setMinPrice.
		/// </summary>
		static Delegate cb_setMinPrice_Ljava_lang_Integer_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the MinPrice setter.
		/// </summary>
		static Delegate GetSetMinPrice_Ljava_lang_Integer_Handler ()
		{
			if (cb_setMinPrice_Ljava_lang_Integer_ == null)
				cb_setMinPrice_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMinPrice_Ljava_lang_Integer_);
			return cb_setMinPrice_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Forwards an Integer argument from Java to the managed MinPrice setter.
		/// </summary>
		static void n_SetMinPrice_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_minPrice)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed Integer reference as a Java.Lang.Integer, leaving ownership with
			// the caller.
			global::Java.Lang.Integer value = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_minPrice, JniHandleOwnership.DoNotTransfer);
			// Setting the property runs any override.
			__this.MinPrice = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getMinPrice method ID.
		/// </summary>
		static IntPtr id_getMinPrice;
		/// <summary>
		/// Cached setMinPrice method ID.
		/// </summary>
		static IntPtr id_setMinPrice_Ljava_lang_Integer_;
		/// <summary>
		/// Price held by the Java object as a boxed Java.Lang.Integer. Because it is an object
		/// reference and not an int, it can hold no value at all.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer MinPrice {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='getMinPrice' and count(parameter)=0]"
			[Register ("getMinPrice", "()Ljava/lang/Integer;", "GetGetMinPriceHandler")]
			get {
				// The getter ID is found once, using the signature "()Ljava/lang/Integer;".
				if (id_getMinPrice == IntPtr.Zero)
					id_getMinPrice = JNIEnv.GetMethodID (class_ref, "getMinPrice", "()Ljava/lang/Integer;");

				// Wraps the returned Integer and takes over its local reference.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod  (Handle, id_getMinPrice), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMinPrice", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='setMinPrice' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
			[Register ("setMinPrice", "(Ljava/lang/Integer;)V", "GetSetMinPrice_Ljava_lang_Integer_Handler")]
			set {
				if (id_setMinPrice_Ljava_lang_Integer_ == IntPtr.Zero)
					id_setMinPrice_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setMinPrice", "(Ljava/lang/Integer;)V");

				JValue* __args = stackalloc JValue [1];
				// Passes the Integer wrapper's existing Java handle, so no new local reference is
				// created.
				__args [0] = new JValue (value);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setMinPrice_Ljava_lang_Integer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMinPrice", "(Ljava/lang/Integer;)V"), __args);
				// Keeps the Integer wrapper alive until the Java call returns, so its handle stays
				// valid while Java uses it.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getMinPriceWithoutMagic.
		/// </summary>
		static Delegate cb_getMinPriceWithoutMagic;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the MinPriceWithoutMagic getter.
		/// </summary>
		static Delegate GetGetMinPriceWithoutMagicHandler ()
		{
			if (cb_getMinPriceWithoutMagic == null)
				cb_getMinPriceWithoutMagic = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMinPriceWithoutMagic);
			return cb_getMinPriceWithoutMagic;
		}

		/// <summary>
		/// Returns the managed MinPriceWithoutMagic Integer to Java as a local reference.
		/// </summary>
		static IntPtr n_GetMinPriceWithoutMagic (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed getter runs first, so a subclass can supply its own value.
			return JNIEnv.ToLocalJniHandle (__this.MinPriceWithoutMagic);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls to setMinPriceWithoutMagic.
		/// </summary>
		static Delegate cb_setMinPriceWithoutMagic_Ljava_lang_Integer_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the MinPriceWithoutMagic setter.
		/// </summary>
		static Delegate GetSetMinPriceWithoutMagic_Ljava_lang_Integer_Handler ()
		{
			if (cb_setMinPriceWithoutMagic_Ljava_lang_Integer_ == null)
				cb_setMinPriceWithoutMagic_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMinPriceWithoutMagic_Ljava_lang_Integer_);
			return cb_setMinPriceWithoutMagic_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Forwards a Java Integer to the managed MinPriceWithoutMagic setter.
		/// </summary>
		static void n_SetMinPriceWithoutMagic_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_minPriceWithoutMagic)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference is borrowed, so DoNotTransfer is used.
			global::Java.Lang.Integer value = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_minPriceWithoutMagic, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property lets an override see the value.
			__this.MinPriceWithoutMagic = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getMinPriceWithoutMagic method ID.
		/// </summary>
		static IntPtr id_getMinPriceWithoutMagic;
		/// <summary>
		/// Cached setMinPriceWithoutMagic method ID.
		/// </summary>
		static IntPtr id_setMinPriceWithoutMagic_Ljava_lang_Integer_;
		/// <summary>
		/// Second boxed Integer price on the Java object, kept apart from MinPrice. It is read and
		/// written the same way as MinPrice.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer MinPriceWithoutMagic {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='getMinPriceWithoutMagic' and count(parameter)=0]"
			[Register ("getMinPriceWithoutMagic", "()Ljava/lang/Integer;", "GetGetMinPriceWithoutMagicHandler")]
			get {
				// The getter ID is looked up once.
				if (id_getMinPriceWithoutMagic == IntPtr.Zero)
					id_getMinPriceWithoutMagic = JNIEnv.GetMethodID (class_ref, "getMinPriceWithoutMagic", "()Ljava/lang/Integer;");

				// Subclass reads use a method ID looked up on ThresholdClass and a non-virtual
				// call.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod  (Handle, id_getMinPriceWithoutMagic), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMinPriceWithoutMagic", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='setMinPriceWithoutMagic' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
			[Register ("setMinPriceWithoutMagic", "(Ljava/lang/Integer;)V", "GetSetMinPriceWithoutMagic_Ljava_lang_Integer_Handler")]
			set {
				if (id_setMinPriceWithoutMagic_Ljava_lang_Integer_ == IntPtr.Zero)
					id_setMinPriceWithoutMagic_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setMinPriceWithoutMagic", "(Ljava/lang/Integer;)V");

				// A single JValue holding the Integer's Java handle.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The same dispatch choice as the other setters.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setMinPriceWithoutMagic_Ljava_lang_Integer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMinPriceWithoutMagic", "(Ljava/lang/Integer;)V"), __args);
				// The Integer wrapper is kept alive until after the call.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to isOpenJaw.
		/// </summary>
		static Delegate cb_isOpenJaw;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the OpenJaw getter.
		/// </summary>
		static Delegate GetIsOpenJawHandler ()
		{
			if (cb_isOpenJaw == null)
				cb_isOpenJaw = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOpenJaw);
			return cb_isOpenJaw;
		}

		/// <summary>
		/// Returns the managed OpenJaw value to Java as a primitive boolean.
		/// </summary>
		static bool n_IsOpenJaw (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual getter is used, so an override decides the result.
			return __this.OpenJaw;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls to setOpenJaw(boolean). The _JniMarshal_PPZ_V cast takes a
		/// bool argument and returns nothing.
		/// </summary>
		static Delegate cb_setOpenJaw_Z;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the OpenJaw setter.
		/// </summary>
		static Delegate GetSetOpenJaw_ZHandler ()
		{
			if (cb_setOpenJaw_Z == null)
				cb_setOpenJaw_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetOpenJaw_Z);
			return cb_setOpenJaw_Z;
		}

		/// <summary>
		/// Java passes the flag as a plain bool, which is assigned directly without any wrapping.
		/// </summary>
		static void n_SetOpenJaw_Z (IntPtr jnienv, IntPtr native__this, bool openJaw)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the property so that a subclass setter runs.
			__this.OpenJaw = openJaw;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached isOpenJaw method ID, signature "()Z".
		/// </summary>
		static IntPtr id_isOpenJaw;
		/// <summary>
		/// Cached setOpenJaw method ID, signature "(Z)V", which takes one boolean and returns void.
		/// </summary>
		static IntPtr id_setOpenJaw_Z;
		/// <summary>
		/// Boolean flag of the Java object, read through isOpenJaw and written through setOpenJaw.
		/// </summary>
		public virtual unsafe bool OpenJaw {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='isOpenJaw' and count(parameter)=0]"
			[Register ("isOpenJaw", "()Z", "GetIsOpenJawHandler")]
			get {
				if (id_isOpenJaw == IntPtr.Zero)
					id_isOpenJaw = JNIEnv.GetMethodID (class_ref, "isOpenJaw", "()Z");

				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isOpenJaw);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isOpenJaw", "()Z"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='setOpenJaw' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setOpenJaw", "(Z)V", "GetSetOpenJaw_ZHandler")]
			set {
				if (id_setOpenJaw_Z == IntPtr.Zero)
					id_setOpenJaw_Z = JNIEnv.GetMethodID (class_ref, "setOpenJaw", "(Z)V");

				// A primitive bool needs no reference management, so this setter has no
				// try/finally and no GC.KeepAlive.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Plain SearchData uses the cached ID, while subclasses call setOpenJaw
				// non-virtually on ThresholdClass.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setOpenJaw_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOpenJaw", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getProposals.
		/// </summary>
		static Delegate cb_getProposals;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the Proposals getter.
		/// </summary>
		static Delegate GetGetProposalsHandler ()
		{
			if (cb_getProposals == null)
				cb_getProposals = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProposals);
			return cb_getProposals;
		}

		/// <summary>
		/// Returns the managed Proposals list to Java as a local java.util.List reference.
		/// </summary>
		static IntPtr n_GetProposals (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList, not JavaDictionary, turns the IList into a Java list reference.
			return JavaList<global::RU.Selnelin.Core.Search.Object.Proposal>.ToLocalJniHandle (__this.Proposals);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls to setProposals.
		/// </summary>
		static Delegate cb_setProposals_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the Proposals setter.
		/// </summary>
		static Delegate GetSetProposals_Ljava_util_List_Handler ()
		{
			if (cb_setProposals_Ljava_util_List_ == null)
				cb_setProposals_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetProposals_Ljava_util_List_);
			return cb_setProposals_Ljava_util_List_;
		}

		/// <summary>
		/// Wraps a Java list of Proposal and gives it to the managed setter.
		/// </summary>
		static void n_SetProposals_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_proposals)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The list reference stays owned by Java because DoNotTransfer is used.
			global::System.Collections.Generic.IList<global::RU.Selnelin.Core.Search.Object.Proposal> value = JavaList<global::RU.Selnelin.Core.Search.Object.Proposal>.FromJniHandle (native_proposals, JniHandleOwnership.DoNotTransfer);
			// Assignment runs any subclass override of Proposals.
			__this.Proposals = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getProposals method ID, signature "()Ljava/util/List;".
		/// </summary>
		static IntPtr id_getProposals;
		/// <summary>
		/// Cached setProposals method ID, signature "(Ljava/util/List;)V".
		/// </summary>
		static IntPtr id_setProposals_Ljava_util_List_;
		/// <summary>
		/// List of Proposal objects held by the Java instance. A read returns an IList built from
		/// the reference that the Java getter returns.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::RU.Selnelin.Core.Search.Object.Proposal> Proposals {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='getProposals' and count(parameter)=0]"
			[Register ("getProposals", "()Ljava/util/List;", "GetGetProposalsHandler")]
			get {
				// The ID is looked up once against class_ref.
				if (id_getProposals == IntPtr.Zero)
					id_getProposals = JNIEnv.GetMethodID (class_ref, "getProposals", "()Ljava/util/List;");

				// The list wrapper takes over the returned local reference through
				// TransferLocalRef.
				if (((object) this).GetType () == ThresholdType)
					return JavaList<global::RU.Selnelin.Core.Search.Object.Proposal>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getProposals), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::RU.Selnelin.Core.Search.Object.Proposal>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProposals", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='setProposals' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;ru.selnelin.core.search.object.Proposal&gt;']]"
			[Register ("setProposals", "(Ljava/util/List;)V", "GetSetProposals_Ljava_util_List_Handler")]
			set {
				if (id_setProposals_Ljava_util_List_ == IntPtr.Zero)
					id_setProposals_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setProposals", "(Ljava/util/List;)V");
				// Produces the local list reference passed to Java. The finally block releases it.
				IntPtr native_value = JavaList<global::RU.Selnelin.Core.Search.Object.Proposal>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Dispatch depends on whether the runtime type equals ThresholdType.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setProposals_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProposals", "(Ljava/util/List;)V"), __args);
				} finally {
					// Deletes the temporary list reference even when the call fails.
					JNIEnv.DeleteLocalRef (native_value);
					GC.KeepAlive (value);
				}
			}
		}


		/// <summary>
		/// Delegate cache for Java calls to getSearchCompletionTime.
		/// </summary>
		static Delegate cb_getSearchCompletionTime;
#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PP_J cast matches a method that returns a long (JNI type J).
		/// </summary>
		static Delegate GetGetSearchCompletionTimeHandler ()
		{
			if (cb_getSearchCompletionTime == null)
				cb_getSearchCompletionTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSearchCompletionTime);
			return cb_getSearchCompletionTime;
		}

		/// <summary>
		/// Returns the managed long directly to Java with no reference handling.
		/// </summary>
		static long n_GetSearchCompletionTime (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value comes from the virtual getter, so an override can change it.
			return __this.SearchCompletionTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls to setSearchCompletionTime(long).
		/// </summary>
		static Delegate cb_setSearchCompletionTime_J;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the SearchCompletionTime setter.
		/// </summary>
		static Delegate GetSetSearchCompletionTime_JHandler ()
		{
			if (cb_setSearchCompletionTime_J == null)
				cb_setSearchCompletionTime_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetSearchCompletionTime_J);
			return cb_setSearchCompletionTime_J;
		}

		/// <summary>
		/// Java passes the long by value, and it is assigned to the property unchanged.
		/// </summary>
		static void n_SetSearchCompletionTime_J (IntPtr jnienv, IntPtr native__this, long searchCompletionTime)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Setting the property runs any subclass override.
			__this.SearchCompletionTime = searchCompletionTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getSearchCompletionTime method ID, signature "()J".
		/// </summary>
		static IntPtr id_getSearchCompletionTime;
		/// <summary>
		/// Cached setSearchCompletionTime method ID, signature "(J)V".
		/// </summary>
		static IntPtr id_setSearchCompletionTime_J;
		/// <summary>
		/// 64-bit value stored on the Java object. It is passed both ways as a Java long with no
		/// conversion.
		/// </summary>
		public virtual unsafe long SearchCompletionTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='getSearchCompletionTime' and count(parameter)=0]"
			[Register ("getSearchCompletionTime", "()J", "GetGetSearchCompletionTimeHandler")]
			get {
				if (id_getSearchCompletionTime == IntPtr.Zero)
					id_getSearchCompletionTime = JNIEnv.GetMethodID (class_ref, "getSearchCompletionTime", "()J");

				// CallLongMethod returns the Java long as a C# long, which is 64 bits on both
				// sides.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallLongMethod  (Handle, id_getSearchCompletionTime);
				else
					return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSearchCompletionTime", "()J"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='setSearchCompletionTime' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setSearchCompletionTime", "(J)V", "GetSetSearchCompletionTime_JHandler")]
			set {
				if (id_setSearchCompletionTime_J == IntPtr.Zero)
					id_setSearchCompletionTime_J = JNIEnv.GetMethodID (class_ref, "setSearchCompletionTime", "(J)V");

				JValue* __args = stackalloc JValue [1];
				// The long is placed in a JValue by value, so nothing needs releasing afterwards.
				__args [0] = new JValue (value);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSearchCompletionTime_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSearchCompletionTime", "(J)V"), __args);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getSearchId.
		/// </summary>
		static Delegate cb_getSearchId;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the SearchId getter.
		/// </summary>
		static Delegate GetGetSearchIdHandler ()
		{
			if (cb_getSearchId == null)
				cb_getSearchId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchId);
			return cb_getSearchId;
		}

		/// <summary>
		/// Returns the managed SearchId to Java as a newly created Java string.
		/// </summary>
		static IntPtr n_GetSearchId (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a Java string holding a copy of the C# string's characters and
			// returns a local reference, which the Java caller owns as the return value.
			return JNIEnv.NewString (__this.SearchId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls to setSearchId.
		/// </summary>
		static Delegate cb_setSearchId_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the SearchId setter.
		/// </summary>
		static Delegate GetSetSearchId_Ljava_lang_String_Handler ()
		{
			if (cb_setSearchId_Ljava_lang_String_ == null)
				cb_setSearchId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSearchId_Ljava_lang_String_);
			return cb_setSearchId_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming Java string to a C# string and passes it to the managed setter.
		/// </summary>
		static void n_SetSearchId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchId)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer reads the characters without deleting the borrowed string reference.
			string value = JNIEnv.GetString (native_searchId, JniHandleOwnership.DoNotTransfer);
			// The virtual setter receives the converted string.
			__this.SearchId = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getSearchId method ID, signature "()Ljava/lang/String;".
		/// </summary>
		static IntPtr id_getSearchId;
		/// <summary>
		/// Cached setSearchId method ID, signature "(Ljava/lang/String;)V".
		/// </summary>
		static IntPtr id_setSearchId_Ljava_lang_String_;
		/// <summary>
		/// Identifier string held by the Java object. Each access copies characters across the
		/// boundary in one direction.
		/// </summary>
		public virtual unsafe string SearchId {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='getSearchId' and count(parameter)=0]"
			[Register ("getSearchId", "()Ljava/lang/String;", "GetGetSearchIdHandler")]
			get {
				if (id_getSearchId == IntPtr.Zero)
					id_getSearchId = JNIEnv.GetMethodID (class_ref, "getSearchId", "()Ljava/lang/String;");

				// GetString copies the returned Java string into a C# string. TransferLocalRef
				// then lets it release the local reference, so nothing leaks per read.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSearchId), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSearchId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='setSearchId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setSearchId", "(Ljava/lang/String;)V", "GetSetSearchId_Ljava_lang_String_Handler")]
			set {
				if (id_setSearchId_Ljava_lang_String_ == IntPtr.Zero)
					id_setSearchId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSearchId", "(Ljava/lang/String;)V");
				// NewString makes a fresh Java string for the argument. It must be created before
				// the try block so the finally block can always delete it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSearchId_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSearchId", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deletes the temporary Java string. No GC.KeepAlive is needed, because the
					// JNI argument is the new Java string and not a handle owned by a managed
					// wrapper.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getSegments.
		/// </summary>
		static Delegate cb_getSegments;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the Segments getter.
		/// </summary>
		static Delegate GetGetSegmentsHandler ()
		{
			if (cb_getSegments == null)
				cb_getSegments = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSegments);
			return cb_getSegments;
		}

		/// <summary>
		/// Returns the managed Segments list to Java as a local reference.
		/// </summary>
		static IntPtr n_GetSegments (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Elements are ResultsSegment objects, and the list is converted with JavaList.
			return JavaList<global::RU.Selnelin.Core.Search.Object.ResultsSegment>.ToLocalJniHandle (__this.Segments);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls to setSegments.
		/// </summary>
		static Delegate cb_setSegments_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the Segments setter.
		/// </summary>
		static Delegate GetSetSegments_Ljava_util_List_Handler ()
		{
			if (cb_setSegments_Ljava_util_List_ == null)
				cb_setSegments_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSegments_Ljava_util_List_);
			return cb_setSegments_Ljava_util_List_;
		}

		/// <summary>
		/// Wraps a Java list of ResultsSegment and forwards it to the managed setter.
		/// </summary>
		static void n_SetSegments_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_segments)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The list reference is borrowed from the caller.
			global::System.Collections.Generic.IList<global::RU.Selnelin.Core.Search.Object.ResultsSegment> value = JavaList<global::RU.Selnelin.Core.Search.Object.ResultsSegment>.FromJniHandle (native_segments, JniHandleOwnership.DoNotTransfer);
			// Goes through the property so that an override runs.
			__this.Segments = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getSegments method ID.
		/// </summary>
		static IntPtr id_getSegments;
		/// <summary>
		/// Cached setSegments method ID.
		/// </summary>
		static IntPtr id_setSegments_Ljava_util_List_;
		/// <summary>
		/// List of ResultsSegment objects held by the Java instance. It is read and written through
		/// JNI in the same way as Proposals.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::RU.Selnelin.Core.Search.Object.ResultsSegment> Segments {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='getSegments' and count(parameter)=0]"
			[Register ("getSegments", "()Ljava/util/List;", "GetGetSegmentsHandler")]
			get {
				// The getter ID is resolved once.
				if (id_getSegments == IntPtr.Zero)
					id_getSegments = JNIEnv.GetMethodID (class_ref, "getSegments", "()Ljava/util/List;");

				// The returned list reference is handed to the wrapper through TransferLocalRef.
				if (((object) this).GetType () == ThresholdType)
					return JavaList<global::RU.Selnelin.Core.Search.Object.ResultsSegment>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSegments), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::RU.Selnelin.Core.Search.Object.ResultsSegment>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSegments", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='setSegments' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;ru.selnelin.core.search.object.ResultsSegment&gt;']]"
			[Register ("setSegments", "(Ljava/util/List;)V", "GetSetSegments_Ljava_util_List_Handler")]
			set {
				if (id_setSegments_Ljava_util_List_ == IntPtr.Zero)
					id_setSegments_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setSegments", "(Ljava/util/List;)V");
				// The temporary list reference is created here and deleted in finally.
				IntPtr native_value = JavaList<global::RU.Selnelin.Core.Search.Object.ResultsSegment>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSegments_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSegments", "(Ljava/util/List;)V"), __args);
				} finally {
					// Cleanup that always runs.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the source list reachable until the Java call returns.
					GC.KeepAlive (value);
				}
			}
		}


		/// <summary>
		/// Delegate cache for Java calls to getStatus.
		/// </summary>
		static Delegate cb_getStatus;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the Status getter.
		/// </summary>
		static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus == null)
				cb_getStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStatus);
			return cb_getStatus;
		}

		/// <summary>
		/// Returns the managed Status to Java as a new Java string.
		/// </summary>
		static IntPtr n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The local reference from NewString becomes the return value that Java owns.
			return JNIEnv.NewString (__this.Status);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls to setStatus.
		/// </summary>
		static Delegate cb_setStatus_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on the Status setter.
		/// </summary>
		static Delegate GetSetStatus_Ljava_lang_String_Handler ()
		{
			if (cb_setStatus_Ljava_lang_String_ == null)
				cb_setStatus_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetStatus_Ljava_lang_String_);
			return cb_setStatus_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies an incoming Java string into C# and passes it to the managed Status setter.
		/// </summary>
		static void n_SetStatus_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The borrowed reference is read but not deleted.
			string value = JNIEnv.GetString (native_status, JniHandleOwnership.DoNotTransfer);
			// The virtual setter runs with the copied text.
			__this.Status = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getStatus method ID.
		/// </summary>
		static IntPtr id_getStatus;
		/// <summary>
		/// Cached setStatus method ID.
		/// </summary>
		static IntPtr id_setStatus_Ljava_lang_String_;
		/// <summary>
		/// Status text of the Java object. Like SearchId, it crosses the boundary as a copied
		/// string.
		/// </summary>
		public virtual unsafe string Status {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='getStatus' and count(parameter)=0]"
			[Register ("getStatus", "()Ljava/lang/String;", "GetGetStatusHandler")]
			get {
				// The getter ID is looked up once.
				if (id_getStatus == IntPtr.Zero)
					id_getStatus = JNIEnv.GetMethodID (class_ref, "getStatus", "()Ljava/lang/String;");

				// GetString with TransferLocalRef copies the text and then releases the returned
				// reference.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getStatus), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStatus", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='setStatus' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setStatus", "(Ljava/lang/String;)V", "GetSetStatus_Ljava_lang_String_Handler")]
			set {
				if (id_setStatus_Ljava_lang_String_ == IntPtr.Zero)
					id_setStatus_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setStatus", "(Ljava/lang/String;)V");
				// A new Java string is made for the call and freed in finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setStatus_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStatus", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deletes the temporary string reference whatever the outcome of the call.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getGateById(String). The _JniMarshal_PPL_L cast takes
		/// one reference argument and returns a reference.
		/// </summary>
		static Delegate cb_getGateById_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on GetGateById.
		/// </summary>
		static Delegate GetGetGateById_Ljava_lang_String_Handler ()
		{
			if (cb_getGateById_Ljava_lang_String_ == null)
				cb_getGateById_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetGateById_Ljava_lang_String_);
			return cb_getGateById_Ljava_lang_String_;
		}

		/// <summary>
		/// Turns a Java string argument into a C# id, calls the managed lookup and returns the
		/// GateData it gives as a local reference.
		/// </summary>
		static IntPtr n_GetGateById_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string reference is borrowed, so DoNotTransfer leaves it for the JNI frame to
			// release.
			string id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			// The virtual GetGateById runs first, so a subclass override chooses the gate that
			// Java receives.
			return JNIEnv.ToLocalJniHandle (__this.GetGateById (id));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getGateById method ID. The signature takes a String and returns a GateData.
		/// </summary>
		static IntPtr id_getGateById_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='getGateById' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getGateById", "(Ljava/lang/String;)Lru/selnelin/core/search/object/GateData;", "GetGetGateById_Ljava_lang_String_Handler")]
		public virtual unsafe global::RU.Selnelin.Core.Search.Object.GateData GetGateById (string id)
		{
			// The ID is resolved once against class_ref.
			if (id_getGateById_Ljava_lang_String_ == IntPtr.Zero)
				id_getGateById_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getGateById", "(Ljava/lang/String;)Lru/selnelin/core/search/object/GateData;");
			// Converts id to a local Java string before entering the try block, so the finally
			// block can release it.
			IntPtr native_id = JNIEnv.NewString (id);
			// The try block encloses the Java call so that the argument reference is deleted even
			// if the call throws.
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_id);
				// The result is held in __ret so that it can be returned from inside try while the
				// finally block still runs afterwards.
				global::RU.Selnelin.Core.Search.Object.GateData __ret;
				// The returned GateData reference is wrapped with TransferLocalRef, so the wrapper
				// owns it. The two branches differ only in virtual or non-virtual dispatch.
				if (((object) this).GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.GateData> (JNIEnv.CallObjectMethod  (Handle, id_getGateById_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.GateData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGateById", "(Ljava/lang/String;)Lru/selnelin/core/search/object/GateData;"), __args), JniHandleOwnership.TransferLocalRef);
				// The finally block runs after this return value is computed, so the returned
				// wrapper does not depend on native_id.
				return __ret;
			} finally {
				// Deletes the temporary id string once the lookup is done.
				JNIEnv.DeleteLocalRef (native_id);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getProposalByMailUrlHash(String).
		/// </summary>
		static Delegate cb_getProposalByMailUrlHash_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on GetProposalByMailUrlHash.
		/// </summary>
		static Delegate GetGetProposalByMailUrlHash_Ljava_lang_String_Handler ()
		{
			if (cb_getProposalByMailUrlHash_Ljava_lang_String_ == null)
				cb_getProposalByMailUrlHash_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetProposalByMailUrlHash_Ljava_lang_String_);
			return cb_getProposalByMailUrlHash_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string into mailSign, calls the managed method and returns the Proposal
		/// it yields as a local reference.
		/// </summary>
		static IntPtr n_GetProposalByMailUrlHash_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mailSign)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string reference is borrowed from the JNI call frame.
			string mailSign = JNIEnv.GetString (native_mailSign, JniHandleOwnership.DoNotTransfer);
			// A subclass override of GetProposalByMailUrlHash decides which Proposal Java gets
			// back.
			return JNIEnv.ToLocalJniHandle (__this.GetProposalByMailUrlHash (mailSign));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getProposalByMailUrlHash method ID. The signature takes a String and returns a
		/// Proposal.
		/// </summary>
		static IntPtr id_getProposalByMailUrlHash_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='getProposalByMailUrlHash' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getProposalByMailUrlHash", "(Ljava/lang/String;)Lru/selnelin/core/search/object/Proposal;", "GetGetProposalByMailUrlHash_Ljava_lang_String_Handler")]
		public virtual unsafe global::RU.Selnelin.Core.Search.Object.Proposal GetProposalByMailUrlHash (string mailSign)
		{
			if (id_getProposalByMailUrlHash_Ljava_lang_String_ == IntPtr.Zero)
				id_getProposalByMailUrlHash_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getProposalByMailUrlHash", "(Ljava/lang/String;)Lru/selnelin/core/search/object/Proposal;");
			// The argument string is created before try so that it is always deleted afterwards.
			IntPtr native_mailSign = JNIEnv.NewString (mailSign);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_mailSign);
				global::RU.Selnelin.Core.Search.Object.Proposal __ret;
				if (((object) this).GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Proposal> (JNIEnv.CallObjectMethod  (Handle, id_getProposalByMailUrlHash_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Proposal> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProposalByMailUrlHash", "(Ljava/lang/String;)Lru/selnelin/core/search/object/Proposal;"), __args), JniHandleOwnership.TransferLocalRef);
				// Returns the wrapped Proposal. The local reference it came from is already owned
				// by the wrapper through TransferLocalRef.
				return __ret;
			} finally {
				// Releases the temporary mailSign Java string.
				JNIEnv.DeleteLocalRef (native_mailSign);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to initEmptyCollections. The _JniMarshal_PP_V cast means
		/// no arguments and no result.
		/// </summary>
		static Delegate cb_initEmptyCollections;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on InitEmptyCollections.
		/// </summary>
		static Delegate GetInitEmptyCollectionsHandler ()
		{
			if (cb_initEmptyCollections == null)
				cb_initEmptyCollections = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitEmptyCollections);
			return cb_initEmptyCollections;
		}

		/// <summary>
		/// Lets a Java call to initEmptyCollections run a managed override.
		/// </summary>
		static void n_InitEmptyCollections (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method. If the override calls base, the call goes to the Java
			// implementation non-virtually.
			__this.InitEmptyCollections ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached initEmptyCollections method ID, signature "()V".
		/// </summary>
		static IntPtr id_initEmptyCollections;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='initEmptyCollections' and count(parameter)=0]"
		[Register ("initEmptyCollections", "()V", "GetInitEmptyCollectionsHandler")]
		public virtual void InitEmptyCollections ()
		{
			// The ID is looked up once.
			if (id_initEmptyCollections == IntPtr.Zero)
				id_initEmptyCollections = JNIEnv.GetMethodID (class_ref, "initEmptyCollections", "()V");
			// With no arguments and no result, this call needs no JValue array and no reference
			// handling. Only the dispatch choice remains.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_initEmptyCollections);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initEmptyCollections", "()V"));
		}

		/// <summary>
		/// Delegate cache for Java calls to mergeMagicFareWithGatesCopy(SearchData).
		/// </summary>
		static Delegate cb_mergeMagicFareWithGatesCopy_Lru_selnelin_core_search_object_SearchData_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on MergeMagicFareWithGatesCopy.
		/// </summary>
		static Delegate GetMergeMagicFareWithGatesCopy_Lru_selnelin_core_search_object_SearchData_Handler ()
		{
			if (cb_mergeMagicFareWithGatesCopy_Lru_selnelin_core_search_object_SearchData_ == null)
				cb_mergeMagicFareWithGatesCopy_Lru_selnelin_core_search_object_SearchData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_MergeMagicFareWithGatesCopy_Lru_selnelin_core_search_object_SearchData_);
			return cb_mergeMagicFareWithGatesCopy_Lru_selnelin_core_search_object_SearchData_;
		}

		/// <summary>
		/// Wraps both the receiver and the SearchData argument passed from Java and calls the
		/// managed method.
		/// </summary>
		static void n_MergeMagicFareWithGatesCopy_Lru_selnelin_core_search_object_SearchData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataForMerge)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped with DoNotTransfer, so Java keeps owning
			// native_dataForMerge. If it has a registered managed peer, GetObject can return that
			// peer.
			global::RU.Selnelin.Core.Search.Object.SearchData dataForMerge = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (native_dataForMerge, JniHandleOwnership.DoNotTransfer);
			// The virtual method runs, so a subclass can take part in the merge.
			__this.MergeMagicFareWithGatesCopy (dataForMerge);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached mergeMagicFareWithGatesCopy method ID. Its signature takes another SearchData and
		/// returns void.
		/// </summary>
		static IntPtr id_mergeMagicFareWithGatesCopy_Lru_selnelin_core_search_object_SearchData_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='mergeMagicFareWithGatesCopy' and count(parameter)=1 and parameter[1][@type='ru.selnelin.core.search.object.SearchData']]"
		[Register ("mergeMagicFareWithGatesCopy", "(Lru/selnelin/core/search/object/SearchData;)V", "GetMergeMagicFareWithGatesCopy_Lru_selnelin_core_search_object_SearchData_Handler")]
		public virtual unsafe void MergeMagicFareWithGatesCopy (global::RU.Selnelin.Core.Search.Object.SearchData dataForMerge)
		{
			if (id_mergeMagicFareWithGatesCopy_Lru_selnelin_core_search_object_SearchData_ == IntPtr.Zero)
				id_mergeMagicFareWithGatesCopy_Lru_selnelin_core_search_object_SearchData_ = JNIEnv.GetMethodID (class_ref, "mergeMagicFareWithGatesCopy", "(Lru/selnelin/core/search/object/SearchData;)V");

			// There is one JValue for the single SearchData argument.
			JValue* __args = stackalloc JValue [1];
			// Passes the argument's Java handle directly, so no new local reference is made.
			__args [0] = new JValue (dataForMerge);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_mergeMagicFareWithGatesCopy_Lru_selnelin_core_search_object_SearchData_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "mergeMagicFareWithGatesCopy", "(Lru/selnelin/core/search/object/SearchData;)V"), __args);
			// Keeps dataForMerge alive until the call returns, so its Java handle is not released
			// while Java uses it.
			GC.KeepAlive (dataForMerge);
		}

		/// <summary>
		/// Delegate cache for Java calls to mergeSearchData(SearchData).
		/// </summary>
		static Delegate cb_mergeSearchData_Lru_selnelin_core_search_object_SearchData_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on MergeSearchData.
		/// </summary>
		static Delegate GetMergeSearchData_Lru_selnelin_core_search_object_SearchData_Handler ()
		{
			if (cb_mergeSearchData_Lru_selnelin_core_search_object_SearchData_ == null)
				cb_mergeSearchData_Lru_selnelin_core_search_object_SearchData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_MergeSearchData_Lru_selnelin_core_search_object_SearchData_);
			return cb_mergeSearchData_Lru_selnelin_core_search_object_SearchData_;
		}

		/// <summary>
		/// Wraps the receiver and the argument from Java and forwards them to the managed
		/// MergeSearchData.
		/// </summary>
		static void n_MergeSearchData_Lru_selnelin_core_search_object_SearchData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataForMerge)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference belongs to the JNI caller, so DoNotTransfer is used.
			global::RU.Selnelin.Core.Search.Object.SearchData dataForMerge = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (native_dataForMerge, JniHandleOwnership.DoNotTransfer);
			__this.MergeSearchData (dataForMerge);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached mergeSearchData method ID. It takes a SearchData and returns void.
		/// </summary>
		static IntPtr id_mergeSearchData_Lru_selnelin_core_search_object_SearchData_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='mergeSearchData' and count(parameter)=1 and parameter[1][@type='ru.selnelin.core.search.object.SearchData']]"
		[Register ("mergeSearchData", "(Lru/selnelin/core/search/object/SearchData;)V", "GetMergeSearchData_Lru_selnelin_core_search_object_SearchData_Handler")]
		public virtual unsafe void MergeSearchData (global::RU.Selnelin.Core.Search.Object.SearchData dataForMerge)
		{
			if (id_mergeSearchData_Lru_selnelin_core_search_object_SearchData_ == IntPtr.Zero)
				id_mergeSearchData_Lru_selnelin_core_search_object_SearchData_ = JNIEnv.GetMethodID (class_ref, "mergeSearchData", "(Lru/selnelin/core/search/object/SearchData;)V");

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (dataForMerge);
			// Plain instances call through the cached ID, while subclasses call the Java
			// implementation non-virtually on ThresholdClass.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_mergeSearchData_Lru_selnelin_core_search_object_SearchData_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "mergeSearchData", "(Lru/selnelin/core/search/object/SearchData;)V"), __args);
			// dataForMerge is kept reachable until Java has finished with its handle.
			GC.KeepAlive (dataForMerge);
		}

		/// <summary>
		/// Delegate cache for Java calls to setMagicFareMinPrice(Integer).
		/// </summary>
		static Delegate cb_setMagicFareMinPrice_Ljava_lang_Integer_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on SetMagicFareMinPrice.
		/// </summary>
		static Delegate GetSetMagicFareMinPrice_Ljava_lang_Integer_Handler ()
		{
			if (cb_setMagicFareMinPrice_Ljava_lang_Integer_ == null)
				cb_setMagicFareMinPrice_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMagicFareMinPrice_Ljava_lang_Integer_);
			return cb_setMagicFareMinPrice_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Wraps the Integer argument from Java and calls the managed SetMagicFareMinPrice.
		/// </summary>
		static void n_SetMagicFareMinPrice_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_magicFareMinPrice)
		{
			global::RU.Selnelin.Core.Search.Object.SearchData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Integer reference is borrowed, so DoNotTransfer is used.
			global::Java.Lang.Integer magicFareMinPrice = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_magicFareMinPrice, JniHandleOwnership.DoNotTransfer);
			__this.SetMagicFareMinPrice (magicFareMinPrice);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached setMagicFareMinPrice method ID. It has no getter here, so it is bound as a plain
		/// method rather than a property.
		/// </summary>
		static IntPtr id_setMagicFareMinPrice_Ljava_lang_Integer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchData']/method[@name='setMagicFareMinPrice' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
		[Register ("setMagicFareMinPrice", "(Ljava/lang/Integer;)V", "GetSetMagicFareMinPrice_Ljava_lang_Integer_Handler")]
		public virtual unsafe void SetMagicFareMinPrice (global::Java.Lang.Integer magicFareMinPrice)
		{
			if (id_setMagicFareMinPrice_Ljava_lang_Integer_ == IntPtr.Zero)
				id_setMagicFareMinPrice_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setMagicFareMinPrice", "(Ljava/lang/Integer;)V");

			// A single JValue carries the Integer's Java handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (magicFareMinPrice);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setMagicFareMinPrice_Ljava_lang_Integer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMagicFareMinPrice", "(Ljava/lang/Integer;)V"), __args);
			// The Integer wrapper stays reachable until the Java call has returned.
			GC.KeepAlive (magicFareMinPrice);
		}

	}
}
