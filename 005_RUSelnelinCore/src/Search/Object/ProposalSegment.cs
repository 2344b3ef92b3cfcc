/*
 * Wraps a Java ru/selnelin/core/search/object/ProposalSegment object so managed code can read and
 * replace its list of Flight items through JNI, and lets Java call managed overrides of that
 * property. The class handle, the constructor ID and the method IDs are looked up on first use and
 * kept in static fields. Each accessor compares the runtime type with ThresholdType to choose
 * between a virtual call and a nonvirtual call on ThresholdClass. The n_ callbacks route calls
 * made from Java to the managed Flights property.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Object
{
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='ProposalSegment']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/object/ProposalSegment", DoNotGenerateAcw=true)]
	public class ProposalSegment : global::Java.Lang.Object {

		/// <summary>
		/// Filled by JNIEnv.FindClass the first time class_ref is read; zero until then.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/object/ProposalSegment", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this wrapper's own level, and the accessors below
		/// use them to detect a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ProposalSegment); }
		}

		/// <summary>
		/// Used to wrap an existing Java reference; transfer says whether this wrapper takes over
		/// that reference.
		/// </summary>
		protected ProposalSegment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='ProposalSegment']/constructor[@name='ProposalSegment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ProposalSegment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be attached at this point, and then no second Java instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is created through its own Java type, so Java calls on it can
				// reach its overrides; only an exact ProposalSegment uses the cached ()V
				// constructor ID.
				if (GetType () != typeof (ProposalSegment)) {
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
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_ctor;

#pragma warning disable 0169
		static Delegate cb_getFlights;
		/// <summary>
		/// Returns the delegate named in the getter's Register attribute, building it once and
		/// reusing it for later calls from Java.
		/// </summary>
		static Delegate GetGetFlightsHandler ()
		{
			if (cb_getFlights == null)
				cb_getFlights = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFlights);
			return cb_getFlights;
		}

		static IntPtr n_GetFlights (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.ProposalSegment __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.ProposalSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed list is turned into a new local reference, which is handed back to Java
			// as the return value.
			return JavaList<global::RU.Selnelin.Core.Search.Object.Flight>.ToLocalJniHandle (__this.Flights);
		}

		static Delegate cb_setFlights_Ljava_util_List_;
		static Delegate GetSetFlights_Ljava_util_List_Handler ()
		{
			if (cb_setFlights_Ljava_util_List_ == null)
				cb_setFlights_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFlights_Ljava_util_List_);
			return cb_setFlights_Ljava_util_List_;
		}

		static void n_SetFlights_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_flights)
		{
			global::RU.Selnelin.Core.Search.Object.ProposalSegment __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.ProposalSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the caller's reference with Java; the managed list only views
			// it.
			System.Collections.Generic.IList<global::RU.Selnelin.Core.Search.Object.Flight> value = JavaList<global::RU.Selnelin.Core.Search.Object.Flight>.FromJniHandle (native_flights, JniHandleOwnership.DoNotTransfer);
			__this.Flights = value;
		}
#pragma warning restore 0169

		static IntPtr id_getFlights;
		static IntPtr id_setFlights_Ljava_util_List_;
		public virtual unsafe global::System.Collections.Generic.IList<global::RU.Selnelin.Core.Search.Object.Flight> Flights {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='ProposalSegment']/method[@name='getFlights' and count(parameter)=0]"
			[Register ("getFlights", "()Ljava/util/List;", "GetGetFlightsHandler")]
			get {
				if (id_getFlights == IntPtr.Zero)
					id_getFlights = JNIEnv.GetMethodID (class_ref, "getFlights", "()Ljava/util/List;");
				// An exact ProposalSegment calls getFlights virtually. A managed subclass calls
				// the Java implementation nonvirtually, because a virtual call would dispatch back
				// into the subclass's override and loop.
				if (GetType () == ThresholdType)
					return JavaList<global::RU.Selnelin.Core.Search.Object.Flight>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getFlights), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::RU.Selnelin.Core.Search.Object.Flight>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFlights", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='ProposalSegment']/method[@name='setFlights' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;ru.selnelin.core.search.object.Flight&gt;']]"
			[Register ("setFlights", "(Ljava/util/List;)V", "GetSetFlights_Ljava_util_List_Handler")]
			set {
				if (id_setFlights_Ljava_util_List_ == IntPtr.Zero)
					id_setFlights_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setFlights", "(Ljava/util/List;)V");
				// native_value is a local reference, and it must be freed in the finally block
				// whether or not the Java call throws.
				IntPtr native_value = JavaList<global::RU.Selnelin.Core.Search.Object.Flight>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setFlights_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFlights", "(Ljava/util/List;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list reachable until the Java call has finished with the
					// reference made from it.
					GC.KeepAlive (value);
				}
			}
		}

	}
}
