/*
 * Lets managed code read and write the fields of a Java flight object through JNI, and lets Java
 * calls reach managed overrides of the same members. Each property accessor looks up its Java
 * method ID on first use, stores it in a static field, and then calls the Java method. An exact
 * Flight instance uses a virtual call; a managed subclass gets a nonvirtual call on the Java
 * Flight class. The static n_ callbacks run the other way: Java passes in raw references, they are
 * wrapped without taking ownership, and the matching managed property runs. The class reference,
 * all method IDs and all callback delegates are static and shared by every instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace RU.Selnelin.Core.Search.Object
{

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/object/Flight", DoNotGenerateAcw=true)]
	public class Flight : global::Java.Lang.Object {

		/// <summary>
		/// Holds the Java class reference. FindClass receives this field by ref, fills it on the
		/// first lookup and reuses the stored value after that, so every method-ID lookup in the
		/// class shares one handle.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class on demand. Every cached GetMethodID call below searches this
		/// class, so it must resolve before any member is first used.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/object/Flight", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used only in the subclass branch of each accessor. The nonvirtual calls name this class,
		/// so the Java Flight implementation runs instead of a managed override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each accessor compares this with GetType(). When they are equal the object is exactly
		/// Flight, and plain virtual dispatch on the Java side is safe.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Flight); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java instance that already exists. The
		/// transfer value tells the base class whether to take over the given reference or leave it
		/// with the caller.
		/// </summary>
		protected Flight (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the no-argument Java constructor. It is zero until the first direct
		/// construction of an exact Flight, and it is reused after that.
		/// </summary>
		static IntPtr id_ctor;
#pragma warning disable 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/constructor[@name='Flight' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public Flight () : base ((IntPtr) 0, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor may already have bound a handle, for example when Java created
			// the object and is now giving it a managed peer. Creating another Java object at that
			// point would leave one wrapper paired with two objects, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass has its own Java counterpart class. The instance is therefore
				// created from GetType() and the constructor signature, not from Flight's class
				// and cached ID.
				if (GetType () != typeof (Flight)) {
					// TransferLocalRef hands the new local reference to this wrapper. The wrapper
					// takes ownership of it, so this constructor frees nothing itself.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Creation happens in two steps. The allocation above sets Handle first, and
					// this call then runs the Java constructor, so the wrapper already maps to the
					// object while that constructor executes.
					JNIEnv.FinishCreateInstance (Handle, "()V");
				} else {
					// This is the exact Flight path. The constructor ID is fetched once and kept
					// in id_ctor for every later instance.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					// The wrapper takes ownership of the newly allocated object's local reference,
					// as in the subclass branch.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Flight constructor on the object allocated just above, using the
					// same class and method ID.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				}
			} finally {
			}
		}

		/// <summary>
		/// Holds the wrapped delegate for n_GetAirlineRules after its first creation. Keeping it in
		/// a static field keeps it reachable for as long as Java may call the native method bound
		/// to it.
		/// </summary>
		static Delegate cb_getAirlineRules;
#pragma warning disable 0169
		static Delegate GetGetAirlineRulesHandler ()
		{
			// The delegate is built only on the first request. The cast selects the delegate type
			// whose shape matches n_GetAirlineRules: two pointers in, one reference out.
			if (cb_getAirlineRules == null)
				cb_getAirlineRules = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAirlineRules);
			return cb_getAirlineRules;
		}

		/// <summary>
		/// Entry point for Java. It wraps the incoming this without owning it, reads the property
		/// through virtual dispatch so any subclass override runs, and returns a new local
		/// reference for Java to own.
		/// </summary>
		static IntPtr n_GetAirlineRules (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the caller's JNI frame, which
			// releases it when the call returns.
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed AirlineRules wrapper back into a JNI local
			// reference that Java receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.AirlineRules);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setAirlineRules callback, created on demand like
		/// cb_getAirlineRules.
		/// </summary>
		static Delegate cb_setAirlineRules_Lru_selnelin_core_search_object_AirlineRules_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the setter's Register attribute. It hands the runtime the callback
		/// that forwards Java's setAirlineRules to a managed override.
		/// </summary>
		static Delegate GetSetAirlineRules_Lru_selnelin_core_search_object_AirlineRules_Handler ()
		{
			// The cast matches n_SetAirlineRules_…, which takes the environment, this and one
			// reference, and returns nothing.
			if (cb_setAirlineRules_Lru_selnelin_core_search_object_AirlineRules_ == null)
				cb_setAirlineRules_Lru_selnelin_core_search_object_AirlineRules_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAirlineRules_Lru_selnelin_core_search_object_AirlineRules_);
			return cb_setAirlineRules_Lru_selnelin_core_search_object_AirlineRules_;
		}

		/// <summary>
		/// Java calls this when setAirlineRules is invoked on a managed subclass instance. It wraps
		/// both references and assigns the property.
		/// </summary>
		static void n_SetAirlineRules_Lru_selnelin_core_search_object_AirlineRules_ (IntPtr jnienv, IntPtr native__this, IntPtr native_airlineRules)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference stays owned by Java, so GetObject wraps it, or reuses an
			// existing peer, without freeing it.
			global::RU.Selnelin.Core.Search.Object.AirlineRules airlineRules = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (native_airlineRules, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property runs any subclass override of the setter.
			__this.AirlineRules = airlineRules;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached Java method ID for getAirlineRules. Zero means it has not been looked up yet.
		/// </summary>
		static IntPtr id_getAirlineRules;
		/// <summary>
		/// Cached Java method ID for setAirlineRules, filled on the first set.
		/// </summary>
		static IntPtr id_setAirlineRules_Lru_selnelin_core_search_object_AirlineRules_;
		/// <summary>
		/// Object-valued property backed by a Java getter and setter. Both directions pass an
		/// AirlineRules wrapper around a Java reference.
		/// </summary>
		public virtual unsafe global::RU.Selnelin.Core.Search.Object.AirlineRules AirlineRules {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getAirlineRules' and count(parameter)=0]"
			[Register ("getAirlineRules", "()Lru/selnelin/core/search/object/AirlineRules;", "GetGetAirlineRulesHandler")]
			get {
				// The method ID is looked up once against Flight's class and reused by every
				// instance after that.
				if (id_getAirlineRules == IntPtr.Zero)
					id_getAirlineRules = JNIEnv.GetMethodID (class_ref, "getAirlineRules", "()Lru/selnelin/core/search/object/AirlineRules;");
				try {

					// For a subclass instance, GetType() is the subclass and ThresholdType is
					// Flight, so the else branch calls Flight's getAirlineRules nonvirtually. A
					// virtual call there would reach the subclass's Java override, which calls
					// back into the managed override and could recurse without end. That branch
					// looks the ID up again on each call.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (JNIEnv.CallObjectMethod  (Handle, id_getAirlineRules), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAirlineRules", "()Lru/selnelin/core/search/object/AirlineRules;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='setAirlineRules' and count(parameter)=1 and parameter[1][@type='ru.selnelin.core.search.object.AirlineRules']]"
			[Register ("setAirlineRules", "(Lru/selnelin/core/search/object/AirlineRules;)V", "GetSetAirlineRules_Lru_selnelin_core_search_object_AirlineRules_Handler")]
			set {
				// Looks up and caches the setter's method ID on the first assignment.
				if (id_setAirlineRules_Lru_selnelin_core_search_object_AirlineRules_ == IntPtr.Zero)
					id_setAirlineRules_Lru_selnelin_core_search_object_AirlineRules_ = JNIEnv.GetMethodID (class_ref, "setAirlineRules", "(Lru/selnelin/core/search/object/AirlineRules;)V");
				try {
					// Holds the single JNI argument. Stack allocation lasts only until the setter
					// returns, which is enough because the Java call completes before then.
					JValue* __args = stackalloc JValue [1];
					// The JValue built from a Java object carries that object's JNI handle, not a
					// copy of the object.
					__args [0] = new JValue (value);
					// Uses the same exact-type test as the getter: a virtual call for Flight, and
					// a nonvirtual call on ThresholdClass for subclasses.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAirlineRules_Lru_selnelin_core_search_object_AirlineRules_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAirlineRules", "(Lru/selnelin/core/search/object/AirlineRules;)V"), __args);
				} finally {
					// Keeps the wrapper reachable until the Java call has finished. Otherwise the
					// wrapper could be collected after its handle was copied into __args,
					// releasing the Java reference mid-call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed read of ArrivaInMinutesFromDayBeginning. This
		/// member has no setter, so it has only this one callback.
		/// </summary>
		static Delegate cb_getArrivaInMinutesFromDayBeginning;
#pragma warning disable 0169
		static Delegate GetGetArrivaInMinutesFromDayBeginningHandler ()
		{
			if (cb_getArrivaInMinutesFromDayBeginning == null)
				cb_getArrivaInMinutesFromDayBeginning = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetArrivaInMinutesFromDayBeginning);
			return cb_getArrivaInMinutesFromDayBeginning;
		}

		/// <summary>
		/// Returns the managed property's int unchanged. Primitives need no local reference, unlike
		/// the object-returning callbacks.
		/// </summary>
		static Int32 n_GetArrivaInMinutesFromDayBeginning (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ArrivaInMinutesFromDayBeginning;
		}
#pragma warning restore 0169

		static IntPtr id_getArrivaInMinutesFromDayBeginning;
		/// <summary>
		/// Read-only int. The Java int maps straight to a C# int, so there is no wrapper object and
		/// no null case.
		/// </summary>
		public virtual unsafe int ArrivaInMinutesFromDayBeginning {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getArrivaInMinutesFromDayBeginning' and count(parameter)=0]"
			[Register ("getArrivaInMinutesFromDayBeginning", "()I", "GetGetArrivaInMinutesFromDayBeginningHandler")]
			get {
				if (id_getArrivaInMinutesFromDayBeginning == IntPtr.Zero)
					id_getArrivaInMinutesFromDayBeginning = JNIEnv.GetMethodID (class_ref, "getArrivaInMinutesFromDayBeginning", "()I");
				try {

					// Follows the same dispatch rule as AirlineRules. CallIntMethod returns the
					// primitive directly, and nothing needs releasing afterwards.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getArrivaInMinutesFromDayBeginning);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getArrivaInMinutesFromDayBeginning", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// First of the string members. Strings cross JNI as java.lang.String references, created
		/// with NewString and read back with GetString.
		/// </summary>
		static Delegate cb_getArrival;
#pragma warning disable 0169
		static Delegate GetGetArrivalHandler ()
		{
			if (cb_getArrival == null)
				cb_getArrival = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetArrival);
			return cb_getArrival;
		}

		static IntPtr n_GetArrival (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString builds a fresh Java string from the managed value. The local reference it
			// returns becomes Java's to manage once the callback returns.
			return JNIEnv.NewString (__this.Arrival);
		}
#pragma warning restore 0169

		static Delegate cb_setArrival_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetArrival_Ljava_lang_String_Handler ()
		{
			if (cb_setArrival_Ljava_lang_String_ == null)
				cb_setArrival_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetArrival_Ljava_lang_String_);
			return cb_setArrival_Ljava_lang_String_;
		}

		static void n_SetArrival_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arrival)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the characters into a managed string. DoNotTransfer leaves the
			// argument reference with Java.
			string arrival = JNIEnv.GetString (native_arrival, JniHandleOwnership.DoNotTransfer);
			__this.Arrival = arrival;
		}
#pragma warning restore 0169

		static IntPtr id_getArrival;
		static IntPtr id_setArrival_Ljava_lang_String_;
		/// <summary>
		/// String property backed by getArrival and setArrival. The getter copies on every read, so
		/// two reads give equal but separate managed strings.
		/// </summary>
		public virtual unsafe string Arrival {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getArrival' and count(parameter)=0]"
			[Register ("getArrival", "()Ljava/lang/String;", "GetGetArrivalHandler")]
			get {
				if (id_getArrival == IntPtr.Zero)
					id_getArrival = JNIEnv.GetMethodID (class_ref, "getArrival", "()Ljava/lang/String;");
				try {

					// GetString with TransferLocalRef both converts the result and deletes the
					// returned local reference, so repeated reads do not accumulate references.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getArrival), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getArrival", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='setArrival' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setArrival", "(Ljava/lang/String;)V", "GetSetArrival_Ljava_lang_String_Handler")]
			set {
				if (id_setArrival_Ljava_lang_String_ == IntPtr.Zero)
					id_setArrival_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setArrival", "(Ljava/lang/String;)V");
				// The Java string is created before the try block, so the finally block only
				// deletes a reference that exists.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					// The argument slot holds the Java string's reference, not the managed string.
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setArrival_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setArrival", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the temporary Java string even if the call throws. If Java stored the
					// value, its own reference keeps the string alive after this local one is
					// deleted.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Uses the same string pattern as Arrival, for getArrivalDate and setArrivalDate.
		/// </summary>
		static Delegate cb_getArrivalDate;
#pragma warning disable 0169
		static Delegate GetGetArrivalDateHandler ()
		{
			if (cb_getArrivalDate == null)
				cb_getArrivalDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetArrivalDate);
			return cb_getArrivalDate;
		}

		static IntPtr n_GetArrivalDate (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed value into a new Java string for the Java caller.
			return JNIEnv.NewString (__this.ArrivalDate);
		}
#pragma warning restore 0169

		static Delegate cb_setArrivalDate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetArrivalDate_Ljava_lang_String_Handler ()
		{
			if (cb_setArrivalDate_Ljava_lang_String_ == null)
				cb_setArrivalDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetArrivalDate_Ljava_lang_String_);
			return cb_setArrivalDate_Ljava_lang_String_;
		}

		static void n_SetArrivalDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arrivalDate)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java argument into a managed string before the property setter runs.
			string arrivalDate = JNIEnv.GetString (native_arrivalDate, JniHandleOwnership.DoNotTransfer);
			__this.ArrivalDate = arrivalDate;
		}
#pragma warning restore 0169

		static IntPtr id_getArrivalDate;
		static IntPtr id_setArrivalDate_Ljava_lang_String_;
		/// <summary>
		/// Text in and out. This wrapper does not parse or check any date format; it passes the
		/// string to Java exactly as given.
		/// </summary>
		public virtual unsafe string ArrivalDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getArrivalDate' and count(parameter)=0]"
			[Register ("getArrivalDate", "()Ljava/lang/String;", "GetGetArrivalDateHandler")]
			get {
				if (id_getArrivalDate == IntPtr.Zero)
					id_getArrivalDate = JNIEnv.GetMethodID (class_ref, "getArrivalDate", "()Ljava/lang/String;");
				try {

					// An exact Flight uses the cached ID with a virtual call. A subclass looks the
					// ID up on ThresholdClass and calls it nonvirtually.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getArrivalDate), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getArrivalDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='setArrivalDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setArrivalDate", "(Ljava/lang/String;)V", "GetSetArrivalDate_Ljava_lang_String_Handler")]
			set {
				if (id_setArrivalDate_Ljava_lang_String_ == IntPtr.Zero)
					id_setArrivalDate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setArrivalDate", "(Ljava/lang/String;)V");
				// Created before the try block, so the cleanup in finally always has a valid
				// reference to delete.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setArrivalDate_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setArrivalDate", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Released in finally, so a Java exception surfacing here does not leak the
					// local reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback cache for a boxed-long getter. Like the other Long members, it carries a
		/// java.lang.Long object, which can be null, rather than a primitive.
		/// </summary>
		static Delegate cb_getArrivalInHoursFromDayBeginning;
#pragma warning disable 0169
		static Delegate GetGetArrivalInHoursFromDayBeginningHandler ()
		{
			if (cb_getArrivalInHoursFromDayBeginning == null)
				cb_getArrivalInHoursFromDayBeginning = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetArrivalInHoursFromDayBeginning);
			return cb_getArrivalInHoursFromDayBeginning;
		}

		static IntPtr n_GetArrivalInHoursFromDayBeginning (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Long wrapper already refers to a Java object, so ToLocalJniHandle only
			// has to give Java a local reference to it.
			return JNIEnv.ToLocalJniHandle (__this.ArrivalInHoursFromDayBeginning);
		}
#pragma warning restore 0169

		static IntPtr id_getArrivalInHoursFromDayBeginning;
		/// <summary>
		/// Read-only boxed value. A Java Long return type allows null, so callers must check for
		/// null before reading the number.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long ArrivalInHoursFromDayBeginning {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getArrivalInHoursFromDayBeginning' and count(parameter)=0]"
			[Register ("getArrivalInHoursFromDayBeginning", "()Ljava/lang/Long;", "GetGetArrivalInHoursFromDayBeginningHandler")]
			get {
				if (id_getArrivalInHoursFromDayBeginning == IntPtr.Zero)
					id_getArrivalInHoursFromDayBeginning = JNIEnv.GetMethodID (class_ref, "getArrivalInHoursFromDayBeginning", "()Ljava/lang/Long;");
				try {

					// GetObject with TransferLocalRef wraps the returned reference and takes
					// ownership of it, reusing an existing peer when one is registered.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod  (Handle, id_getArrivalInHoursFromDayBeginning), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getArrivalInHoursFromDayBeginning", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback for getArrivalInMinutes, another boxed-long read with no setter.
		/// </summary>
		static Delegate cb_getArrivalInMinutes;
#pragma warning disable 0169
		static Delegate GetGetArrivalInMinutesHandler ()
		{
			if (cb_getArrivalInMinutes == null)
				cb_getArrivalInMinutes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetArrivalInMinutes);
			return cb_getArrivalInMinutes;
		}

		static IntPtr n_GetArrivalInMinutes (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes Java a local reference to the Long that the managed getter returned.
			return JNIEnv.ToLocalJniHandle (__this.ArrivalInMinutes);
		}
#pragma warning restore 0169

		static IntPtr id_getArrivalInMinutes;
		/// <summary>
		/// Read-only java.lang.Long exposed as Java.Lang.Long. No conversion to a C# long happens
		/// here.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long ArrivalInMinutes {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getArrivalInMinutes' and count(parameter)=0]"
			[Register ("getArrivalInMinutes", "()Ljava/lang/Long;", "GetGetArrivalInMinutesHandler")]
			get {
				if (id_getArrivalInMinutes == IntPtr.Zero)
					id_getArrivalInMinutes = JNIEnv.GetMethodID (class_ref, "getArrivalInMinutes", "()Ljava/lang/Long;");
				try {

					// Uses the same exact-type test as the other getters. The Long wrapper is
					// built from whichever reference the chosen call returns.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod  (Handle, id_getArrivalInMinutes), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getArrivalInMinutes", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// String callback pair for arrival time, built the same way as Arrival.
		/// </summary>
		static Delegate cb_getArrivalTime;
#pragma warning disable 0169
		static Delegate GetGetArrivalTimeHandler ()
		{
			if (cb_getArrivalTime == null)
				cb_getArrivalTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetArrivalTime);
			return cb_getArrivalTime;
		}

		static IntPtr n_GetArrivalTime (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java string built from the managed ArrivalTime value.
			return JNIEnv.NewString (__this.ArrivalTime);
		}
#pragma warning restore 0169

		static Delegate cb_setArrivalTime_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetArrivalTime_Ljava_lang_String_Handler ()
		{
			if (cb_setArrivalTime_Ljava_lang_String_ == null)
				cb_setArrivalTime_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetArrivalTime_Ljava_lang_String_);
			return cb_setArrivalTime_Ljava_lang_String_;
		}

		static void n_SetArrivalTime_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arrivalTime)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the incoming string reference without taking ownership of it.
			string arrivalTime = JNIEnv.GetString (native_arrivalTime, JniHandleOwnership.DoNotTransfer);
			__this.ArrivalTime = arrivalTime;
		}
#pragma warning restore 0169

		static IntPtr id_getArrivalTime;
		static IntPtr id_setArrivalTime_Ljava_lang_String_;
		/// <summary>
		/// The getter and setter map to getArrivalTime and setArrivalTime, and each read produces a
		/// fresh managed copy.
		/// </summary>
		public virtual unsafe string ArrivalTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getArrivalTime' and count(parameter)=0]"
			[Register ("getArrivalTime", "()Ljava/lang/String;", "GetGetArrivalTimeHandler")]
			get {
				if (id_getArrivalTime == IntPtr.Zero)
					id_getArrivalTime = JNIEnv.GetMethodID (class_ref, "getArrivalTime", "()Ljava/lang/String;");
				try {

					// Makes a virtual call for an exact Flight and a nonvirtual call on
					// ThresholdClass for subclasses, so an override here does not loop back
					// through Java.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getArrivalTime), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getArrivalTime", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='setArrivalTime' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setArrivalTime", "(Ljava/lang/String;)V", "GetSetArrivalTime_Ljava_lang_String_Handler")]
			set {
				if (id_setArrivalTime_Ljava_lang_String_ == IntPtr.Zero)
					id_setArrivalTime_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setArrivalTime", "(Ljava/lang/String;)V");
				// Temporary Java string for the argument, owned by this setter until the finally
				// block runs.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setArrivalTime_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setArrivalTime", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deletes the temporary string whether the call succeeds or throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Baggage is read-only, so it has only a getter callback and one method ID.
		/// </summary>
		static Delegate cb_getBaggage;
#pragma warning disable 0169
		static Delegate GetGetBaggageHandler ()
		{
			if (cb_getBaggage == null)
				cb_getBaggage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBaggage);
			return cb_getBaggage;
		}

		static IntPtr n_GetBaggage (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds the Java string that Java receives when getBaggage runs on a managed
			// subclass.
			return JNIEnv.NewString (__this.Baggage);
		}
#pragma warning restore 0169

		static IntPtr id_getBaggage;
		/// <summary>
		/// Read-only string. A null reference from Java becomes a null managed string.
		/// </summary>
		public virtual unsafe string Baggage {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getBaggage' and count(parameter)=0]"
			[Register ("getBaggage", "()Ljava/lang/String;", "GetGetBaggageHandler")]
			get {
				if (id_getBaggage == IntPtr.Zero)
					id_getBaggage = JNIEnv.GetMethodID (class_ref, "getBaggage", "()Ljava/lang/String;");
				try {

					// Uses the same two-branch dispatch. The branch changes only which Java
					// implementation runs, not how the result is converted.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBaggage), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBaggage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delay is the only int member with a setter, so it has callbacks in both directions and
		/// two method IDs.
		/// </summary>
		static Delegate cb_getDelay;
#pragma warning disable 0169
		static Delegate GetGetDelayHandler ()
		{
			if (cb_getDelay == null)
				cb_getDelay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDelay);
			return cb_getDelay;
		}

		static Int32 n_GetDelay (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the primitive directly; no JNI reference is created.
			return __this.Delay;
		}
#pragma warning restore 0169

		static Delegate cb_setDelay_I;
#pragma warning disable 0169
		static Delegate GetSetDelay_IHandler ()
		{
			if (cb_setDelay_I == null)
				cb_setDelay_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDelay_I);
			return cb_setDelay_I;
		}

		/// <summary>
		/// The int arrives as a plain value, so, unlike the string and object setters, there is
		/// nothing to wrap or release.
		/// </summary>
		static void n_SetDelay_I (IntPtr jnienv, IntPtr native__this, int delay)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Delay = delay;
		}
#pragma warning restore 0169

		static IntPtr id_getDelay;
		static IntPtr id_setDelay_I;
		/// <summary>
		/// Primitive int in both directions, with no null case and no references to manage.
		/// </summary>
		public virtual unsafe int Delay {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getDelay' and count(parameter)=0]"
			[Register ("getDelay", "()I", "GetGetDelayHandler")]
			get {
				if (id_getDelay == IntPtr.Zero)
					id_getDelay = JNIEnv.GetMethodID (class_ref, "getDelay", "()I");
				try {

					// CallIntMethod returns the Java int unchanged. For subclasses, the nonvirtual
					// form reaches Flight's own getDelay.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getDelay);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDelay", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='setDelay' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDelay", "(I)V", "GetSetDelay_IHandler")]
			set {
				if (id_setDelay_I == IntPtr.Zero)
					id_setDelay_I = JNIEnv.GetMethodID (class_ref, "setDelay", "(I)V");
				try {
					// A single slot holds the int argument. Primitives need no KeepAlive or
					// DeleteLocalRef, so the finally block has nothing to release.
					JValue* __args = stackalloc JValue [1];
					// JValue holds the int by value. For example, setting Delay = 15 sends 15 as
					// the single int argument of setDelay.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDelay_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDelay", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// String callbacks for getDeparture and setDeparture, the same shape as the Arrival pair.
		/// </summary>
		static Delegate cb_getDeparture;
#pragma warning disable 0169
		static Delegate GetGetDepartureHandler ()
		{
			if (cb_getDeparture == null)
				cb_getDeparture = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeparture);
			return cb_getDeparture;
		}

		static IntPtr n_GetDeparture (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Creates a new Java string from the managed Departure value.
			return JNIEnv.NewString (__this.Departure);
		}
#pragma warning restore 0169

		static Delegate cb_setDeparture_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDeparture_Ljava_lang_String_Handler ()
		{
			if (cb_setDeparture_Ljava_lang_String_ == null)
				cb_setDeparture_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDeparture_Ljava_lang_String_);
			return cb_setDeparture_Ljava_lang_String_;
		}

		static void n_SetDeparture_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_departure)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the argument into a managed string; the reference stays with Java.
			string departure = JNIEnv.GetString (native_departure, JniHandleOwnership.DoNotTransfer);
			__this.Departure = departure;
		}
#pragma warning restore 0169

		static IntPtr id_getDeparture;
		static IntPtr id_setDeparture_Ljava_lang_String_;
		/// <summary>
		/// String property. Each set creates one temporary Java string and frees it again.
		/// </summary>
		public virtual unsafe string Departure {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getDeparture' and count(parameter)=0]"
			[Register ("getDeparture", "()Ljava/lang/String;", "GetGetDepartureHandler")]
			get {
				if (id_getDeparture == IntPtr.Zero)
					id_getDeparture = JNIEnv.GetMethodID (class_ref, "getDeparture", "()Ljava/lang/String;");
				try {

					// The exact-type check picks virtual or nonvirtual dispatch, as in the other
					// accessors.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDeparture), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeparture", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='setDeparture' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDeparture", "(Ljava/lang/String;)V", "GetSetDeparture_Ljava_lang_String_Handler")]
			set {
				if (id_setDeparture_Ljava_lang_String_ == IntPtr.Zero)
					id_setDeparture_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDeparture", "(Ljava/lang/String;)V");
				// Allocates the argument string before entering the try block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDeparture_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDeparture", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deletes the temporary local reference on every path out of the setter.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callback pair for DepartureDate, mirroring ArrivalDate.
		/// </summary>
		static Delegate cb_getDepartureDate;
#pragma warning disable 0169
		static Delegate GetGetDepartureDateHandler ()
		{
			if (cb_getDepartureDate == null)
				cb_getDepartureDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDepartureDate);
			return cb_getDepartureDate;
		}

		static IntPtr n_GetDepartureDate (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java string made from the managed DepartureDate.
			return JNIEnv.NewString (__this.DepartureDate);
		}
#pragma warning restore 0169

		static Delegate cb_setDepartureDate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDepartureDate_Ljava_lang_String_Handler ()
		{
			if (cb_setDepartureDate_Ljava_lang_String_ == null)
				cb_setDepartureDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDepartureDate_Ljava_lang_String_);
			return cb_setDepartureDate_Ljava_lang_String_;
		}

		static void n_SetDepartureDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_departureDate)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java argument before assigning the managed property.
			string departureDate = JNIEnv.GetString (native_departureDate, JniHandleOwnership.DoNotTransfer);
			__this.DepartureDate = departureDate;
		}
#pragma warning restore 0169

		static IntPtr id_getDepartureDate;
		static IntPtr id_setDepartureDate_Ljava_lang_String_;
		/// <summary>
		/// Passed through as text in both directions, with no parsing in this wrapper.
		/// </summary>
		public virtual unsafe string DepartureDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getDepartureDate' and count(parameter)=0]"
			[Register ("getDepartureDate", "()Ljava/lang/String;", "GetGetDepartureDateHandler")]
			get {
				if (id_getDepartureDate == IntPtr.Zero)
					id_getDepartureDate = JNIEnv.GetMethodID (class_ref, "getDepartureDate", "()Ljava/lang/String;");
				try {

					// Converts the returned Java string and frees its local reference in the same
					// GetString call.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDepartureDate), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDepartureDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='setDepartureDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDepartureDate", "(Ljava/lang/String;)V", "GetSetDepartureDate_Ljava_lang_String_Handler")]
			set {
				if (id_setDepartureDate_Ljava_lang_String_ == IntPtr.Zero)
					id_setDepartureDate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDepartureDate", "(Ljava/lang/String;)V");
				// Java string for the argument, freed in the finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDepartureDate_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDepartureDate", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Matches the NewString call above. Without this line, every set would leak
					// one local reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Boxed-long read for departure minutes; only a getter exists.
		/// </summary>
		static Delegate cb_getDepartureInMinutes;
#pragma warning disable 0169
		static Delegate GetGetDepartureInMinutesHandler ()
		{
			if (cb_getDepartureInMinutes == null)
				cb_getDepartureInMinutes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDepartureInMinutes);
			return cb_getDepartureInMinutes;
		}

		static IntPtr n_GetDepartureInMinutes (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a local reference to the object behind the returned Long wrapper.
			return JNIEnv.ToLocalJniHandle (__this.DepartureInMinutes);
		}
#pragma warning restore 0169

		static IntPtr id_getDepartureInMinutes;
		/// <summary>
		/// Java.Lang.Long that may be null. No unboxing happens in this wrapper.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long DepartureInMinutes {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getDepartureInMinutes' and count(parameter)=0]"
			[Register ("getDepartureInMinutes", "()Ljava/lang/Long;", "GetGetDepartureInMinutesHandler")]
			get {
				if (id_getDepartureInMinutes == IntPtr.Zero)
					id_getDepartureInMinutes = JNIEnv.GetMethodID (class_ref, "getDepartureInMinutes", "()Ljava/lang/Long;");
				try {

					// The Long peer wraps the returned reference and takes ownership of it through
					// TransferLocalRef.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod  (Handle, id_getDepartureInMinutes), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDepartureInMinutes", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Primitive int getter callback, unlike DepartureInMinutes, which returns a Long object.
		/// </summary>
		static Delegate cb_getDepartureInMinutesFromDayBeginning;
#pragma warning disable 0169
		static Delegate GetGetDepartureInMinutesFromDayBeginningHandler ()
		{
			if (cb_getDepartureInMinutesFromDayBeginning == null)
				cb_getDepartureInMinutesFromDayBeginning = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDepartureInMinutesFromDayBeginning);
			return cb_getDepartureInMinutesFromDayBeginning;
		}

		static Int32 n_GetDepartureInMinutesFromDayBeginning (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the value as a plain int.
			return __this.DepartureInMinutesFromDayBeginning;
		}
#pragma warning restore 0169

		static IntPtr id_getDepartureInMinutesFromDayBeginning;
		/// <summary>
		/// Read-only int, so it cannot be null, unlike the boxed minute and hour properties.
		/// </summary>
		public virtual unsafe int DepartureInMinutesFromDayBeginning {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getDepartureInMinutesFromDayBeginning' and count(parameter)=0]"
			[Register ("getDepartureInMinutesFromDayBeginning", "()I", "GetGetDepartureInMinutesFromDayBeginningHandler")]
			get {
				if (id_getDepartureInMinutesFromDayBeginning == IntPtr.Zero)
					id_getDepartureInMinutesFromDayBeginning = JNIEnv.GetMethodID (class_ref, "getDepartureInMinutesFromDayBeginning", "()I");
				try {

					// Calls CallIntMethod or its nonvirtual form, chosen by the exact-type test.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getDepartureInMinutesFromDayBeginning);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDepartureInMinutesFromDayBeginning", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// String callback pair for departure time, the same shape as ArrivalTime.
		/// </summary>
		static Delegate cb_getDepartureTime;
#pragma warning disable 0169
		static Delegate GetGetDepartureTimeHandler ()
		{
			if (cb_getDepartureTime == null)
				cb_getDepartureTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDepartureTime);
			return cb_getDepartureTime;
		}

		static IntPtr n_GetDepartureTime (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java string built from the managed DepartureTime.
			return JNIEnv.NewString (__this.DepartureTime);
		}
#pragma warning restore 0169

		static Delegate cb_setDepartureTime_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDepartureTime_Ljava_lang_String_Handler ()
		{
			if (cb_setDepartureTime_Ljava_lang_String_ == null)
				cb_setDepartureTime_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDepartureTime_Ljava_lang_String_);
			return cb_setDepartureTime_Ljava_lang_String_;
		}

		static void n_SetDepartureTime_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_departureTime)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the incoming Java string before calling the managed setter.
			string departureTime = JNIEnv.GetString (native_departureTime, JniHandleOwnership.DoNotTransfer);
			__this.DepartureTime = departureTime;
		}
#pragma warning restore 0169

		static IntPtr id_getDepartureTime;
		static IntPtr id_setDepartureTime_Ljava_lang_String_;
		/// <summary>
		/// Maps to getDepartureTime and setDepartureTime; the value is passed through as text.
		/// </summary>
		public virtual unsafe string DepartureTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getDepartureTime' and count(parameter)=0]"
			[Register ("getDepartureTime", "()Ljava/lang/String;", "GetGetDepartureTimeHandler")]
			get {
				if (id_getDepartureTime == IntPtr.Zero)
					id_getDepartureTime = JNIEnv.GetMethodID (class_ref, "getDepartureTime", "()Ljava/lang/String;");
				try {

					// Uses the cached ID for an exact Flight; subclasses look the ID up afresh on
					// ThresholdClass.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDepartureTime), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDepartureTime", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='setDepartureTime' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDepartureTime", "(Ljava/lang/String;)V", "GetSetDepartureTime_Ljava_lang_String_Handler")]
			set {
				if (id_setDepartureTime_Ljava_lang_String_ == IntPtr.Zero)
					id_setDepartureTime_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDepartureTime", "(Ljava/lang/String;)V");
				// Creates the argument's Java string before the try block, so the finally block
				// can always delete it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDepartureTime_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDepartureTime", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deletes the temporary string even when the Java call fails.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Duration uses java.lang.Integer, so both directions pass object references that may be
		/// null.
		/// </summary>
		static Delegate cb_getDuration;
#pragma warning disable 0169
		static Delegate GetGetDurationHandler ()
		{
			if (cb_getDuration == null)
				cb_getDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDuration);
			return cb_getDuration;
		}

		static IntPtr n_GetDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the Integer wrapper returned by the managed getter into a local reference for
			// Java.
			return JNIEnv.ToLocalJniHandle (__this.Duration);
		}
#pragma warning restore 0169

		static Delegate cb_setDuration_Ljava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetSetDuration_Ljava_lang_Integer_Handler ()
		{
			if (cb_setDuration_Ljava_lang_Integer_ == null)
				cb_setDuration_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDuration_Ljava_lang_Integer_);
			return cb_setDuration_Ljava_lang_Integer_;
		}

		static void n_SetDuration_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_duration)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java Integer argument without taking ownership. A null argument gives a
			// null Duration.
			global::Java.Lang.Integer duration = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_duration, JniHandleOwnership.DoNotTransfer);
			__this.Duration = duration;
		}
#pragma warning restore 0169

		static IntPtr id_getDuration;
		static IntPtr id_setDuration_Ljava_lang_Integer_;
		/// <summary>
		/// Boxed Integer property. Callers check for null and then read the number themselves, for
		/// example through IntValue().
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer Duration {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getDuration' and count(parameter)=0]"
			[Register ("getDuration", "()Ljava/lang/Integer;", "GetGetDurationHandler")]
			get {
				if (id_getDuration == IntPtr.Zero)
					id_getDuration = JNIEnv.GetMethodID (class_ref, "getDuration", "()Ljava/lang/Integer;");
				try {

					// Wraps the returned reference as Java.Lang.Integer and takes over its local
					// reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod  (Handle, id_getDuration), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDuration", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='setDuration' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
			[Register ("setDuration", "(Ljava/lang/Integer;)V", "GetSetDuration_Ljava_lang_Integer_Handler")]
			set {
				if (id_setDuration_Ljava_lang_Integer_ == IntPtr.Zero)
					id_setDuration_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setDuration", "(Ljava/lang/Integer;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The argument slot carries the Integer's handle, so the managed wrapper must
					// stay alive until the call returns.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDuration_Ljava_lang_Integer_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDuration", "(Ljava/lang/Integer;)V"), __args);
				} finally {
					// Keeps value reachable until setDuration has finished, for the same reason as
					// in the AirlineRules setter.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Handbags is read-only; it has a getter callback only.
		/// </summary>
		static Delegate cb_getHandbags;
#pragma warning disable 0169
		static Delegate GetGetHandbagsHandler ()
		{
			if (cb_getHandbags == null)
				cb_getHandbags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandbags);
			return cb_getHandbags;
		}

		static IntPtr n_GetHandbags (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java string for the managed Handbags value.
			return JNIEnv.NewString (__this.Handbags);
		}
#pragma warning restore 0169

		static IntPtr id_getHandbags;
		/// <summary>
		/// Read-only string; a null reference from Java becomes a null managed string.
		/// </summary>
		public virtual unsafe string Handbags {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getHandbags' and count(parameter)=0]"
			[Register ("getHandbags", "()Ljava/lang/String;", "GetGetHandbagsHandler")]
			get {
				if (id_getHandbags == IntPtr.Zero)
					id_getHandbags = JNIEnv.GetMethodID (class_ref, "getHandbags", "()Ljava/lang/String;");
				try {

					// Uses the same exact-type dispatch; GetString frees the returned reference
					// after copying it.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHandbags), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHandbags", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Boolean getter callback; Java's boolean maps to a C# bool.
		/// </summary>
		static Delegate cb_isRelative;
#pragma warning disable 0169
		static Delegate GetIsRelativeHandler ()
		{
			if (cb_isRelative == null)
				cb_isRelative = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsRelative);
			return cb_isRelative;
		}

		static bool n_IsRelative (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed property's bool directly, with no reference involved.
			return __this.IsRelative;
		}
#pragma warning restore 0169

		static IntPtr id_isRelative;
		/// <summary>
		/// Read-only bool backed by isRelative, with no reference or null handling needed.
		/// </summary>
		public virtual unsafe bool IsRelative {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='isRelative' and count(parameter)=0]"
			[Register ("isRelative", "()Z", "GetIsRelativeHandler")]
			get {
				if (id_isRelative == IntPtr.Zero)
					id_isRelative = JNIEnv.GetMethodID (class_ref, "isRelative", "()Z");
				try {

					// CallBooleanMethod converts the Java boolean to bool; subclasses again go
					// through the nonvirtual form.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isRelative);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRelative", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for the boxed-long arrival timestamp getter.
		/// </summary>
		static Delegate cb_getLocalArrivalTimestamp;
#pragma warning disable 0169
		static Delegate GetGetLocalArrivalTimestampHandler ()
		{
			if (cb_getLocalArrivalTimestamp == null)
				cb_getLocalArrivalTimestamp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocalArrivalTimestamp);
			return cb_getLocalArrivalTimestamp;
		}

		static IntPtr n_GetLocalArrivalTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a local reference to the Long object that the managed getter returned.
			return JNIEnv.ToLocalJniHandle (__this.LocalArrivalTimestamp);
		}
#pragma warning restore 0169

		static Delegate cb_setLocalArrivalTimestamp_Ljava_lang_Long_;
#pragma warning disable 0169
		static Delegate GetSetLocalArrivalTimestamp_Ljava_lang_Long_Handler ()
		{
			if (cb_setLocalArrivalTimestamp_Ljava_lang_Long_ == null)
				cb_setLocalArrivalTimestamp_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLocalArrivalTimestamp_Ljava_lang_Long_);
			return cb_setLocalArrivalTimestamp_Ljava_lang_Long_;
		}

		static void n_SetLocalArrivalTimestamp_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localArrivalTimestamp)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Long argument without owning it before assigning the property.
			global::Java.Lang.Long localArrivalTimestamp = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_localArrivalTimestamp, JniHandleOwnership.DoNotTransfer);
			__this.LocalArrivalTimestamp = localArrivalTimestamp;
		}
#pragma warning restore 0169

		static IntPtr id_getLocalArrivalTimestamp;
		static IntPtr id_setLocalArrivalTimestamp_Ljava_lang_Long_;
		/// <summary>
		/// Settable java.lang.Long. This wrapper passes the object both ways and does no conversion
		/// to DateTime or to any unit.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long LocalArrivalTimestamp {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getLocalArrivalTimestamp' and count(parameter)=0]"
			[Register ("getLocalArrivalTimestamp", "()Ljava/lang/Long;", "GetGetLocalArrivalTimestampHandler")]
			get {
				if (id_getLocalArrivalTimestamp == IntPtr.Zero)
					id_getLocalArrivalTimestamp = JNIEnv.GetMethodID (class_ref, "getLocalArrivalTimestamp", "()Ljava/lang/Long;");
				try {

					// The returned reference is wrapped and owned by a Long peer; the exact-type
					// test picks the call form.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod  (Handle, id_getLocalArrivalTimestamp), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLocalArrivalTimestamp", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='setLocalArrivalTimestamp' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
			[Register ("setLocalArrivalTimestamp", "(Ljava/lang/Long;)V", "GetSetLocalArrivalTimestamp_Ljava_lang_Long_Handler")]
			set {
				if (id_setLocalArrivalTimestamp_Ljava_lang_Long_ == IntPtr.Zero)
					id_setLocalArrivalTimestamp_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "setLocalArrivalTimestamp", "(Ljava/lang/Long;)V");
				try {
					// One argument slot for the Long's handle.
					JValue* __args = stackalloc JValue [1];
					// Stores the Long's JNI handle as the argument; the number itself is not
					// copied here.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLocalArrivalTimestamp_Ljava_lang_Long_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLocalArrivalTimestamp", "(Ljava/lang/Long;)V"), __args);
				} finally {
					// Keeps the Long wrapper alive until setLocalArrivalTimestamp returns, so its
					// handle stays valid during the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback cache for the boxed-long departure timestamp getter, paired with the arrival
		/// timestamp.
		/// </summary>
		static Delegate cb_getLocalDepartureTimestamp;
#pragma warning disable 0169
		static Delegate GetGetLocalDepartureTimestampHandler ()
		{
			if (cb_getLocalDepartureTimestamp == null)
				cb_getLocalDepartureTimestamp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocalDepartureTimestamp);
			return cb_getLocalDepartureTimestamp;
		}

		static IntPtr n_GetLocalDepartureTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference to the managed getter's Long for Java.
			return JNIEnv.ToLocalJniHandle (__this.LocalDepartureTimestamp);
		}
#pragma warning restore 0169

		static Delegate cb_setLocalDepartureTimestamp_Ljava_lang_Long_;
#pragma warning disable 0169
		static Delegate GetSetLocalDepartureTimestamp_Ljava_lang_Long_Handler ()
		{
			if (cb_setLocalDepartureTimestamp_Ljava_lang_Long_ == null)
				cb_setLocalDepartureTimestamp_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLocalDepartureTimestamp_Ljava_lang_Long_);
			return cb_setLocalDepartureTimestamp_Ljava_lang_Long_;
		}

		static void n_SetLocalDepartureTimestamp_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localDepartureTimestamp)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Long without taking ownership of Java's reference.
			global::Java.Lang.Long localDepartureTimestamp = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_localDepartureTimestamp, JniHandleOwnership.DoNotTransfer);
			__this.LocalDepartureTimestamp = localDepartureTimestamp;
		}
#pragma warning restore 0169

		static IntPtr id_getLocalDepartureTimestamp;
		static IntPtr id_setLocalDepartureTimestamp_Ljava_lang_Long_;
		/// <summary>
		/// Settable java.lang.Long timestamp, handled exactly like LocalArrivalTimestamp.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long LocalDepartureTimestamp {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getLocalDepartureTimestamp' and count(parameter)=0]"
			[Register ("getLocalDepartureTimestamp", "()Ljava/lang/Long;", "GetGetLocalDepartureTimestampHandler")]
			get {
				if (id_getLocalDepartureTimestamp == IntPtr.Zero)
					id_getLocalDepartureTimestamp = JNIEnv.GetMethodID (class_ref, "getLocalDepartureTimestamp", "()Ljava/lang/Long;");
				try {

					// Virtual call for an exact Flight, nonvirtual for subclasses; the result
					// becomes a Long peer that owns the reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod  (Handle, id_getLocalDepartureTimestamp), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLocalDepartureTimestamp", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='setLocalDepartureTimestamp' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
			[Register ("setLocalDepartureTimestamp", "(Ljava/lang/Long;)V", "GetSetLocalDepartureTimestamp_Ljava_lang_Long_Handler")]
			set {
				if (id_setLocalDepartureTimestamp_Ljava_lang_Long_ == IntPtr.Zero)
					id_setLocalDepartureTimestamp_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "setLocalDepartureTimestamp", "(Ljava/lang/Long;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// Places the Long's handle in the single argument slot.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLocalDepartureTimestamp_Ljava_lang_Long_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLocalDepartureTimestamp", "(Ljava/lang/Long;)V"), __args);
				} finally {
					// Holds the wrapper until the Java call completes, so collection cannot
					// release the handle early.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// String callback pair for Number.
		/// </summary>
		static Delegate cb_getNumber;
#pragma warning disable 0169
		static Delegate GetGetNumberHandler ()
		{
			if (cb_getNumber == null)
				cb_getNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNumber);
			return cb_getNumber;
		}

		static IntPtr n_GetNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds the Java string that Java receives from getNumber on a managed subclass.
			return JNIEnv.NewString (__this.Number);
		}
#pragma warning restore 0169

		static Delegate cb_setNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetNumber_Ljava_lang_String_Handler ()
		{
			if (cb_setNumber_Ljava_lang_String_ == null)
				cb_setNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNumber_Ljava_lang_String_);
			return cb_setNumber_Ljava_lang_String_;
		}

		static void n_SetNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_number)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the argument into managed text; Java keeps ownership of the reference.
			string number = JNIEnv.GetString (native_number, JniHandleOwnership.DoNotTransfer);
			__this.Number = number;
		}
#pragma warning restore 0169

		static IntPtr id_getNumber;
		static IntPtr id_setNumber_Ljava_lang_String_;
		/// <summary>
		/// Despite its name, Number is a string property, so no numeric parsing or range check
		/// happens here.
		/// </summary>
		public virtual unsafe string Number {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getNumber' and count(parameter)=0]"
			[Register ("getNumber", "()Ljava/lang/String;", "GetGetNumberHandler")]
			get {
				if (id_getNumber == IntPtr.Zero)
					id_getNumber = JNIEnv.GetMethodID (class_ref, "getNumber", "()Ljava/lang/String;");
				try {

					// Converts the returned string and frees its reference in one GetString call.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='setNumber' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setNumber", "(Ljava/lang/String;)V", "GetSetNumber_Ljava_lang_String_Handler")]
			set {
				if (id_setNumber_Ljava_lang_String_ == IntPtr.Zero)
					id_setNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setNumber", "(Ljava/lang/String;)V");
				// Temporary Java string for setNumber, deleted in the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setNumber_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNumber", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Releases the temporary reference on every exit path.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// OperatedBy is read-only; it has a getter callback only.
		/// </summary>
		static Delegate cb_getOperatedBy;
#pragma warning disable 0169
		static Delegate GetGetOperatedByHandler ()
		{
			if (cb_getOperatedBy == null)
				cb_getOperatedBy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOperatedBy);
			return cb_getOperatedBy;
		}

		static IntPtr n_GetOperatedBy (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java string for the managed OperatedBy value.
			return JNIEnv.NewString (__this.OperatedBy);
		}
#pragma warning restore 0169

		static IntPtr id_getOperatedBy;
		/// <summary>
		/// Read-only string from getOperatedBy, copied into a new managed string on each read.
		/// </summary>
		public virtual unsafe string OperatedBy {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getOperatedBy' and count(parameter)=0]"
			[Register ("getOperatedBy", "()Ljava/lang/String;", "GetGetOperatedByHandler")]
			get {
				if (id_getOperatedBy == IntPtr.Zero)
					id_getOperatedBy = JNIEnv.GetMethodID (class_ref, "getOperatedBy", "()Ljava/lang/String;");
				try {

					// Uses the same exact-type dispatch as the other getters.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getOperatedBy), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOperatedBy", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// String callback pair for OperatingCarrier, the last member of the class.
		/// </summary>
		static Delegate cb_getOperatingCarrier;
#pragma warning disable 0169
		static Delegate GetGetOperatingCarrierHandler ()
		{
			if (cb_getOperatingCarrier == null)
				cb_getOperatingCarrier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOperatingCarrier);
			return cb_getOperatingCarrier;
		}

		static IntPtr n_GetOperatingCarrier (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds the Java string returned to Java from the managed getter.
			return JNIEnv.NewString (__this.OperatingCarrier);
		}
#pragma warning restore 0169

		static Delegate cb_setOperatingCarrier_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetOperatingCarrier_Ljava_lang_String_Handler ()
		{
			if (cb_setOperatingCarrier_Ljava_lang_String_ == null)
				cb_setOperatingCarrier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOperatingCarrier_Ljava_lang_String_);
			return cb_setOperatingCarrier_Ljava_lang_String_;
		}

		static void n_SetOperatingCarrier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_operatingCarrier)
		{
			global::RU.Selnelin.Core.Search.Object.Flight __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Flight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the incoming Java string before the managed setter runs.
			string operatingCarrier = JNIEnv.GetString (native_operatingCarrier, JniHandleOwnership.DoNotTransfer);
			__this.OperatingCarrier = operatingCarrier;
		}
#pragma warning restore 0169

		static IntPtr id_getOperatingCarrier;
		static IntPtr id_setOperatingCarrier_Ljava_lang_String_;
		/// <summary>
		/// String property with getter and setter, using the same conversion and cleanup as the
		/// other string members.
		/// </summary>
		public virtual unsafe string OperatingCarrier {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='getOperatingCarrier' and count(parameter)=0]"
			[Register ("getOperatingCarrier", "()Ljava/lang/String;", "GetGetOperatingCarrierHandler")]
			get {
				if (id_getOperatingCarrier == IntPtr.Zero)
					id_getOperatingCarrier = JNIEnv.GetMethodID (class_ref, "getOperatingCarrier", "()Ljava/lang/String;");
				try {

					// Calls virtually for an exact Flight and nonvirtually through ThresholdClass
					// for subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getOperatingCarrier), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOperatingCarrier", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Flight']/method[@name='setOperatingCarrier' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setOperatingCarrier", "(Ljava/lang/String;)V", "GetSetOperatingCarrier_Ljava_lang_String_Handler")]
			set {
				if (id_setOperatingCarrier_Ljava_lang_String_ == IntPtr.Zero)
					id_setOperatingCarrier_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setOperatingCarrier", "(Ljava/lang/String;)V");
				// Creates the argument's Java string before the try block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setOperatingCarrier_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOperatingCarrier", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deletes the temporary Java string whether or not the call succeeds.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning restore 0169
	}
}
