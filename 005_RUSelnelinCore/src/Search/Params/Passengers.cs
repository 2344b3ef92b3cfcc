/*
 * Wraps the Java class ru/selnelin/core/search/params/Passengers for .NET code through JNI,
 * exposing three int counts (adults, children, infants) as read-write properties and a read-only
 * total count. Each constructor and accessor first resolves a JNI method ID, caches it in a static
 * field, and then calls the Java method on the peer object held in Handle. The n_* callbacks and
 * their Get*Handler factories carry calls the other way. Java calls them, and they find the
 * managed wrapper for the Java reference and route the call to the same properties, so overrides
 * in C# subclasses are what Java sees. ThresholdType and ThresholdClass decide whether a call
 * dispatches virtually or goes straight to this class's Java implementation.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Params {
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.params']/class[@name='Passengers']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/params/Passengers", DoNotGenerateAcw=true)]
	public class Passengers : global::Java.Lang.Object, global::Java.IO.ISerializable {

		/// <summary>
		/// Global reference to the Java class. It stays zero until FindClass fills it through the
		/// ref parameter on first use, and is reused afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Every method ID lookup in this class goes through this property, so the first member
		/// used triggers the class lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/params/Passengers", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this names the Java class that this binding level stands
		/// for. Accessors compare the runtime type with ThresholdType and, for subclasses, call
		/// this class's Java method nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Passengers); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists instead of
		/// creating one; transfer says whether the wrapper takes over the given reference.
		/// </summary>
		protected Passengers (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached JNI method ID of the no-argument Java constructor; it stays zero until the first
		/// direct Passengers construction.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.search.params']/class[@name='Passengers']/constructor[@name='Passengers' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public Passengers () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java peer may already be bound, for example when Java created the object and is
			// activating its managed wrapper. Creating a second Java instance at that point would
			// leave the first one unwrapped.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// A managed subclass needs an instance of its own Java counterpart rather than of
				// Passengers. Creation therefore goes by the runtime type and does not use the
				// cached constructor ID.
				if (GetType () != typeof (Passengers)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Direct Passengers instances use the constructor ID, which is looked up once and
				// kept in id_ctor.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Creation is split into Start and Finish so that Handle is set before the Java
				// constructor body runs; TransferLocalRef hands the new local reference to the
				// wrapper.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached method ID of the Java constructor that takes three ints, matching signature
		/// (III)V.
		/// </summary>
		static IntPtr id_ctor_III;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.search.params']/class[@name='Passengers']/constructor[@name='Passengers' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register (".ctor", "(III)V", "")]
		public unsafe Passengers (int adults, int children, int infants) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The counts are passed in declaration order, so new Passengers(2, 1, 0) sends
				// adults=2, children=1 and infants=0 in slots 0, 1 and 2. The array lives on the
				// stack only for the duration of this constructor.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (adults);
				__args [1] = new JValue (children);
				__args [2] = new JValue (infants);

				// The same subclass rule as in the no-argument constructor applies here, with the
				// same argument array forwarded to the subclass's Java constructor.
				if (GetType () != typeof (Passengers)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(III)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(III)V", __args);
					return;
				}

				if (id_ctor_III == IntPtr.Zero)
					id_ctor_III = JNIEnv.GetMethodID (class_ref, "<init>", "(III)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_III, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_III, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of getAdults. It is created at most once and kept in
		/// this static field so it stays reachable while Java holds the native callback.
		/// </summary>
		static Delegate cb_getAdults;
#pragma warning disable 0169
		/// <summary>
		/// The Adults getter's Register attribute names this method; the runtime calls it when it
		/// registers native methods for a managed subclass.
		/// </summary>
		static Delegate GetGetAdultsHandler ()
		{
			if (cb_getAdults == null)
				cb_getAdults = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAdults);
			return cb_getAdults;
		}

		/// <summary>
		/// Looks up the existing wrapper for native__this without taking ownership of the reference
		/// and returns its Adults value. That value comes from a subclass override when one exists.
		/// </summary>
		static int n_GetAdults (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Params.Passengers __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.Passengers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Adults;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for Java-to-managed calls of setAdults, created on first request and then
		/// reused.
		/// </summary>
		static Delegate cb_setAdults_I;
#pragma warning disable 0169
		static Delegate GetSetAdults_IHandler ()
		{
			if (cb_setAdults_I == null)
				cb_setAdults_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetAdults_I);
			return cb_setAdults_I;
		}

		/// <summary>
		/// Forwards a Java setAdults call to the managed Adults setter of the wrapper found for
		/// native__this.
		/// </summary>
		static void n_SetAdults_I (IntPtr jnienv, IntPtr native__this, int adults)
		{
			global::RU.Selnelin.Core.Search.Params.Passengers __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.Passengers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Adults = adults;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getAdults and setAdults, each resolved on its first use.
		/// </summary>
		static IntPtr id_getAdults;
		static IntPtr id_setAdults_I;
		public virtual unsafe int Adults {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.params']/class[@name='Passengers']/method[@name='getAdults' and count(parameter)=0]"
			[Register ("getAdults", "()I", "GetGetAdultsHandler")]
			get {
				if (id_getAdults == IntPtr.Zero)
					id_getAdults = JNIEnv.GetMethodID (class_ref, "getAdults", "()I");
				// An exact Passengers calls the Java getter virtually. A subclass calls this
				// class's Java method nonvirtually, because a virtual call would be routed back
				// into the managed override and recurse. That branch looks up its method ID on
				// every call instead of using the cache.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getAdults);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdults", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.params']/class[@name='Passengers']/method[@name='setAdults' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setAdults", "(I)V", "GetSetAdults_IHandler")]
			set {
				if (id_setAdults_I == IntPtr.Zero)
					id_setAdults_I = JNIEnv.GetMethodID (class_ref, "setAdults", "(I)V");
				// The new value travels to Java as a one-element JValue array.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Uses the same virtual or nonvirtual dispatch split as the getter, for the same
				// recursion reason.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAdults_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAdults", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Children repeats the Adults pattern: a cached delegate and handler for calls from Java,
		/// and a property that calls getChildren or setChildren.
		/// </summary>
		static Delegate cb_getChildren;
#pragma warning disable 0169
		static Delegate GetGetChildrenHandler ()
		{
			if (cb_getChildren == null)
				cb_getChildren = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetChildren);
			return cb_getChildren;
		}

		/// <summary>
		/// Returns the Children value of the managed wrapper, so Java sees a C# override if a
		/// subclass supplies one.
		/// </summary>
		static int n_GetChildren (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Params.Passengers __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.Passengers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Children;
		}
#pragma warning restore 0169

		static Delegate cb_setChildren_I;
#pragma warning disable 0169
		static Delegate GetSetChildren_IHandler ()
		{
			if (cb_setChildren_I == null)
				cb_setChildren_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetChildren_I);
			return cb_setChildren_I;
		}

		/// <summary>
		/// Forwards a Java setChildren call to the managed Children setter.
		/// </summary>
		static void n_SetChildren_I (IntPtr jnienv, IntPtr native__this, int children)
		{
			global::RU.Selnelin.Core.Search.Params.Passengers __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.Passengers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Children = children;
		}
#pragma warning restore 0169

		static IntPtr id_getChildren;
		static IntPtr id_setChildren_I;
		public virtual unsafe int Children {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.params']/class[@name='Passengers']/method[@name='getChildren' and count(parameter)=0]"
			[Register ("getChildren", "()I", "GetGetChildrenHandler")]
			get {
				// The getChildren ID is resolved once; the subclass branch below still looks up
				// its own ID on each call.
				if (id_getChildren == IntPtr.Zero)
					id_getChildren = JNIEnv.GetMethodID (class_ref, "getChildren", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getChildren);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChildren", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.params']/class[@name='Passengers']/method[@name='setChildren' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setChildren", "(I)V", "GetSetChildren_IHandler")]
			set {
				if (id_setChildren_I == IntPtr.Zero)
					id_setChildren_I = JNIEnv.GetMethodID (class_ref, "setChildren", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setChildren_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChildren", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Infants repeats the same callback and property pattern, using getInfants and setInfants.
		/// </summary>
		static Delegate cb_getInfants;
#pragma warning disable 0169
		static Delegate GetGetInfantsHandler ()
		{
			if (cb_getInfants == null)
				cb_getInfants = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetInfants);
			return cb_getInfants;
		}

		static int n_GetInfants (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Params.Passengers __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.Passengers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Infants;
		}
#pragma warning restore 0169

		static Delegate cb_setInfants_I;
#pragma warning disable 0169
		static Delegate GetSetInfants_IHandler ()
		{
			if (cb_setInfants_I == null)
				cb_setInfants_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetInfants_I);
			return cb_setInfants_I;
		}

		/// <summary>
		/// Forwards a Java setInfants call to the managed Infants setter.
		/// </summary>
		static void n_SetInfants_I (IntPtr jnienv, IntPtr native__this, int infants)
		{
			global::RU.Selnelin.Core.Search.Params.Passengers __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.Passengers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Infants = infants;
		}
#pragma warning restore 0169

		static IntPtr id_getInfants;
		static IntPtr id_setInfants_I;
		public virtual unsafe int Infants {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.params']/class[@name='Passengers']/method[@name='getInfants' and count(parameter)=0]"
			[Register ("getInfants", "()I", "GetGetInfantsHandler")]
			get {
				if (id_getInfants == IntPtr.Zero)
					id_getInfants = JNIEnv.GetMethodID (class_ref, "getInfants", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getInfants);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInfants", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.params']/class[@name='Passengers']/method[@name='setInfants' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setInfants", "(I)V", "GetSetInfants_IHandler")]
			set {
				if (id_setInfants_I == IntPtr.Zero)
					id_setInfants_I = JNIEnv.GetMethodID (class_ref, "setInfants", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setInfants_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInfants", "(I)V"), __args);
			}
		}

		/// <summary>
		/// PassengersCount has only a getter, with no setter or set callback, so the value can be
		/// read from Java but never assigned through this wrapper.
		/// </summary>
		static Delegate cb_getPassengersCount;
#pragma warning disable 0169
		static Delegate GetGetPassengersCountHandler ()
		{
			if (cb_getPassengersCount == null)
				cb_getPassengersCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPassengersCount);
			return cb_getPassengersCount;
		}

		static int n_GetPassengersCount (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Params.Passengers __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.Passengers> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PassengersCount;
		}
#pragma warning restore 0169

		static IntPtr id_getPassengersCount;
		/// <summary>
		/// The value is whatever the Java getPassengersCount returns; this wrapper does not compute
		/// it from the three counts.
		/// </summary>
		public virtual unsafe int PassengersCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.params']/class[@name='Passengers']/method[@name='getPassengersCount' and count(parameter)=0]"
			[Register ("getPassengersCount", "()I", "GetGetPassengersCountHandler")]
			get {
				if (id_getPassengersCount == IntPtr.Zero)
					id_getPassengersCount = JNIEnv.GetMethodID (class_ref, "getPassengersCount", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getPassengersCount);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPassengersCount", "()I"));
			}
		}

	}
}
