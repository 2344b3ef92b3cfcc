/*
 * Wraps a Java object from the ru.selnelin search object package that holds five MinMaxData-typed
 * properties, each readable and writable from managed code through JNI. Every property uses the
 * same scheme: its accessors look up a method ID on first use and keep it in a static field, then
 * call the Java method virtually when the object is exactly FilterBoundaryData and non-virtually
 * otherwise. For managed subclasses, the Register attributes bind each Java accessor to a handler
 * method that creates a delegate once, and that delegate's n_ method turns the JNI arguments into
 * managed wrappers and calls the property.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Legacy.Search.Object
{
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='FilterBoundaryData']"
	[global::Android.Runtime.Register("ru/selnelin/core/legacy/search/object/FilterBoundaryData", DoNotGenerateAcw=true)]
	[System.Obsolete("This class is obsoleted in this android platform")]
	public class FilterBoundaryData : global::Java.Lang.Object
	{
		/// <summary>
		/// Java class reference filled in by FindClass on the first read of class_ref and shared by
		/// all instances and all properties below.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/legacy/search/object/FilterBoundaryData", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType drive the virtual or non-virtual choice that every
		/// accessor in this class makes.
		/// </summary>
		protected override IntPtr ThresholdClass { get { return class_ref; } }

		protected override global::System.Type ThresholdType { get { return typeof (FilterBoundaryData); } }

		/// <summary>
		/// Wraps an existing Java reference; with TransferLocalRef the wrapper takes it over, and
		/// with DoNotTransfer the caller keeps it.
		/// </summary>
		protected FilterBoundaryData (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor method ID, found on the first direct construction of FilterBoundaryData and
		/// reused after that.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='FilterBoundaryData']/constructor[@name='FilterBoundaryData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FilterBoundaryData ()  : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Handle is already set, the Java peer exists, and this constructor only has to
			// bind to it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance must be of the subclass's own Java
				// type, so it is created from GetType() instead of from class_ref and id_ctor.
				if (GetType () != typeof (FilterBoundaryData)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// The object is created in two steps with SetHandle between them, so the managed
				// wrapper has its handle before the Java constructor runs in FinishCreateInstance;
				// TransferLocalRef hands the new local reference to the wrapper.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Stays null until Java first asks for the getter handler, then holds the delegate for the
		/// rest of the process.
		/// </summary>
		static Delegate cb_getDirectFlightDepartureTime;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the DirectFlightDepartureTime getter; it creates the
		/// delegate on the first call and returns the same one afterwards.
		/// </summary>
		static Delegate GetGetDirectFlightDepartureTimeHandler ()
		{
			if (cb_getDirectFlightDepartureTime == null)
				cb_getDirectFlightDepartureTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDirectFlightDepartureTime);
			return cb_getDirectFlightDepartureTime;
		}

		/// <summary>
		/// Entry point from Java when a managed subclass overrides the getter; native__this is
		/// owned by the Java caller, so it is wrapped with DoNotTransfer.
		/// </summary>
		static IntPtr n_GetDirectFlightDepartureTime (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The property read goes through virtual dispatch, so an override in the subclass
			// supplies the value, which is then returned to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.DirectFlightDepartureTime);
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter delegate; _JniMarshal_PPL_V matches a call with the JNI environment, the target
		/// object, one object argument and no return value.
		/// </summary>
		static Delegate cb_setDirectFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_;
#pragma warning disable 0169
		static Delegate GetSetDirectFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_Handler ()
		{
			if (cb_setDirectFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_ == null)
				cb_setDirectFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDirectFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_);
			return cb_setDirectFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_;
		}

		/// <summary>
		/// Java calls this when a subclass overrides setDirectFlightDepartureTime; both the target
		/// and the argument belong to the Java caller.
		/// </summary>
		static void n_SetDirectFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_direct_flight_departure_time)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData direct_flight_departure_time = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData> (native_direct_flight_departure_time, JniHandleOwnership.DoNotTransfer);
			// Assigning the property runs the managed setter, so a subclass override sees the new
			// MinMaxData.
			__this.DirectFlightDepartureTime = direct_flight_departure_time;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter keep separate method IDs because their JNI signatures differ, one
		/// returning MinMaxData and one taking it.
		/// </summary>
		static IntPtr id_getDirectFlightDepartureTime;
		static IntPtr id_setDirectFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_;
		// Metadata.xml XPath property reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='FilterBoundaryData']/property[@name='DirectFlightDepartureTime']"
		public virtual unsafe global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData DirectFlightDepartureTime {
			[Register ("getDirectFlightDepartureTime", "()Lru/selnelin/core/legacy/search/object/MinMaxData;", "GetGetDirectFlightDepartureTimeHandler")]
			get {
				if (id_getDirectFlightDepartureTime == IntPtr.Zero)
					id_getDirectFlightDepartureTime = JNIEnv.GetMethodID (class_ref, "getDirectFlightDepartureTime", "()Lru/selnelin/core/legacy/search/object/MinMaxData;");
				// Example: a subclass Sub overrides DirectFlightDepartureTime and calls base;
				// GetType() is Sub, not FilterBoundaryData, so this getter calls the Java method
				// non-virtually on ThresholdClass and reaches FilterBoundaryData's implementation
				// instead of Sub's Java override, which would route back into Sub. On that path
				// the method ID is looked up against ThresholdClass each time, not read from
				// id_getDirectFlightDepartureTime.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData> (JNIEnv.CallObjectMethod  (Handle, id_getDirectFlightDepartureTime), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDirectFlightDepartureTime", "()Lru/selnelin/core/legacy/search/object/MinMaxData;")), JniHandleOwnership.TransferLocalRef);
			}
			// Setters follow the getter's pattern but pass one argument in a JValue array.
			[Register ("setDirectFlightDepartureTime", "(Lru/selnelin/core/legacy/search/object/MinMaxData;)V", "GetSetDirectFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_Handler")]
			set {
				if (id_setDirectFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_ == IntPtr.Zero)
					id_setDirectFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_ = JNIEnv.GetMethodID (class_ref, "setDirectFlightDepartureTime", "(Lru/selnelin/core/legacy/search/object/MinMaxData;)V");
				// One stack slot holds the single MinMaxData argument, converted to its Java
				// handle by the JValue constructor.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDirectFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDirectFlightDepartureTime", "(Lru/selnelin/core/legacy/search/object/MinMaxData;)V"), __args);
				// Keeps the value's managed wrapper reachable until the JNI call has returned, so
				// its Java reference stays valid for the whole call.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Same lazy delegate cache as the other getters, here for getFlightDuration.
		/// </summary>
		static Delegate cb_getFlightDuration;
#pragma warning disable 0169
		static Delegate GetGetFlightDurationHandler ()
		{
			if (cb_getFlightDuration == null)
				cb_getFlightDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFlightDuration);
			return cb_getFlightDuration;
		}

		/// <summary>
		/// Looks up the managed wrapper for the calling Java object and returns its FlightDuration
		/// as a new local reference.
		/// </summary>
		static IntPtr n_GetFlightDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FlightDuration);
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the delegate for the FlightDuration setter once the handler has been asked for it.
		/// </summary>
		static Delegate cb_setFlightDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_;
#pragma warning disable 0169
		static Delegate GetSetFlightDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_Handler ()
		{
			if (cb_setFlightDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_ == null)
				cb_setFlightDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFlightDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_);
			return cb_setFlightDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_;
		}

		/// <summary>
		/// The MinMaxData argument is wrapped without taking over its reference, since the Java
		/// caller still owns it.
		/// </summary>
		static void n_SetFlightDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_flight_duration)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData flight_duration = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData> (native_flight_duration, JniHandleOwnership.DoNotTransfer);
			__this.FlightDuration = flight_duration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getFlightDuration and setFlightDuration, each set on first use and shared
		/// by all instances.
		/// </summary>
		static IntPtr id_getFlightDuration;
		static IntPtr id_setFlightDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_;
		// Metadata.xml XPath property reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='FilterBoundaryData']/property[@name='FlightDuration']"
		public virtual unsafe global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData FlightDuration {
			[Register ("getFlightDuration", "()Lru/selnelin/core/legacy/search/object/MinMaxData;", "GetGetFlightDurationHandler")]
			get {
				if (id_getFlightDuration == IntPtr.Zero)
					id_getFlightDuration = JNIEnv.GetMethodID (class_ref, "getFlightDuration", "()Lru/selnelin/core/legacy/search/object/MinMaxData;");
				// Virtual call for an exact FilterBoundaryData, so a Java override of
				// getFlightDuration is honoured; non-virtual call for a managed subclass, which
				// keeps a base call from looping back into the subclass.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData> (JNIEnv.CallObjectMethod  (Handle, id_getFlightDuration), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFlightDuration", "()Lru/selnelin/core/legacy/search/object/MinMaxData;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setFlightDuration", "(Lru/selnelin/core/legacy/search/object/MinMaxData;)V", "GetSetFlightDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_Handler")]
			set {
				if (id_setFlightDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_ == IntPtr.Zero)
					id_setFlightDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_ = JNIEnv.GetMethodID (class_ref, "setFlightDuration", "(Lru/selnelin/core/legacy/search/object/MinMaxData;)V");
				JValue* __args = stackalloc JValue [1];
				// value is placed in the argument slot before the JNI call and kept alive until
				// after it.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setFlightDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFlightDuration", "(Lru/selnelin/core/legacy/search/object/MinMaxData;)V"), __args);
				// Without this, the wrapper for value could be collected while Java still uses the
				// handle taken from it.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate for getReturnFlightDepartureTime; it is built only if Java asks for it.
		/// </summary>
		static Delegate cb_getReturnFlightDepartureTime;
#pragma warning disable 0169
		static Delegate GetGetReturnFlightDepartureTimeHandler ()
		{
			if (cb_getReturnFlightDepartureTime == null)
				cb_getReturnFlightDepartureTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReturnFlightDepartureTime);
			return cb_getReturnFlightDepartureTime;
		}

		/// <summary>
		/// Runs when Java calls the getter on a managed subclass; the returned MinMaxData comes
		/// from the subclass's property.
		/// </summary>
		static IntPtr n_GetReturnFlightDepartureTime (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ReturnFlightDepartureTime);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the ReturnFlightDepartureTime setter.
		/// </summary>
		static Delegate cb_setReturnFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_;
#pragma warning disable 0169
		static Delegate GetSetReturnFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_Handler ()
		{
			if (cb_setReturnFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_ == null)
				cb_setReturnFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetReturnFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_);
			return cb_setReturnFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_;
		}

		/// <summary>
		/// Wraps both JNI references with DoNotTransfer and assigns the argument through the
		/// managed property.
		/// </summary>
		static void n_SetReturnFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_return_flight_departure_time)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData return_flight_departure_time = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData> (native_return_flight_departure_time, JniHandleOwnership.DoNotTransfer);
			__this.ReturnFlightDepartureTime = return_flight_departure_time;
		}
#pragma warning restore 0169

		/// <summary>
		/// The setter ID includes the MinMaxData type in its name because the Java method is
		/// matched by name and signature together.
		/// </summary>
		static IntPtr id_getReturnFlightDepartureTime;
		static IntPtr id_setReturnFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_;
		// Metadata.xml XPath property reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='FilterBoundaryData']/property[@name='ReturnFlightDepartureTime']"
		public virtual unsafe global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData ReturnFlightDepartureTime {
			[Register ("getReturnFlightDepartureTime", "()Lru/selnelin/core/legacy/search/object/MinMaxData;", "GetGetReturnFlightDepartureTimeHandler")]
			get {
				if (id_getReturnFlightDepartureTime == IntPtr.Zero)
					id_getReturnFlightDepartureTime = JNIEnv.GetMethodID (class_ref, "getReturnFlightDepartureTime", "()Lru/selnelin/core/legacy/search/object/MinMaxData;");
				// Same virtual or non-virtual choice as the other getters; the returned local
				// reference is handed to the new wrapper with TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData> (JNIEnv.CallObjectMethod  (Handle, id_getReturnFlightDepartureTime), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReturnFlightDepartureTime", "()Lru/selnelin/core/legacy/search/object/MinMaxData;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setReturnFlightDepartureTime", "(Lru/selnelin/core/legacy/search/object/MinMaxData;)V", "GetSetReturnFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_Handler")]
			set {
				if (id_setReturnFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_ == IntPtr.Zero)
					id_setReturnFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_ = JNIEnv.GetMethodID (class_ref, "setReturnFlightDepartureTime", "(Lru/selnelin/core/legacy/search/object/MinMaxData;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// An exact FilterBoundaryData uses the cached ID; a subclass goes through
				// ThresholdClass so that base calls reach this class's Java setter.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setReturnFlightDepartureTime_Lru_selnelin_core_legacy_search_object_MinMaxData_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReturnFlightDepartureTime", "(Lru/selnelin/core/legacy/search/object/MinMaxData;)V"), __args);
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate for getStopDuration, created on the first request from Java.
		/// </summary>
		static Delegate cb_getStopDuration;
#pragma warning disable 0169
		static Delegate GetGetStopDurationHandler ()
		{
			if (cb_getStopDuration == null)
				cb_getStopDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStopDuration);
			return cb_getStopDuration;
		}

		/// <summary>
		/// Returns the subclass's StopDuration to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetStopDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.StopDuration);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the StopDuration setter.
		/// </summary>
		static Delegate cb_setStopDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_;
#pragma warning disable 0169
		static Delegate GetSetStopDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_Handler ()
		{
			if (cb_setStopDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_ == null)
				cb_setStopDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetStopDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_);
			return cb_setStopDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_;
		}

		/// <summary>
		/// Builds managed wrappers for the target and the MinMaxData argument without taking
		/// ownership, then assigns the property.
		/// </summary>
		static void n_SetStopDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stop_duration)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData stop_duration = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData> (native_stop_duration, JniHandleOwnership.DoNotTransfer);
			__this.StopDuration = stop_duration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the StopDuration accessors; zero until the first get or set.
		/// </summary>
		static IntPtr id_getStopDuration;
		static IntPtr id_setStopDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_;
		// Metadata.xml XPath property reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='FilterBoundaryData']/property[@name='StopDuration']"
		public virtual unsafe global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData StopDuration {
			[Register ("getStopDuration", "()Lru/selnelin/core/legacy/search/object/MinMaxData;", "GetGetStopDurationHandler")]
			get {
				if (id_getStopDuration == IntPtr.Zero)
					id_getStopDuration = JNIEnv.GetMethodID (class_ref, "getStopDuration", "()Lru/selnelin/core/legacy/search/object/MinMaxData;");
				// Dispatch follows ThresholdType: virtual for FilterBoundaryData itself,
				// non-virtual for managed subclasses.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData> (JNIEnv.CallObjectMethod  (Handle, id_getStopDuration), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStopDuration", "()Lru/selnelin/core/legacy/search/object/MinMaxData;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setStopDuration", "(Lru/selnelin/core/legacy/search/object/MinMaxData;)V", "GetSetStopDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_Handler")]
			set {
				if (id_setStopDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_ == IntPtr.Zero)
					id_setStopDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_ = JNIEnv.GetMethodID (class_ref, "setStopDuration", "(Lru/selnelin/core/legacy/search/object/MinMaxData;)V");
				// Single argument slot for setStopDuration; value stays alive until the call
				// returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setStopDuration_Lru_selnelin_core_legacy_search_object_MinMaxData_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStopDuration", "(Lru/selnelin/core/legacy/search/object/MinMaxData;)V"), __args);
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate for getTotal; null until Java first requests the handler.
		/// </summary>
		static Delegate cb_getTotal;
#pragma warning disable 0169
		static Delegate GetGetTotalHandler ()
		{
			if (cb_getTotal == null)
				cb_getTotal = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTotal);
			return cb_getTotal;
		}

		/// <summary>
		/// Java entry point for an overridden getTotal; the value comes from the subclass's Total
		/// property.
		/// </summary>
		static IntPtr n_GetTotal (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Total);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the Total setter, created on the first request.
		/// </summary>
		static Delegate cb_setTotal_Lru_selnelin_core_legacy_search_object_MinMaxData_;
#pragma warning disable 0169
		static Delegate GetSetTotal_Lru_selnelin_core_legacy_search_object_MinMaxData_Handler ()
		{
			if (cb_setTotal_Lru_selnelin_core_legacy_search_object_MinMaxData_ == null)
				cb_setTotal_Lru_selnelin_core_legacy_search_object_MinMaxData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTotal_Lru_selnelin_core_legacy_search_object_MinMaxData_);
			return cb_setTotal_Lru_selnelin_core_legacy_search_object_MinMaxData_;
		}

		/// <summary>
		/// The incoming MinMaxData reference stays with the Java caller, so it is wrapped with
		/// DoNotTransfer before the managed setter runs.
		/// </summary>
		static void n_SetTotal_Lru_selnelin_core_legacy_search_object_MinMaxData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_total)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.FilterBoundaryData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData total = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData> (native_total, JniHandleOwnership.DoNotTransfer);
			__this.Total = total;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getTotal and setTotal, filled in on first use like the other properties.
		/// </summary>
		static IntPtr id_getTotal;
		static IntPtr id_setTotal_Lru_selnelin_core_legacy_search_object_MinMaxData_;
		// Metadata.xml XPath property reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='FilterBoundaryData']/property[@name='Total']"
		public virtual unsafe global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData Total {
			[Register ("getTotal", "()Lru/selnelin/core/legacy/search/object/MinMaxData;", "GetGetTotalHandler")]
			get {
				if (id_getTotal == IntPtr.Zero)
					id_getTotal = JNIEnv.GetMethodID (class_ref, "getTotal", "()Lru/selnelin/core/legacy/search/object/MinMaxData;");
				// Returns a managed MinMaxData wrapper that takes over the local reference from
				// the call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData> (JNIEnv.CallObjectMethod  (Handle, id_getTotal), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.MinMaxData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTotal", "()Lru/selnelin/core/legacy/search/object/MinMaxData;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTotal", "(Lru/selnelin/core/legacy/search/object/MinMaxData;)V", "GetSetTotal_Lru_selnelin_core_legacy_search_object_MinMaxData_Handler")]
			set {
				if (id_setTotal_Lru_selnelin_core_legacy_search_object_MinMaxData_ == IntPtr.Zero)
					id_setTotal_Lru_selnelin_core_legacy_search_object_MinMaxData_ = JNIEnv.GetMethodID (class_ref, "setTotal", "(Lru/selnelin/core/legacy/search/object/MinMaxData;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Chooses virtual or non-virtual dispatch exactly as the other setters do.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setTotal_Lru_selnelin_core_legacy_search_object_MinMaxData_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTotal", "(Lru/selnelin/core/legacy/search/object/MinMaxData;)V"), __args);
				// Keeps value reachable until setTotal has returned, so its Java reference is
				// still valid during the call.
				global::System.GC.KeepAlive (value);
			}
		}

	}
}
