/*
 * Exposes the Java class ru/selnelin/core/legacy/search/object/TicketData to C# as a managed peer
 * that holds a JNI handle to the Java object and forwards every member to it. Each instance member
 * looks up its Java method ID on first use, keeps it in a static field, and calls it on Handle.
 * The call is virtual when the runtime type is exactly TicketData, and nonvirtual against
 * ThresholdClass when it is a managed subclass. Calls from Java back into managed code run through
 * the Get...Handler and n_... pairs. Each handler caches a delegate that unwraps the Java
 * arguments, calls the C# virtual member and converts the result back to a JNI value. Reference
 * arguments are turned into local references that the finally blocks delete, and GC.KeepAlive
 * keeps the managed wrappers reachable until the Java call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace RU.Selnelin.Core.Legacy.Search.Object {
	
	/// <summary>
	/// <para>This class is obsoleted in this android platform</para>
	/// </summary>
	[global::Android.Runtime.Register ("ru/selnelin/core/legacy/search/object/TicketData", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("This class is obsoleted in this android platform")]
	public class TicketData : global::Java.Lang.Object, global::Android.OS.IParcelable, global::RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface {
		
		/// <summary>
		/// Mirrors the Java static field MAX, as the Register attribute names it. Because it is a
		/// C# const, the string is copied into every assembly that reads it at build time, so
		/// changing it here needs those callers rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("MAX")]
		public const string Max = (string) "max";
		
		/// <summary>
		/// Mirrors the Java static field MIN. Like Max it is a const, so readers in other
		/// assemblies keep the value they were built with until they are recompiled.
		/// </summary>
		[global::Android.Runtime.Register ("MIN")]
		public const string Min = (string) "min";
		/// <summary>
		/// Slot for the global reference to the Java class. It stays IntPtr.Zero until class_ref is
		/// first read; FindClass then fills it through the ref argument and returns the stored
		/// value on later reads. The new modifier hides the base class member of the same name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every instance method-ID lookup, the static field lookup for CREATOR and both static
		/// method calls resolve against this reference, so all of them need the Java class to be
		/// loadable in the process.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/legacy/search/object/TicketData", ref java_class_handle);
			}
		}
		
		/// <summary>
		/// Used together with ThresholdType. When GetType() differs from ThresholdType, the call
		/// paths below resolve the Java method on this class and call it nonvirtually, so the Java
		/// implementation itself runs rather than a managed override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		/// <summary>
		/// Example: for a plain TicketData, GetType() equals typeof(TicketData) and the cached
		/// virtual call is made. For a managed class Derived : TicketData the comparison fails, so
		/// each call looks up the method ID on ThresholdClass again and invokes it nonvirtually.
		/// That keeps a base call in Derived from going back through Java into Derived's own
		/// override.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TicketData); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. transfer says whether
		/// the new peer takes over the given reference or leaves it with the caller, and this is
		/// the constructor used when a handle coming back from Java needs a managed wrapper.
		/// </summary>
		protected TicketData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Field ID of the static Java CREATOR field. It is resolved on the first read of Creator
		/// and reused afterwards; a field ID is a plain value with no JNI reference to release.
		/// </summary>
		static IntPtr CREATOR_jfieldId;
		/// <summary>
		/// Returns the Java CREATOR object that Android's Parcelable machinery uses to rebuild
		/// TicketData instances from a Parcel. It is exposed as IParcelableCreator.
		/// </summary>
		[global::Android.Runtime.Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
				// GetStaticObjectField returns a local reference, and TransferLocalRef hands it to
				// GetObject, which takes ownership of it. The caller therefore has nothing to
				// release, and each read of Creator queries the Java field again.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <summary>
		/// Cached method ID of the Java no-argument constructor, signature ()V. It is filled only
		/// on the exact-type path below, because subclass construction looks its constructor up by
		/// type instead.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/constructor[@name='TicketData' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TicketData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached. This happens, for instance,
			// when the object was created from Java and the runtime is now building its managed
			// side. Returning here avoids allocating a second Java object for the same peer.
			if (Handle != IntPtr.Zero)
				return;
			
			try {
				// For a managed subclass, the Java object must be an instance of that subclass's
				// own Java type rather than plain TicketData. So the constructor is found from
				// GetType() with the signature ()V instead of from class_ref.
				if (GetType () != typeof (TicketData)) {
					// StartCreateInstance allocates the Java object and returns a local reference
					// that SetHandle takes over. FinishCreateInstance then runs the constructor on
					// it, so Handle is already set while the Java constructor body executes.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Finishes the subclass construction. The return skips the TicketData-specific
					// lookup below, so id_ctor is never touched for subclasses.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Exact TicketData: the constructor ID is looked up once against class_ref and
				// reused by every later new TicketData().
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Same two-step create as the subclass branch, but with the cached constructor ID
				// instead of a type and signature lookup.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
		/// <summary>
		/// Cached ID of the Java constructor that takes a Parcel, signature (Landroid/os/Parcel;)V.
		/// This is the constructor that reads an object back out of a Parcel.
		/// </summary>
		static IntPtr id_ctor_Landroid_os_Parcel_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/constructor[@name='TicketData' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		public unsafe TicketData (global::Android.OS.Parcel @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// As in the no-argument constructor, an already attached peer means no new Java object
			// is created and the Parcel is not read.
			if (Handle != IntPtr.Zero)
				return;
			
			try {
				// One JNI argument slot on the stack. JValue(@in) stores the Parcel wrapper's
				// handle, so the managed Parcel must stay alive until the call finishes, which the
				// finally block ensures.
				JValue* __args = stackalloc JValue[1];
				__args [0] = new JValue (@in);
				// A managed subclass needs its own Java type instantiated, so the constructor is
				// resolved from GetType() and the Parcel signature, and the same __args are passed
				// through.
				if (GetType () != typeof (TicketData)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/os/Parcel;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/os/Parcel;)V", __args);
					return;
				}
				// The exact-type path resolves the Parcel constructor once and keeps it in
				// id_ctor_Landroid_os_Parcel_.
				if (id_ctor_Landroid_os_Parcel_ == IntPtr.Zero)
					id_ctor_Landroid_os_Parcel_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/os/Parcel;)V");
				// Allocates the Java object, attaches the returned local reference to this peer,
				// and then runs the Parcel-reading constructor on it with __args.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_os_Parcel_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_os_Parcel_, __args);
			} finally {
				// Keeps the managed Parcel reachable until after the JNI calls above. Without it,
				// the wrapper could be collected while __args still points at its handle.
				global::System.GC.KeepAlive (@in);
			}
		}
		/// <summary>
		/// Delegate created once by GetGetAllFlightsHandler and then reused. Holding it in a static
		/// field keeps it from being collected while Java still holds the native entry point built
		/// from it.
		/// </summary>
		static Delegate cb_getAllFlights;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on AllFlights. The runtime calls it
		/// when a managed subclass is registered with Java, so that Java calls to getAllFlights
		/// reach the C# override. _JniMarshal_PP_L matches (JNIEnv, this) returning an object
		/// handle.
		/// </summary>
		static Delegate GetGetAllFlightsHandler ()
		{
			if (cb_getAllFlights == null)
				cb_getAllFlights = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAllFlights);
			return cb_getAllFlights;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Entry point for Java calls to getAllFlights on an object whose managed class overrides
		/// AllFlights.
		/// </summary>
		static IntPtr n_GetAllFlights (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the calling JNI frame; the peer looked
			// up here must not release it.
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle converts the managed IList into a Java list and returns a new local
			// reference, which JNI hands back to the Java caller as the return value.
			return global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData>.ToLocalJniHandle (__this.AllFlights);
		}
		
		/// <summary>
		/// Method ID for getAllFlights()Ljava/util/List;, cached on the first get and used only on
		/// the exact-type path.
		/// </summary>
		static IntPtr id_getAllFlights;
		/// <summary>
		/// Each get calls into Java, so two reads can return different lists if the Java side
		/// changes in between. Nothing is stored on the managed side.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> AllFlights {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getAllFlights' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAllFlights", "()Ljava/util/List;", "GetGetAllFlightsHandler")]
			get {
				// Lazy lookup: the first get pays for GetMethodID and later gets reuse the ID.
				if (id_getAllFlights == IntPtr.Zero)
					id_getAllFlights = JNIEnv.GetMethodID (class_ref, "getAllFlights", "()Ljava/util/List;");
				try {
	
					// The Java call returns a local reference that JavaList.FromJniHandle takes
					// over with TransferLocalRef. The else branch resolves the ID on
					// ThresholdClass on every call instead of using the cached one.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getAllFlights), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAllFlights", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the Java-to-managed getArrival path, filled once by
		/// GetGetArrivalHandler.
		/// </summary>
		static Delegate cb_getArrival;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Arrival, returning the shared delegate. _JniMarshal_PP_L is a call with no
		/// arguments that returns a reference.
		/// </summary>
		static Delegate GetGetArrivalHandler ()
		{
			if (cb_getArrival == null)
				cb_getArrival = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetArrival);
			return cb_getArrival;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Called from Java when a managed subclass overrides Arrival.
		/// </summary>
		static IntPtr n_GetArrival (IntPtr jnienv, IntPtr native__this)
		{
			// The JNI caller keeps ownership of native__this, hence DoNotTransfer.
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.ToLocalJniHandle returns a new local reference to the Java Long wrapped by
			// the managed object, for the Java caller to receive.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Arrival);
		}
		
		/// <summary>
		/// Method ID for getArrival()Ljava/lang/Long;, looked up lazily.
		/// </summary>
		static IntPtr id_getArrival;
		/// <summary>
		/// Typed as the boxed Java.Lang.Long because the Java getter returns java.lang.Long, which
		/// can be null on the Java side. Callers should check for null before reading the number.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long Arrival {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getArrival' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getArrival", "()Ljava/lang/Long;", "GetGetArrivalHandler")]
			get {
				// Resolved once against class_ref; subclasses use the ThresholdClass lookup in the
				// else branch instead.
				if (id_getArrival == IntPtr.Zero)
					id_getArrival = JNIEnv.GetMethodID (class_ref, "getArrival", "()Ljava/lang/Long;");
				try {
	
					// GetObject with TransferLocalRef wraps the returned Long and takes over the
					// local reference from CallObjectMethod, so no explicit DeleteLocalRef is
					// needed.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getArrival), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getArrival", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the Java-to-managed getDeparture path.
		/// </summary>
		static Delegate cb_getDeparture;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Departure, with the same shape as the Arrival handler.
		/// </summary>
		static Delegate GetGetDepartureHandler ()
		{
			if (cb_getDeparture == null)
				cb_getDeparture = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeparture);
			return cb_getDeparture;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getDeparture when a managed subclass overrides Departure.
		/// </summary>
		static IntPtr n_GetDeparture (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives the Java caller a new local reference to the Java Long behind the managed
			// result.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Departure);
		}
		
		/// <summary>
		/// Method ID for getDeparture()Ljava/lang/Long;.
		/// </summary>
		static IntPtr id_getDeparture;
		/// <summary>
		/// Boxed java.lang.Long, like Arrival, so the Java getter may return null as well as a
		/// number.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long Departure {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getDeparture' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDeparture", "()Ljava/lang/Long;", "GetGetDepartureHandler")]
			get {
				// Cached after the first lookup against class_ref.
				if (id_getDeparture == IntPtr.Zero)
					id_getDeparture = JNIEnv.GetMethodID (class_ref, "getDeparture", "()Ljava/lang/Long;");
				try {
	
					// The returned local reference is adopted by GetObject through
					// TransferLocalRef; the else branch is the nonvirtual subclass path.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getDeparture), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeparture", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the getDestinationIata callback.
		/// </summary>
		static Delegate cb_getDestinationIata;
#pragma warning disable 0169
		/// <summary>
		/// Connector for DestinationIata, named in its Register attribute.
		/// </summary>
		static Delegate GetGetDestinationIataHandler ()
		{
			if (cb_getDestinationIata == null)
				cb_getDestinationIata = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDestinationIata);
			return cb_getDestinationIata;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getDestinationIata.
		/// </summary>
		static IntPtr n_GetDestinationIata (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString copies the managed string into a new Java String and returns a local
			// reference for the Java caller.
			return global::Android.Runtime.JNIEnv.NewString (__this.DestinationIata);
		}
		
		/// <summary>
		/// Method ID for getDestinationIata()Ljava/lang/String;.
		/// </summary>
		static IntPtr id_getDestinationIata;
		/// <summary>
		/// Read-only from C#; each get asks Java for the current string.
		/// </summary>
		public virtual unsafe string DestinationIata {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getDestinationIata' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDestinationIata", "()Ljava/lang/String;", "GetGetDestinationIataHandler")]
			get {
				// First use resolves the ID; later uses reuse it.
				if (id_getDestinationIata == IntPtr.Zero)
					id_getDestinationIata = JNIEnv.GetMethodID (class_ref, "getDestinationIata", "()Ljava/lang/String;");
				try {
	
					// JNIEnv.GetString converts the Java String to a C# string. TransferLocalRef
					// lets it release the local reference once the characters are copied.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDestinationIata), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDestinationIata", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for getDirectDurationInMinutes, which returns a primitive int.
		/// </summary>
		static Delegate cb_getDirectDurationInMinutes;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_I marks a no-argument call returning a Java int, so no reference crosses
		/// the boundary in either direction.
		/// </summary>
		static Delegate GetGetDirectDurationInMinutesHandler ()
		{
			if (cb_getDirectDurationInMinutes == null)
				cb_getDirectDurationInMinutes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDirectDurationInMinutes);
			return cb_getDirectDurationInMinutes;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getDirectDurationInMinutes.
		/// </summary>
		static int n_GetDirectDurationInMinutes (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int goes straight back to Java; there is no handle to create or free.
			return __this.DirectDurationInMinutes;
		}
		
		/// <summary>
		/// Method ID for getDirectDurationInMinutes()I.
		/// </summary>
		static IntPtr id_getDirectDurationInMinutes;
		public virtual unsafe int DirectDurationInMinutes {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getDirectDurationInMinutes' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDirectDurationInMinutes", "()I", "GetGetDirectDurationInMinutesHandler")]
			get {
				// Cached on the first get.
				if (id_getDirectDurationInMinutes == IntPtr.Zero)
					id_getDirectDurationInMinutes = JNIEnv.GetMethodID (class_ref, "getDirectDurationInMinutes", "()I");
				try {
	
					// CallIntMethod returns the value directly, so the empty finally has no
					// reference to release.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getDirectDurationInMinutes);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDirectDurationInMinutes", "()I"));
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the getDirectFlights callback.
		/// </summary>
		static Delegate cb_getDirectFlights;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the DirectFlights getter.
		/// </summary>
		static Delegate GetGetDirectFlightsHandler ()
		{
			if (cb_getDirectFlights == null)
				cb_getDirectFlights = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDirectFlights);
			return cb_getDirectFlights;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getDirectFlights.
		/// </summary>
		static IntPtr n_GetDirectFlights (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the override's IList to a Java list and returns a new local reference.
			return global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData>.ToLocalJniHandle (__this.DirectFlights);
		}
		
		/// <summary>
		/// Delegate cache for the setDirectFlights callback, which takes one reference and returns
		/// nothing.
		/// </summary>
		static Delegate cb_setDirectFlights_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_V is (JNIEnv, this, object) with a void return, matching
		/// setDirectFlights(List).
		/// </summary>
		static Delegate GetSetDirectFlights_Ljava_util_List_Handler ()
		{
			if (cb_setDirectFlights_Ljava_util_List_ == null)
				cb_setDirectFlights_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDirectFlights_Ljava_util_List_);
			return cb_setDirectFlights_Ljava_util_List_;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Called from Java when a managed subclass overrides the DirectFlights setter.
		/// </summary>
		static void n_SetDirectFlights_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_direct_flights)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the list reference is owned by the calling Java frame; the
			// wrapper uses it without releasing it.
			global::System.Collections.Generic.IList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> direct_flights = global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData>.FromJniHandle (native_direct_flights, JniHandleOwnership.DoNotTransfer);
			// Assigning the property runs the managed override, which is the point of this bridge.
			__this.DirectFlights = direct_flights;
		}
		
		/// <summary>
		/// Getter and setter IDs are cached separately because each Java method has its own ID.
		/// </summary>
		static IntPtr id_getDirectFlights;
		static IntPtr id_setDirectFlights_Ljava_util_List_;
		/// <summary>
		/// A get/set pair backed by getDirectFlights and setDirectFlights. Both go to Java each
		/// time, so nothing is kept on the managed side.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> DirectFlights {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getDirectFlights' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDirectFlights", "()Ljava/util/List;", "GetGetDirectFlightsHandler")]
			get {
				// Getter ID is resolved on first read.
				if (id_getDirectFlights == IntPtr.Zero)
					id_getDirectFlights = JNIEnv.GetMethodID (class_ref, "getDirectFlights", "()Ljava/util/List;");
				try {
	
					// FromJniHandle with TransferLocalRef takes over the list reference returned
					// by Java.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getDirectFlights), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDirectFlights", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='setDirectFlights' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;ru.selnelin.core.legacy.search.object.OldFlightData&gt;']]"
			[global::Android.Runtime.Register ("setDirectFlights", "(Ljava/util/List;)V", "GetSetDirectFlights_Ljava_util_List_Handler")]
			set {
				// Setter ID is resolved on the first write, independently of the getter.
				if (id_setDirectFlights_Ljava_util_List_ == IntPtr.Zero)
					id_setDirectFlights_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setDirectFlights", "(Ljava/util/List;)V");
				// ToLocalJniHandle creates a local reference to a Java list built from value, and
				// that list is what setDirectFlights receives. It is made before the try so the
				// finally can delete it.
				IntPtr native_value = global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData>.ToLocalJniHandle (value);
				try {
					// One stack slot holds the list handle for the call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Virtual call for exact TicketData, nonvirtual on ThresholdClass for
					// subclasses, as in the getters.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDirectFlights_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDirectFlights", "(Ljava/util/List;)V"), __args);
				} finally {
					// Deleting the local reference in finally frees it even if the Java call
					// throws. Without this, repeated sets inside a long native frame would exhaust
					// the local reference table.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list reachable until the Java call has returned.
					GC.KeepAlive (value);
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for getDirectMinAndMaxStopOverDurationInMinutes.
		/// </summary>
		static Delegate cb_getDirectMinAndMaxStopOverDurationInMinutes;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the read-only DirectMinAndMaxStopOverDurationInMinutes property.
		/// </summary>
		static Delegate GetGetDirectMinAndMaxStopOverDurationInMinutesHandler ()
		{
			if (cb_getDirectMinAndMaxStopOverDurationInMinutes == null)
				cb_getDirectMinAndMaxStopOverDurationInMinutes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDirectMinAndMaxStopOverDurationInMinutes);
			return cb_getDirectMinAndMaxStopOverDurationInMinutes;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge; the override's dictionary is converted to a Java Map.
		/// </summary>
		static IntPtr n_GetDirectMinAndMaxStopOverDurationInMinutes (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaDictionary.ToLocalJniHandle returns a new local reference to a Java map with
			// String keys and Integer values.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.ToLocalJniHandle (__this.DirectMinAndMaxStopOverDurationInMinutes);
		}
		
		/// <summary>
		/// Method ID for getDirectMinAndMaxStopOverDurationInMinutes()Ljava/util/Map;.
		/// </summary>
		static IntPtr id_getDirectMinAndMaxStopOverDurationInMinutes;
		/// <summary>
		/// Values are Java.Lang.Integer wrappers rather than int, so an entry may hold null, and
		/// reading a number needs IntValue() on a non-null entry.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer> DirectMinAndMaxStopOverDurationInMinutes {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getDirectMinAndMaxStopOverDurationInMinutes' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDirectMinAndMaxStopOverDurationInMinutes", "()Ljava/util/Map;", "GetGetDirectMinAndMaxStopOverDurationInMinutesHandler")]
			get {
				// Cached after the first lookup.
				if (id_getDirectMinAndMaxStopOverDurationInMinutes == IntPtr.Zero)
					id_getDirectMinAndMaxStopOverDurationInMinutes = JNIEnv.GetMethodID (class_ref, "getDirectMinAndMaxStopOverDurationInMinutes", "()Ljava/util/Map;");
				try {
	
					// JavaDictionary.FromJniHandle wraps the returned map and takes over its local
					// reference.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getDirectMinAndMaxStopOverDurationInMinutes), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDirectMinAndMaxStopOverDurationInMinutes", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the primitive getDurationInMinutes callback.
		/// </summary>
		static Delegate cb_getDurationInMinutes;
#pragma warning disable 0169
		/// <summary>
		/// Connector for DurationInMinutes, with an int return shape.
		/// </summary>
		static Delegate GetGetDurationInMinutesHandler ()
		{
			if (cb_getDurationInMinutes == null)
				cb_getDurationInMinutes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDurationInMinutes);
			return cb_getDurationInMinutes;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getDurationInMinutes.
		/// </summary>
		static int n_GetDurationInMinutes (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's int value directly to Java.
			return __this.DurationInMinutes;
		}
		
		/// <summary>
		/// Method ID for getDurationInMinutes()I.
		/// </summary>
		static IntPtr id_getDurationInMinutes;
		/// <summary>
		/// A primitive int with no null case, read fresh from Java on each get.
		/// </summary>
		public virtual unsafe int DurationInMinutes {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getDurationInMinutes' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDurationInMinutes", "()I", "GetGetDurationInMinutesHandler")]
			get {
				// Resolved once.
				if (id_getDurationInMinutes == IntPtr.Zero)
					id_getDurationInMinutes = JNIEnv.GetMethodID (class_ref, "getDurationInMinutes", "()I");
				try {
	
					// There is no reference to manage, so the finally block is empty.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getDurationInMinutes);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDurationInMinutes", "()I"));
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the getFiltredNativePrices callback.
		/// </summary>
		static Delegate cb_getFiltredNativePrices;
#pragma warning disable 0169
		/// <summary>
		/// Connector for FiltredNativePrices; the spelling must match the Java method name exactly,
		/// or the lookup fails.
		/// </summary>
		static Delegate GetGetFiltredNativePricesHandler ()
		{
			if (cb_getFiltredNativePrices == null)
				cb_getFiltredNativePrices = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFiltredNativePrices);
			return cb_getFiltredNativePrices;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getFiltredNativePrices.
		/// </summary>
		static IntPtr n_GetFiltredNativePrices (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the override's dictionary into a Java Map of String to Double and returns a
			// local reference.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.ToLocalJniHandle (__this.FiltredNativePrices);
		}
		
		/// <summary>
		/// Method ID for getFiltredNativePrices()Ljava/util/Map;.
		/// </summary>
		static IntPtr id_getFiltredNativePrices;
		/// <summary>
		/// Read-only here. A map of the same type is written through the separate
		/// SetFilteredNativePrices method, which calls a different Java method,
		/// setFilteredNativePrices.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double> FiltredNativePrices {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getFiltredNativePrices' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getFiltredNativePrices", "()Ljava/util/Map;", "GetGetFiltredNativePricesHandler")]
			get {
				// First read resolves the ID; later reads reuse it.
				if (id_getFiltredNativePrices == IntPtr.Zero)
					id_getFiltredNativePrices = JNIEnv.GetMethodID (class_ref, "getFiltredNativePrices", "()Ljava/util/Map;");
				try {
	
					// The returned Map reference is taken over by JavaDictionary through
					// TransferLocalRef.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getFiltredNativePrices), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFiltredNativePrices", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for isInFavorites, a boolean getter.
		/// </summary>
		static Delegate cb_isInFavorites;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_Z marks a call with no arguments that returns a Java boolean.
		/// </summary>
		static Delegate GetIsInFavoritesHandler ()
		{
			if (cb_isInFavorites == null)
				cb_isInFavorites = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInFavorites);
			return cb_isInFavorites;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for isInFavorites.
		/// </summary>
		static bool n_IsInFavorites (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The bool goes back to Java unchanged; there are no handles involved.
			return __this.IsInFavorites;
		}
		
		/// <summary>
		/// Method ID for isInFavorites()Z.
		/// </summary>
		static IntPtr id_isInFavorites;
		/// <summary>
		/// Read-only property; the value is changed through SetInFavorites, which calls the Java
		/// setInFavorites.
		/// </summary>
		public virtual unsafe bool IsInFavorites {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='isInFavorites' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isInFavorites", "()Z", "GetIsInFavoritesHandler")]
			get {
				// Cached after first use.
				if (id_isInFavorites == IntPtr.Zero)
					id_isInFavorites = JNIEnv.GetMethodID (class_ref, "isInFavorites", "()Z");
				try {
	
					// CallBooleanMethod returns a C# bool directly.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isInFavorites);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isInFavorites", "()Z"));
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the getMainAirline callback.
		/// </summary>
		static Delegate cb_getMainAirline;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the MainAirline getter.
		/// </summary>
		static Delegate GetGetMainAirlineHandler ()
		{
			if (cb_getMainAirline == null)
				cb_getMainAirline = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMainAirline);
			return cb_getMainAirline;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getMainAirline.
		/// </summary>
		static IntPtr n_GetMainAirline (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the override's string into a new Java String for the caller.
			return global::Android.Runtime.JNIEnv.NewString (__this.MainAirline);
		}
		
		/// <summary>
		/// Delegate cache for the setMainAirline callback.
		/// </summary>
		static Delegate cb_setMainAirline_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_V is a single reference argument with a void return.
		/// </summary>
		static Delegate GetSetMainAirline_Ljava_lang_String_Handler ()
		{
			if (cb_setMainAirline_Ljava_lang_String_ == null)
				cb_setMainAirline_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMainAirline_Ljava_lang_String_);
			return cb_setMainAirline_Ljava_lang_String_;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Called from Java when a managed subclass overrides the MainAirline setter.
		/// </summary>
		static void n_SetMainAirline_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_main_airline)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString with DoNotTransfer copies the text and leaves the argument reference to
			// the JNI caller.
			string main_airline = JNIEnv.GetString (native_main_airline, JniHandleOwnership.DoNotTransfer);
			// Runs the managed setter override with the converted string.
			__this.MainAirline = main_airline;
		}
		
		/// <summary>
		/// Getter ID, cached on the first read.
		/// </summary>
		static IntPtr id_getMainAirline;
		/// <summary>
		/// Setter ID, cached on the first write.
		/// </summary>
		static IntPtr id_setMainAirline_Ljava_lang_String_;
		/// <summary>
		/// String property backed by getMainAirline and setMainAirline on the Java object.
		/// </summary>
		public virtual unsafe string MainAirline {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getMainAirline' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMainAirline", "()Ljava/lang/String;", "GetGetMainAirlineHandler")]
			get {
				// Lazy getter lookup.
				if (id_getMainAirline == IntPtr.Zero)
					id_getMainAirline = JNIEnv.GetMethodID (class_ref, "getMainAirline", "()Ljava/lang/String;");
				try {
	
					// GetString copies the Java String and releases the returned local reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMainAirline), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMainAirline", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='setMainAirline' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setMainAirline", "(Ljava/lang/String;)V", "GetSetMainAirline_Ljava_lang_String_Handler")]
			set {
				// Lazy setter lookup.
				if (id_setMainAirline_Ljava_lang_String_ == IntPtr.Zero)
					id_setMainAirline_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMainAirline", "(Ljava/lang/String;)V");
				// NewString makes a Java copy of value and returns a local reference to it.
				IntPtr native_value = JNIEnv.NewString (value);
				// The argument is a C# string, not a Java peer, so only the local reference is
				// released below; there is no wrapper to keep alive.
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Same virtual or nonvirtual choice as everywhere else in the class.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setMainAirline_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMainAirline", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the local reference to the Java String whether or not the call threw.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the getNativePrices callback.
		/// </summary>
		static Delegate cb_getNativePrices;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the NativePrices getter.
		/// </summary>
		static Delegate GetGetNativePricesHandler ()
		{
			if (cb_getNativePrices == null)
				cb_getNativePrices = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNativePrices);
			return cb_getNativePrices;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getNativePrices.
		/// </summary>
		static IntPtr n_GetNativePrices (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference to a Java Map of String to Double built from the
			// override's result.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.ToLocalJniHandle (__this.NativePrices);
		}
		
		/// <summary>
		/// Delegate cache for the setNativePrices callback.
		/// </summary>
		static Delegate cb_setNativePrices_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the NativePrices setter, shape (JNIEnv, this, Map) with a void return.
		/// </summary>
		static Delegate GetSetNativePrices_Ljava_util_Map_Handler ()
		{
			if (cb_setNativePrices_Ljava_util_Map_ == null)
				cb_setNativePrices_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNativePrices_Ljava_util_Map_);
			return cb_setNativePrices_Ljava_util_Map_;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Called from Java when a managed subclass overrides the NativePrices setter.
		/// </summary>
		static void n_SetNativePrices_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_native_prices)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Map argument is wrapped without taking ownership, since it belongs to the Java
			// caller.
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double> native_prices = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.FromJniHandle (native_native_prices, JniHandleOwnership.DoNotTransfer);
			__this.NativePrices = native_prices;
		}
		
		/// <summary>
		/// Getter ID for getNativePrices()Ljava/util/Map;.
		/// </summary>
		static IntPtr id_getNativePrices;
		/// <summary>
		/// Setter ID for setNativePrices(Ljava/util/Map;)V.
		/// </summary>
		static IntPtr id_setNativePrices_Ljava_util_Map_;
		/// <summary>
		/// Dictionary property backed by getNativePrices and setNativePrices; each access crosses
		/// into Java.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double> NativePrices {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getNativePrices' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getNativePrices", "()Ljava/util/Map;", "GetGetNativePricesHandler")]
			get {
				// Cached on the first get.
				if (id_getNativePrices == IntPtr.Zero)
					id_getNativePrices = JNIEnv.GetMethodID (class_ref, "getNativePrices", "()Ljava/util/Map;");
				try {
	
					// Takes over the returned Map reference through TransferLocalRef.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getNativePrices), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNativePrices", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='setNativePrices' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Double&gt;']]"
			[global::Android.Runtime.Register ("setNativePrices", "(Ljava/util/Map;)V", "GetSetNativePrices_Ljava_util_Map_Handler")]
			set {
				// Cached on the first set.
				if (id_setNativePrices_Ljava_util_Map_ == IntPtr.Zero)
					id_setNativePrices_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setNativePrices", "(Ljava/util/Map;)V");
				// Builds the Java Map argument as a local reference before the try, so the finally
				// can always delete it.
				IntPtr native_value = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.ToLocalJniHandle (value);
				try {
					// One stack slot for the Map handle.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setNativePrices_Ljava_util_Map_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNativePrices", "(Ljava/util/Map;)V"), __args);
				} finally {
					// Releases the Map reference even if setNativePrices throws.
					JNIEnv.DeleteLocalRef (native_value);
					// Holds the managed dictionary until the call completes.
					GC.KeepAlive (value);
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for isOnlyAgenciesWithMobileInterface.
		/// </summary>
		static Delegate cb_isOnlyAgenciesWithMobileInterface;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the OnlyAgenciesWithMobileInterface getter, with a boolean return.
		/// </summary>
		static Delegate GetIsOnlyAgenciesWithMobileInterfaceHandler ()
		{
			if (cb_isOnlyAgenciesWithMobileInterface == null)
				cb_isOnlyAgenciesWithMobileInterface = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOnlyAgenciesWithMobileInterface);
			return cb_isOnlyAgenciesWithMobileInterface;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for the getter.
		/// </summary>
		static bool n_IsOnlyAgenciesWithMobileInterface (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's bool to Java.
			return __this.OnlyAgenciesWithMobileInterface;
		}
		
		/// <summary>
		/// Delegate cache for setOnlyAgenciesWithMobileInterface.
		/// </summary>
		static Delegate cb_setOnlyAgenciesWithMobileInterface_Z;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPZ_V takes one Java boolean and returns nothing.
		/// </summary>
		static Delegate GetSetOnlyAgenciesWithMobileInterface_ZHandler ()
		{
			if (cb_setOnlyAgenciesWithMobileInterface_Z == null)
				cb_setOnlyAgenciesWithMobileInterface_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetOnlyAgenciesWithMobileInterface_Z);
			return cb_setOnlyAgenciesWithMobileInterface_Z;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Called from Java when a managed subclass overrides the setter; the boolean arrives
		/// already converted.
		/// </summary>
		static void n_SetOnlyAgenciesWithMobileInterface_Z (IntPtr jnienv, IntPtr native__this, bool onlyAgenciesWithMobileInterface)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the value to the managed setter.
			__this.OnlyAgenciesWithMobileInterface = onlyAgenciesWithMobileInterface;
		}
		
		/// <summary>
		/// Getter ID for isOnlyAgenciesWithMobileInterface()Z.
		/// </summary>
		static IntPtr id_isOnlyAgenciesWithMobileInterface;
		/// <summary>
		/// Setter ID for setOnlyAgenciesWithMobileInterface(Z)V.
		/// </summary>
		static IntPtr id_setOnlyAgenciesWithMobileInterface_Z;
		/// <summary>
		/// Boolean property; get calls isOnlyAgenciesWithMobileInterface and set calls
		/// setOnlyAgenciesWithMobileInterface.
		/// </summary>
		public virtual unsafe bool OnlyAgenciesWithMobileInterface {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='isOnlyAgenciesWithMobileInterface' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isOnlyAgenciesWithMobileInterface", "()Z", "GetIsOnlyAgenciesWithMobileInterfaceHandler")]
			get {
				// Lazy getter lookup.
				if (id_isOnlyAgenciesWithMobileInterface == IntPtr.Zero)
					id_isOnlyAgenciesWithMobileInterface = JNIEnv.GetMethodID (class_ref, "isOnlyAgenciesWithMobileInterface", "()Z");
				try {
	
					// Returns the Java boolean as a C# bool.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isOnlyAgenciesWithMobileInterface);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isOnlyAgenciesWithMobileInterface", "()Z"));
				} finally {
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='setOnlyAgenciesWithMobileInterface' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setOnlyAgenciesWithMobileInterface", "(Z)V", "GetSetOnlyAgenciesWithMobileInterface_ZHandler")]
			set {
				// Lazy setter lookup.
				if (id_setOnlyAgenciesWithMobileInterface_Z == IntPtr.Zero)
					id_setOnlyAgenciesWithMobileInterface_Z = JNIEnv.GetMethodID (class_ref, "setOnlyAgenciesWithMobileInterface", "(Z)V");
				try {
					// JValue(value) holds a primitive jboolean, so no reference is created and the
					// finally has nothing to free.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Virtual call for TicketData, nonvirtual for subclasses.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setOnlyAgenciesWithMobileInterface_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnlyAgenciesWithMobileInterface", "(Z)V"), __args);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the getOrderUrls callback.
		/// </summary>
		static Delegate cb_getOrderUrls;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the OrderUrls getter.
		/// </summary>
		static Delegate GetGetOrderUrlsHandler ()
		{
			if (cb_getOrderUrls == null)
				cb_getOrderUrls = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOrderUrls);
			return cb_getOrderUrls;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getOrderUrls.
		/// </summary>
		static IntPtr n_GetOrderUrls (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the override's dictionary into a Java Map with String keys and Integer
			// values.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.ToLocalJniHandle (__this.OrderUrls);
		}
		
		/// <summary>
		/// Delegate cache for the setOrderUrls callback.
		/// </summary>
		static Delegate cb_setOrderUrls_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the OrderUrls setter.
		/// </summary>
		static Delegate GetSetOrderUrls_Ljava_util_Map_Handler ()
		{
			if (cb_setOrderUrls_Ljava_util_Map_ == null)
				cb_setOrderUrls_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOrderUrls_Ljava_util_Map_);
			return cb_setOrderUrls_Ljava_util_Map_;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Called from Java when a managed subclass overrides the OrderUrls setter.
		/// </summary>
		static void n_SetOrderUrls_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_order_urls)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Map without taking over the caller's reference.
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer> order_urls = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (native_order_urls, JniHandleOwnership.DoNotTransfer);
			__this.OrderUrls = order_urls;
		}
		
		/// <summary>
		/// Getter ID for getOrderUrls()Ljava/util/Map;.
		/// </summary>
		static IntPtr id_getOrderUrls;
		/// <summary>
		/// Setter ID for setOrderUrls(Ljava/util/Map;)V.
		/// </summary>
		static IntPtr id_setOrderUrls_Ljava_util_Map_;
		/// <summary>
		/// Typed with Java.Lang.Integer values to match the Java signature Map&lt;String,
		/// Integer&gt; named in the setter's Register attribute.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer> OrderUrls {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getOrderUrls' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOrderUrls", "()Ljava/util/Map;", "GetGetOrderUrlsHandler")]
			get {
				// Cached on the first get.
				if (id_getOrderUrls == IntPtr.Zero)
					id_getOrderUrls = JNIEnv.GetMethodID (class_ref, "getOrderUrls", "()Ljava/util/Map;");
				try {
	
					// The Map returned by Java is wrapped and its local reference taken over.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getOrderUrls), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOrderUrls", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='setOrderUrls' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Integer&gt;']]"
			[global::Android.Runtime.Register ("setOrderUrls", "(Ljava/util/Map;)V", "GetSetOrderUrls_Ljava_util_Map_Handler")]
			set {
				// Cached on the first set.
				if (id_setOrderUrls_Ljava_util_Map_ == IntPtr.Zero)
					id_setOrderUrls_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setOrderUrls", "(Ljava/util/Map;)V");
				// Creates the Java Map passed to setOrderUrls as a local reference.
				IntPtr native_value = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.ToLocalJniHandle (value);
				try {
					// Single stack slot for the Map handle.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setOrderUrls_Ljava_util_Map_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOrderUrls", "(Ljava/util/Map;)V"), __args);
				} finally {
					// Releases the Map reference on both the normal and the exception path.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps value alive until setOrderUrls has returned.
					GC.KeepAlive (value);
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the getOriginIata callback.
		/// </summary>
		static Delegate cb_getOriginIata;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OriginIata.
		/// </summary>
		static Delegate GetGetOriginIataHandler ()
		{
			if (cb_getOriginIata == null)
				cb_getOriginIata = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOriginIata);
			return cb_getOriginIata;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getOriginIata.
		/// </summary>
		static IntPtr n_GetOriginIata (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java String copied from the override's result.
			return global::Android.Runtime.JNIEnv.NewString (__this.OriginIata);
		}
		
		/// <summary>
		/// Method ID for getOriginIata()Ljava/lang/String;.
		/// </summary>
		static IntPtr id_getOriginIata;
		/// <summary>
		/// Read-only string, fetched from Java on each get.
		/// </summary>
		public virtual unsafe string OriginIata {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getOriginIata' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOriginIata", "()Ljava/lang/String;", "GetGetOriginIataHandler")]
			get {
				// Resolved once.
				if (id_getOriginIata == IntPtr.Zero)
					id_getOriginIata = JNIEnv.GetMethodID (class_ref, "getOriginIata", "()Ljava/lang/String;");
				try {
	
					// Copies the Java String and frees its local reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getOriginIata), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOriginIata", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the getPrice callback.
		/// </summary>
		static Delegate cb_getPrice;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Price, with an int return shape.
		/// </summary>
		static Delegate GetGetPriceHandler ()
		{
			if (cb_getPrice == null)
				cb_getPrice = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPrice);
			return cb_getPrice;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getPrice.
		/// </summary>
		static int n_GetPrice (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's int.
			return __this.Price;
		}
		
		/// <summary>
		/// Method ID for getPrice()I.
		/// </summary>
		static IntPtr id_getPrice;
		/// <summary>
		/// Primitive int, as opposed to Total and TotalWithFilters, which are boxed
		/// Java.Lang.Integer.
		/// </summary>
		public virtual unsafe int Price {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getPrice' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPrice", "()I", "GetGetPriceHandler")]
			get {
				// Lazy lookup.
				if (id_getPrice == IntPtr.Zero)
					id_getPrice = JNIEnv.GetMethodID (class_ref, "getPrice", "()I");
				try {
	
					// Direct int result; there is nothing to release.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getPrice);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPrice", "()I"));
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the getReturnArrival callback.
		/// </summary>
		static Delegate cb_getReturnArrival;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ReturnArrival.
		/// </summary>
		static Delegate GetGetReturnArrivalHandler ()
		{
			if (cb_getReturnArrival == null)
				cb_getReturnArrival = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReturnArrival);
			return cb_getReturnArrival;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getReturnArrival.
		/// </summary>
		static IntPtr n_GetReturnArrival (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a local reference to the Long behind the override's result.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ReturnArrival);
		}
		
		/// <summary>
		/// Method ID for getReturnArrival()Ljava/lang/Long;.
		/// </summary>
		static IntPtr id_getReturnArrival;
		/// <summary>
		/// Boxed Long like Arrival, so it can be null on the Java side; check before unboxing.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long ReturnArrival {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getReturnArrival' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getReturnArrival", "()Ljava/lang/Long;", "GetGetReturnArrivalHandler")]
			get {
				// Cached after first use.
				if (id_getReturnArrival == IntPtr.Zero)
					id_getReturnArrival = JNIEnv.GetMethodID (class_ref, "getReturnArrival", "()Ljava/lang/Long;");
				try {
	
					// GetObject takes ownership of the returned reference through
					// TransferLocalRef.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getReturnArrival), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReturnArrival", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the getReturnDeparture callback.
		/// </summary>
		static Delegate cb_getReturnDeparture;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ReturnDeparture.
		/// </summary>
		static Delegate GetGetReturnDepartureHandler ()
		{
			if (cb_getReturnDeparture == null)
				cb_getReturnDeparture = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReturnDeparture);
			return cb_getReturnDeparture;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getReturnDeparture.
		/// </summary>
		static IntPtr n_GetReturnDeparture (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed Long back to a local JNI reference for Java.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ReturnDeparture);
		}
		
		/// <summary>
		/// Method ID for getReturnDeparture()Ljava/lang/Long;.
		/// </summary>
		static IntPtr id_getReturnDeparture;
		/// <summary>
		/// Boxed Long read from Java on each get.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long ReturnDeparture {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getReturnDeparture' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getReturnDeparture", "()Ljava/lang/Long;", "GetGetReturnDepartureHandler")]
			get {
				// Resolved on the first read.
				if (id_getReturnDeparture == IntPtr.Zero)
					id_getReturnDeparture = JNIEnv.GetMethodID (class_ref, "getReturnDeparture", "()Ljava/lang/Long;");
				try {
	
					// Same ownership handling as ReturnArrival.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getReturnDeparture), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReturnDeparture", "()Ljava/lang/Long;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the getReturnDestinationIata callback.
		/// </summary>
		static Delegate cb_getReturnDestinationIata;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ReturnDestinationIata.
		/// </summary>
		static Delegate GetGetReturnDestinationIataHandler ()
		{
			if (cb_getReturnDestinationIata == null)
				cb_getReturnDestinationIata = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReturnDestinationIata);
			return cb_getReturnDestinationIata;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getReturnDestinationIata.
		/// </summary>
		static IntPtr n_GetReturnDestinationIata (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed string into a new Java String.
			return global::Android.Runtime.JNIEnv.NewString (__this.ReturnDestinationIata);
		}
		
		/// <summary>
		/// Method ID for getReturnDestinationIata()Ljava/lang/String;.
		/// </summary>
		static IntPtr id_getReturnDestinationIata;
		/// <summary>
		/// Read-only string from the Java getter.
		/// </summary>
		public virtual unsafe string ReturnDestinationIata {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getReturnDestinationIata' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getReturnDestinationIata", "()Ljava/lang/String;", "GetGetReturnDestinationIataHandler")]
			get {
				// Cached on the first get.
				if (id_getReturnDestinationIata == IntPtr.Zero)
					id_getReturnDestinationIata = JNIEnv.GetMethodID (class_ref, "getReturnDestinationIata", "()Ljava/lang/String;");
				try {
	
					// Copies the result and releases the local reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getReturnDestinationIata), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReturnDestinationIata", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the getReturnDurationInMinutes callback.
		/// </summary>
		static Delegate cb_getReturnDurationInMinutes;
#pragma warning disable 0169
		/// <summary>
		/// Connector with an int return shape.
		/// </summary>
		static Delegate GetGetReturnDurationInMinutesHandler ()
		{
			if (cb_getReturnDurationInMinutes == null)
				cb_getReturnDurationInMinutes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReturnDurationInMinutes);
			return cb_getReturnDurationInMinutes;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getReturnDurationInMinutes.
		/// </summary>
		static int n_GetReturnDurationInMinutes (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's int unchanged.
			return __this.ReturnDurationInMinutes;
		}
		
		/// <summary>
		/// Method ID for getReturnDurationInMinutes()I.
		/// </summary>
		static IntPtr id_getReturnDurationInMinutes;
		/// <summary>
		/// Primitive int read from Java on each get.
		/// </summary>
		public virtual unsafe int ReturnDurationInMinutes {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getReturnDurationInMinutes' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getReturnDurationInMinutes", "()I", "GetGetReturnDurationInMinutesHandler")]
			get {
				// Lazy lookup.
				if (id_getReturnDurationInMinutes == IntPtr.Zero)
					id_getReturnDurationInMinutes = JNIEnv.GetMethodID (class_ref, "getReturnDurationInMinutes", "()I");
				try {
	
					// Direct int call; the finally is empty.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getReturnDurationInMinutes);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReturnDurationInMinutes", "()I"));
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the getReturnFlights callback.
		/// </summary>
		static Delegate cb_getReturnFlights;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the ReturnFlights getter.
		/// </summary>
		static Delegate GetGetReturnFlightsHandler ()
		{
			if (cb_getReturnFlights == null)
				cb_getReturnFlights = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReturnFlights);
			return cb_getReturnFlights;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getReturnFlights.
		/// </summary>
		static IntPtr n_GetReturnFlights (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference to a Java list built from the override's IList.
			return global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData>.ToLocalJniHandle (__this.ReturnFlights);
		}
		
		/// <summary>
		/// Delegate cache for the setReturnFlights callback.
		/// </summary>
		static Delegate cb_setReturnFlights_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the ReturnFlights setter.
		/// </summary>
		static Delegate GetSetReturnFlights_Ljava_util_List_Handler ()
		{
			if (cb_setReturnFlights_Ljava_util_List_ == null)
				cb_setReturnFlights_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetReturnFlights_Ljava_util_List_);
			return cb_setReturnFlights_Ljava_util_List_;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Called from Java when a managed subclass overrides the ReturnFlights setter.
		/// </summary>
		static void n_SetReturnFlights_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_return_flights)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming list and leaves its reference with the Java caller.
			global::System.Collections.Generic.IList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> return_flights = global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData>.FromJniHandle (native_return_flights, JniHandleOwnership.DoNotTransfer);
			__this.ReturnFlights = return_flights;
		}
		
		/// <summary>
		/// Getter ID for getReturnFlights()Ljava/util/List;.
		/// </summary>
		static IntPtr id_getReturnFlights;
		/// <summary>
		/// Setter ID for setReturnFlights(Ljava/util/List;)V.
		/// </summary>
		static IntPtr id_setReturnFlights_Ljava_util_List_;
		/// <summary>
		/// Get/set pair that works the same way as DirectFlights, against the Java return-flight
		/// accessors.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> ReturnFlights {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getReturnFlights' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getReturnFlights", "()Ljava/util/List;", "GetGetReturnFlightsHandler")]
			get {
				// Cached on the first get.
				if (id_getReturnFlights == IntPtr.Zero)
					id_getReturnFlights = JNIEnv.GetMethodID (class_ref, "getReturnFlights", "()Ljava/util/List;");
				try {
	
					// FromJniHandle takes over the returned list reference.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getReturnFlights), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReturnFlights", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='setReturnFlights' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;ru.selnelin.core.legacy.search.object.OldFlightData&gt;']]"
			[global::Android.Runtime.Register ("setReturnFlights", "(Ljava/util/List;)V", "GetSetReturnFlights_Ljava_util_List_Handler")]
			set {
				// Cached on the first set.
				if (id_setReturnFlights_Ljava_util_List_ == IntPtr.Zero)
					id_setReturnFlights_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setReturnFlights", "(Ljava/util/List;)V");
				// Local reference to the Java list argument, created before the try.
				IntPtr native_value = global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData>.ToLocalJniHandle (value);
				try {
					// One stack slot for the list handle.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setReturnFlights_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReturnFlights", "(Ljava/util/List;)V"), __args);
				} finally {
					// Frees the list reference even if setReturnFlights throws.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list alive through the call.
					GC.KeepAlive (value);
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the getReturnMinAndMaxStopOverDurationInMinutes callback.
		/// </summary>
		static Delegate cb_getReturnMinAndMaxStopOverDurationInMinutes;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the read-only return stop-over map.
		/// </summary>
		static Delegate GetGetReturnMinAndMaxStopOverDurationInMinutesHandler ()
		{
			if (cb_getReturnMinAndMaxStopOverDurationInMinutes == null)
				cb_getReturnMinAndMaxStopOverDurationInMinutes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReturnMinAndMaxStopOverDurationInMinutes);
			return cb_getReturnMinAndMaxStopOverDurationInMinutes;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge that converts the override's dictionary to a Java Map.
		/// </summary>
		static IntPtr n_GetReturnMinAndMaxStopOverDurationInMinutes (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to a Map with String keys and Integer values.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.ToLocalJniHandle (__this.ReturnMinAndMaxStopOverDurationInMinutes);
		}
		
		/// <summary>
		/// Method ID for getReturnMinAndMaxStopOverDurationInMinutes()Ljava/util/Map;.
		/// </summary>
		static IntPtr id_getReturnMinAndMaxStopOverDurationInMinutes;
		/// <summary>
		/// Same shape as DirectMinAndMaxStopOverDurationInMinutes: Integer wrapper values that may
		/// be null.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer> ReturnMinAndMaxStopOverDurationInMinutes {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getReturnMinAndMaxStopOverDurationInMinutes' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getReturnMinAndMaxStopOverDurationInMinutes", "()Ljava/util/Map;", "GetGetReturnMinAndMaxStopOverDurationInMinutesHandler")]
			get {
				// Resolved once.
				if (id_getReturnMinAndMaxStopOverDurationInMinutes == IntPtr.Zero)
					id_getReturnMinAndMaxStopOverDurationInMinutes = JNIEnv.GetMethodID (class_ref, "getReturnMinAndMaxStopOverDurationInMinutes", "()Ljava/util/Map;");
				try {
	
					// Wraps the returned Map and takes over its reference.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getReturnMinAndMaxStopOverDurationInMinutes), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReturnMinAndMaxStopOverDurationInMinutes", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the getReturnOriginIata callback.
		/// </summary>
		static Delegate cb_getReturnOriginIata;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ReturnOriginIata.
		/// </summary>
		static Delegate GetGetReturnOriginIataHandler ()
		{
			if (cb_getReturnOriginIata == null)
				cb_getReturnOriginIata = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReturnOriginIata);
			return cb_getReturnOriginIata;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getReturnOriginIata.
		/// </summary>
		static IntPtr n_GetReturnOriginIata (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the override's string to a new Java String.
			return global::Android.Runtime.JNIEnv.NewString (__this.ReturnOriginIata);
		}
		
		/// <summary>
		/// Method ID for getReturnOriginIata()Ljava/lang/String;.
		/// </summary>
		static IntPtr id_getReturnOriginIata;
		/// <summary>
		/// Read-only string property.
		/// </summary>
		public virtual unsafe string ReturnOriginIata {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getReturnOriginIata' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getReturnOriginIata", "()Ljava/lang/String;", "GetGetReturnOriginIataHandler")]
			get {
				// Cached on the first get.
				if (id_getReturnOriginIata == IntPtr.Zero)
					id_getReturnOriginIata = JNIEnv.GetMethodID (class_ref, "getReturnOriginIata", "()Ljava/lang/String;");
				try {
	
					// Copies the Java String and releases the reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getReturnOriginIata), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReturnOriginIata", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the getReturnTransferCount callback.
		/// </summary>
		static Delegate cb_getReturnTransferCount;
#pragma warning disable 0169
		/// <summary>
		/// Connector with an int return shape.
		/// </summary>
		static Delegate GetGetReturnTransferCountHandler ()
		{
			if (cb_getReturnTransferCount == null)
				cb_getReturnTransferCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReturnTransferCount);
			return cb_getReturnTransferCount;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getReturnTransferCount.
		/// </summary>
		static int n_GetReturnTransferCount (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's int.
			return __this.ReturnTransferCount;
		}
		
		/// <summary>
		/// Method ID for getReturnTransferCount()I.
		/// </summary>
		static IntPtr id_getReturnTransferCount;
		/// <summary>
		/// Primitive int read on each get.
		/// </summary>
		public virtual unsafe int ReturnTransferCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getReturnTransferCount' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getReturnTransferCount", "()I", "GetGetReturnTransferCountHandler")]
			get {
				// Lazy lookup.
				if (id_getReturnTransferCount == IntPtr.Zero)
					id_getReturnTransferCount = JNIEnv.GetMethodID (class_ref, "getReturnTransferCount", "()I");
				try {
	
					// Direct int result with no references to release.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getReturnTransferCount);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReturnTransferCount", "()I"));
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the getTotal callback.
		/// </summary>
		static Delegate cb_getTotal;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Total.
		/// </summary>
		static Delegate GetGetTotalHandler ()
		{
			if (cb_getTotal == null)
				cb_getTotal = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTotal);
			return cb_getTotal;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getTotal.
		/// </summary>
		static IntPtr n_GetTotal (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference to the Java Integer behind the managed result.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Total);
		}
		
		/// <summary>
		/// Method ID for getTotal()Ljava/lang/Integer;.
		/// </summary>
		static IntPtr id_getTotal;
		/// <summary>
		/// Read as a boxed Java.Lang.Integer, while SetTotal takes a Java.Lang.Double, so a value
		/// written with SetTotal is read back here with a different wrapper type.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer Total {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getTotal' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTotal", "()Ljava/lang/Integer;", "GetGetTotalHandler")]
			get {
				// Cached after the first read.
				if (id_getTotal == IntPtr.Zero)
					id_getTotal = JNIEnv.GetMethodID (class_ref, "getTotal", "()Ljava/lang/Integer;");
				try {
	
					// GetObject takes over the returned Integer reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod (Handle, id_getTotal), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTotal", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the getTotalWithFilters callback.
		/// </summary>
		static Delegate cb_getTotalWithFilters;
#pragma warning disable 0169
		/// <summary>
		/// Connector for TotalWithFilters.
		/// </summary>
		static Delegate GetGetTotalWithFiltersHandler ()
		{
			if (cb_getTotalWithFilters == null)
				cb_getTotalWithFilters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTotalWithFilters);
			return cb_getTotalWithFilters;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getTotalWithFilters.
		/// </summary>
		static IntPtr n_GetTotalWithFilters (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a local reference to the override's Integer.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TotalWithFilters);
		}
		
		/// <summary>
		/// Method ID for getTotalWithFilters()Ljava/lang/Integer;.
		/// </summary>
		static IntPtr id_getTotalWithFilters;
		/// <summary>
		/// Boxed Integer getter; the matching SetTotalWithFilters takes a Java.Lang.Double.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer TotalWithFilters {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getTotalWithFilters' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTotalWithFilters", "()Ljava/lang/Integer;", "GetGetTotalWithFiltersHandler")]
			get {
				// Resolved once.
				if (id_getTotalWithFilters == IntPtr.Zero)
					id_getTotalWithFilters = JNIEnv.GetMethodID (class_ref, "getTotalWithFilters", "()Ljava/lang/Integer;");
				try {
	
					// The returned reference is taken over by GetObject.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod (Handle, id_getTotalWithFilters), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTotalWithFilters", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the getTransferCount callback.
		/// </summary>
		static Delegate cb_getTransferCount;
#pragma warning disable 0169
		/// <summary>
		/// Connector with an int return shape.
		/// </summary>
		static Delegate GetGetTransferCountHandler ()
		{
			if (cb_getTransferCount == null)
				cb_getTransferCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTransferCount);
			return cb_getTransferCount;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge for getTransferCount.
		/// </summary>
		static int n_GetTransferCount (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's int.
			return __this.TransferCount;
		}
		
		/// <summary>
		/// Method ID for getTransferCount()I.
		/// </summary>
		static IntPtr id_getTransferCount;
		/// <summary>
		/// Primitive int read from Java on each get.
		/// </summary>
		public virtual unsafe int TransferCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getTransferCount' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTransferCount", "()I", "GetGetTransferCountHandler")]
			get {
				// Lazy lookup.
				if (id_getTransferCount == IntPtr.Zero)
					id_getTransferCount = JNIEnv.GetMethodID (class_ref, "getTransferCount", "()I");
				try {
	
					// Direct int call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getTransferCount);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTransferCount", "()I"));
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate cache for the addMissingAirlinesToHashMap callback, which takes two references
		/// and returns one.
		/// </summary>
		static Delegate cb_addMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLL_L is (JNIEnv, this, object, object) returning an object, matching the
		/// two-Map signature.
		/// </summary>
		static Delegate GetAddMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_Handler ()
		{
			if (cb_addMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_ == null)
				cb_addMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_);
			return cb_addMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Called from Java when a managed subclass overrides AddMissingAirlinesToHashMap.
		/// </summary>
		static IntPtr n_AddMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_airlineDataMap, IntPtr native_allAirlineList)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The first Map argument is wrapped without taking ownership.
			global::System.Collections.Generic.IDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineData> airlineDataMap = global::Android.Runtime.JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineData>.FromJniHandle (native_airlineDataMap, JniHandleOwnership.DoNotTransfer);
			// The second Map argument is wrapped the same way; both references stay owned by the
			// Java caller.
			global::System.Collections.Generic.IDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineData> allAirlineList = global::Android.Runtime.JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineData>.FromJniHandle (native_allAirlineList, JniHandleOwnership.DoNotTransfer);
			// Runs the override, then turns its dictionary into a new local reference for the Java
			// return value.
			var __ret = global::Android.Runtime.JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineData>.ToLocalJniHandle (__this.AddMissingAirlinesToHashMap (airlineDataMap, allAirlineList));
			return __ret;
		}
		
		/// <summary>
		/// Method ID for addMissingAirlinesToHashMap(Map, Map)Map, cached on first call.
		/// </summary>
		static IntPtr id_addMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='addMissingAirlinesToHashMap' and count(parameter)=2 and parameter[1][@type='java.util.Map&lt;java.lang.String, ru.selnelin.core.search.object.AirlineData&gt;'] and parameter[2][@type='java.util.Map&lt;java.lang.String, ru.selnelin.core.search.object.AirlineData&gt;']]"
		[global::Android.Runtime.Register ("addMissingAirlinesToHashMap", "(Ljava/util/Map;Ljava/util/Map;)Ljava/util/Map;", "GetAddMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineData> AddMissingAirlinesToHashMap (global::System.Collections.Generic.IDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineData> airlineDataMap, global::System.Collections.Generic.IDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineData> allAirlineList)
		{
			// Resolved against class_ref on first use.
			if (id_addMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_ == IntPtr.Zero)
				id_addMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "addMissingAirlinesToHashMap", "(Ljava/util/Map;Ljava/util/Map;)Ljava/util/Map;");
			// Converts airlineDataMap into a Java Map local reference for the first argument.
			IntPtr native_airlineDataMap = global::Android.Runtime.JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineData>.ToLocalJniHandle (airlineDataMap);
			// Converts allAirlineList into a Java Map local reference for the second argument; its
			// type is a dictionary, as in the Java signature.
			IntPtr native_allAirlineList = global::Android.Runtime.JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineData>.ToLocalJniHandle (allAirlineList);
			try {
				// Two stack slots, filled in the same order as the Java parameters.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_airlineDataMap);
				__args [1] = new JValue (native_allAirlineList);
	
				// The ternary picks the virtual or the nonvirtual call, and FromJniHandle takes
				// over the Map reference that Java returns.
				return global::Android.Runtime.JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirlineData>.FromJniHandle (GetType () == ThresholdType ?
						JNIEnv.CallObjectMethod  (Handle, id_addMissingAirlinesToHashMap_Ljava_util_Map_Ljava_util_Map_, __args) :
						JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addMissingAirlinesToHashMap", "(Ljava/util/Map;Ljava/util/Map;)Ljava/util/Map;"), __args),
					JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both argument references are freed in finally, so they are released even if the
				// Java method throws.
				JNIEnv.DeleteLocalRef (native_airlineDataMap);
				JNIEnv.DeleteLocalRef (native_allAirlineList);
				// Keeps both managed dictionaries reachable until the call has returned.
				GC.KeepAlive (airlineDataMap);
				GC.KeepAlive (allAirlineList);
			}
		}
		
		/// <summary>
		/// Delegate cache for the addMissingAirportsToHashMap callback.
		/// </summary>
		static Delegate cb_addMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Connector with the same two-Map shape as the airline version.
		/// </summary>
		static Delegate GetAddMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_Handler ()
		{
			if (cb_addMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_ == null)
				cb_addMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_);
			return cb_addMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Called from Java when a managed subclass overrides AddMissingAirportsToHashMap.
		/// </summary>
		static IntPtr n_AddMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_airportDataMap, IntPtr native_allAirportList)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the first Map without taking ownership.
			global::System.Collections.Generic.IDictionary<string, global::RU.Selnelin.Core.Search.Object.AirportData> airportDataMap = global::Android.Runtime.JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirportData>.FromJniHandle (native_airportDataMap, JniHandleOwnership.DoNotTransfer);
			// Wraps the second Map the same way.
			global::System.Collections.Generic.IDictionary<string, global::RU.Selnelin.Core.Search.Object.AirportData> allAirportList = global::Android.Runtime.JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirportData>.FromJniHandle (native_allAirportList, JniHandleOwnership.DoNotTransfer);
			// Runs the override and returns its dictionary to Java as a new local reference.
			var __ret = global::Android.Runtime.JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirportData>.ToLocalJniHandle (__this.AddMissingAirportsToHashMap (airportDataMap, allAirportList));
			return __ret;
		}
		
		/// <summary>
		/// Method ID for addMissingAirportsToHashMap(Map, Map)Map.
		/// </summary>
		static IntPtr id_addMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='addMissingAirportsToHashMap' and count(parameter)=2 and parameter[1][@type='java.util.Map&lt;java.lang.String, ru.selnelin.core.search.object.AirportData&gt;'] and parameter[2][@type='java.util.Map&lt;java.lang.String, ru.selnelin.core.search.object.AirportData&gt;']]"
		[global::Android.Runtime.Register ("addMissingAirportsToHashMap", "(Ljava/util/Map;Ljava/util/Map;)Ljava/util/Map;", "GetAddMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::RU.Selnelin.Core.Search.Object.AirportData> AddMissingAirportsToHashMap (global::System.Collections.Generic.IDictionary<string, global::RU.Selnelin.Core.Search.Object.AirportData> airportDataMap, global::System.Collections.Generic.IDictionary<string, global::RU.Selnelin.Core.Search.Object.AirportData> allAirportList)
		{
			// Cached on the first call.
			if (id_addMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_ == IntPtr.Zero)
				id_addMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "addMissingAirportsToHashMap", "(Ljava/util/Map;Ljava/util/Map;)Ljava/util/Map;");
			// Local reference for the airportDataMap argument.
			IntPtr native_airportDataMap = global::Android.Runtime.JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirportData>.ToLocalJniHandle (airportDataMap);
			// Local reference for the allAirportList argument.
			IntPtr native_allAirportList = global::Android.Runtime.JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirportData>.ToLocalJniHandle (allAirportList);
			try {
				// Argument slots in Java parameter order.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_airportDataMap);
				__args [1] = new JValue (native_allAirportList);
	
				// Chooses the virtual or nonvirtual call and wraps the returned Map with
				// TransferLocalRef.
				return global::Android.Runtime.JavaDictionary<string, global::RU.Selnelin.Core.Search.Object.AirportData>.FromJniHandle (GetType () == ThresholdType ?
						JNIEnv.CallObjectMethod  (Handle, id_addMissingAirportsToHashMap_Ljava_util_Map_Ljava_util_Map_, __args) :
						JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addMissingAirportsToHashMap", "(Ljava/util/Map;Ljava/util/Map;)Ljava/util/Map;"), __args),
					JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both argument references are released on every exit path.
				JNIEnv.DeleteLocalRef (native_airportDataMap);
				JNIEnv.DeleteLocalRef (native_allAirportList);
				// Holds both dictionaries until the Java call finishes.
				GC.KeepAlive (airportDataMap);
				GC.KeepAlive (allAirportList);
			}
		}
		
		/// <summary>
		/// Delegate cache for describeContents, part of the Parcelable contract.
		/// </summary>
		static Delegate cb_describeContents;
#pragma warning disable 0169
		/// <summary>
		/// Connector with an int return shape.
		/// </summary>
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Java-to-managed bridge, used when Android asks a managed subclass for its content flags.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns whatever the override reports as the int result.
			var __ret = __this.DescribeContents ();
			return __ret;
		}
		
		/// <summary>
		/// Method ID for describeContents()I.
		/// </summary>
		static IntPtr id_describeContents;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='describeContents' and count(parameter)=0]"
		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			// Resolved once.
			if (id_describeContents == IntPtr.Zero)
				id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
			try {
	
				// Returns the Java implementation's int directly.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_describeContents);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "describeContents", "()I"));
			} finally {
			}
		}
		
		/// <summary>
		/// Delegate cache for generateId, which takes three ints and returns a string.
		/// </summary>
		static Delegate cb_generateId_III;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPIII_L is three Java ints in and one reference out.
		/// </summary>
		static Delegate GetGenerateId_IIIHandler ()
		{
			if (cb_generateId_III == null)
				cb_generateId_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_L) n_GenerateId_III);
			return cb_generateId_III;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Called from Java when a managed subclass overrides GenerateId. The ints arrive already
		/// converted.
		/// </summary>
		static IntPtr n_GenerateId_III (IntPtr jnienv, IntPtr native__this, int adults, int children, int infants)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the override with the three counts in order.
			var __ret = __this.GenerateId (adults, children, infants);
			// Copies the managed result into a new Java String for the caller.
			return global::Android.Runtime.JNIEnv.NewString (__ret);
		}
		
		/// <summary>
		/// Method ID for generateId(III)Ljava/lang/String;.
		/// </summary>
		static IntPtr id_generateId_III;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='generateId' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("generateId", "(III)Ljava/lang/String;", "GetGenerateId_IIIHandler")]
		public virtual unsafe string GenerateId (int adults, int children, int infants)
		{
			// Cached on first use.
			if (id_generateId_III == IntPtr.Zero)
				id_generateId_III = JNIEnv.GetMethodID (class_ref, "generateId", "(III)Ljava/lang/String;");
			try {
				// Three stack slots, filled as adults, children, infants to match the Java
				// parameter order; swapping them would pass counts to the wrong parameters.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (adults);
				__args [1] = new JValue (children);
				__args [2] = new JValue (infants);
	
				// The Java String result is copied by GetString, which then frees its local
				// reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_generateId_III, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "generateId", "(III)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		/// <summary>
		/// Delegate cache for getRating, which takes another TicketData and returns a double.
		/// </summary>
		static Delegate cb_getRating_Lru_selnelin_core_legacy_search_object_TicketData_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_D is one reference in and a Java double out.
		/// </summary>
		static Delegate GetGetRating_Lru_selnelin_core_legacy_search_object_TicketData_Handler ()
		{
			if (cb_getRating_Lru_selnelin_core_legacy_search_object_TicketData_ == null)
				cb_getRating_Lru_selnelin_core_legacy_search_object_TicketData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_D) n_GetRating_Lru_selnelin_core_legacy_search_object_TicketData_);
			return cb_getRating_Lru_selnelin_core_legacy_search_object_TicketData_;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Called from Java when a managed subclass overrides GetRating.
		/// </summary>
		static double n_GetRating_Lru_selnelin_core_legacy_search_object_TicketData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_firstTicketInList)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Finds or creates the managed peer for the argument without taking over the caller's
			// reference.
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData firstTicketInList = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (native_firstTicketInList, JniHandleOwnership.DoNotTransfer);
			// Runs the override and passes its double straight back to Java.
			var __ret = __this.GetRating (firstTicketInList);
			return __ret;
		}
		
		/// <summary>
		/// Method ID for getRating(TicketData)D.
		/// </summary>
		static IntPtr id_getRating_Lru_selnelin_core_legacy_search_object_TicketData_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getRating' and count(parameter)=1 and parameter[1][@type='ru.selnelin.core.legacy.search.object.TicketData']]"
		[global::Android.Runtime.Register ("getRating", "(Lru/selnelin/core/legacy/search/object/TicketData;)D", "GetGetRating_Lru_selnelin_core_legacy_search_object_TicketData_Handler")]
		public virtual unsafe double GetRating (global::RU.Selnelin.Core.Legacy.Search.Object.TicketData firstTicketInList)
		{
			// Resolved on the first call.
			if (id_getRating_Lru_selnelin_core_legacy_search_object_TicketData_ == IntPtr.Zero)
				id_getRating_Lru_selnelin_core_legacy_search_object_TicketData_ = JNIEnv.GetMethodID (class_ref, "getRating", "(Lru/selnelin/core/legacy/search/object/TicketData;)D");
			try {
				JValue* __args = stackalloc JValue [1];
				// JValue(firstTicketInList) stores that peer's handle, which is why the finally
				// keeps the peer alive.
				__args [0] = new JValue (firstTicketInList);
	
				// The result is held in a local so both branches share the single return.
				double __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallDoubleMethod  (Handle, id_getRating_Lru_selnelin_core_legacy_search_object_TicketData_, __args);
				else
					__ret = JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRating", "(Lru/selnelin/core/legacy/search/object/TicketData;)D"), __args);
				// Returns the double from whichever branch ran.
				return __ret;
			} finally {
				// Prevents the argument's peer from being collected while Java still uses its
				// handle.
				GC.KeepAlive (firstTicketInList);
			}
		}
		
		/// <summary>
		/// Static method ID for getRouteDurationInMin(List)I. It has no connector in the Register
		/// attribute, so Java never calls back into managed code for it.
		/// </summary>
		static IntPtr id_getRouteDurationInMin_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getRouteDurationInMin' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;ru.selnelin.core.legacy.search.object.OldFlightData&gt;']]"
		[global::Android.Runtime.Register ("getRouteDurationInMin", "(Ljava/util/List;)I", "")]
		public static unsafe int GetRouteDurationInMin (global::System.Collections.Generic.IList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData> flights)
		{
			// GetStaticMethodID is used because this is a Java static method.
			if (id_getRouteDurationInMin_Ljava_util_List_ == IntPtr.Zero)
				id_getRouteDurationInMin_Ljava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "getRouteDurationInMin", "(Ljava/util/List;)I");
			// Local reference to a Java list built from flights, freed in the finally.
			IntPtr native_flights = global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Legacy.Search.Object.OldFlightData>.ToLocalJniHandle (flights);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_flights);
				// Static call on class_ref. A static method cannot be overridden, so there is no
				// ThresholdType check.
				var __ret = JNIEnv.CallStaticIntMethod (class_ref, id_getRouteDurationInMin_Ljava_util_List_, __args);
				return __ret;
			} finally {
				// Releases the list reference whether or not the call succeeded.
				JNIEnv.DeleteLocalRef (native_flights);
				// Keeps the managed list reachable until the call has returned.
				GC.KeepAlive (flights);
			}
		}
		
		/// <summary>
		/// Static method ID for getTicketDuration(TicketData)I; like getRouteDurationInMin, it has
		/// no managed override path.
		/// </summary>
		static IntPtr id_getTicketDuration_Lru_selnelin_core_legacy_search_object_TicketData_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='getTicketDuration' and count(parameter)=1 and parameter[1][@type='ru.selnelin.core.legacy.search.object.TicketData']]"
		[global::Android.Runtime.Register ("getTicketDuration", "(Lru/selnelin/core/legacy/search/object/TicketData;)I", "")]
		public static unsafe int GetTicketDuration (global::RU.Selnelin.Core.Legacy.Search.Object.TicketData ticket)
		{
			// Resolved once with GetStaticMethodID.
			if (id_getTicketDuration_Lru_selnelin_core_legacy_search_object_TicketData_ == IntPtr.Zero)
				id_getTicketDuration_Lru_selnelin_core_legacy_search_object_TicketData_ = JNIEnv.GetStaticMethodID (class_ref, "getTicketDuration", "(Lru/selnelin/core/legacy/search/object/TicketData;)I");
			try {
				JValue* __args = stackalloc JValue [1];
				// Passes the handle of the ticket peer as the single argument.
				__args [0] = new JValue (ticket);
				// Calls the Java static method on class_ref and returns its int.
				var __ret = JNIEnv.CallStaticIntMethod (class_ref, id_getTicketDuration_Lru_selnelin_core_legacy_search_object_TicketData_, __args);
				return __ret;
			} finally {
				// Keeps ticket alive until after the call, since only its handle was passed.
				GC.KeepAlive (ticket);
			}
		}
		
		/// <summary>
		/// Delegate cache for isCorrect, which maps one boolean to another.
		/// </summary>
		static Delegate cb_isCorrect_Z;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPZ_Z is one Java boolean in and one out.
		/// </summary>
		static Delegate GetIsCorrect_ZHandler ()
		{
			if (cb_isCorrect_Z == null)
				cb_isCorrect_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_IsCorrect_Z);
			return cb_isCorrect_Z;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Called from Java when a managed subclass overrides IsCorrect.
		/// </summary>
		static bool n_IsCorrect_Z (IntPtr jnienv, IntPtr native__this, bool withReturn)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes withReturn through to the override and returns its answer.
			var __ret = __this.IsCorrect (withReturn);
			return __ret;
		}
		
		/// <summary>
		/// Method ID for isCorrect(Z)Z.
		/// </summary>
		static IntPtr id_isCorrect_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='isCorrect' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("isCorrect", "(Z)Z", "GetIsCorrect_ZHandler")]
		public virtual unsafe bool IsCorrect (bool withReturn)
		{
			// Cached on first use.
			if (id_isCorrect_Z == IntPtr.Zero)
				id_isCorrect_Z = JNIEnv.GetMethodID (class_ref, "isCorrect", "(Z)Z");
			try {
				// A single primitive slot, so there is no reference to release afterwards.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (withReturn);
	
				// Boolean result returned directly from either branch.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isCorrect_Z, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isCorrect", "(Z)Z"), __args);
			} finally {
			}
		}
		
		/// <summary>
		/// Delegate cache for the setFilteredNativePrices callback.
		/// </summary>
		static Delegate cb_setFilteredNativePrices_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetFilteredNativePrices, shape (JNIEnv, this, Map) with a void return.
		/// </summary>
		static Delegate GetSetFilteredNativePrices_Ljava_util_Map_Handler ()
		{
			if (cb_setFilteredNativePrices_Ljava_util_Map_ == null)
				cb_setFilteredNativePrices_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFilteredNativePrices_Ljava_util_Map_);
			return cb_setFilteredNativePrices_Ljava_util_Map_;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Called from Java when a managed subclass overrides SetFilteredNativePrices.
		/// </summary>
		static void n_SetFilteredNativePrices_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_filtredNativePrices)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Map without taking over the caller's reference.
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double> filtredNativePrices = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.FromJniHandle (native_filtredNativePrices, JniHandleOwnership.DoNotTransfer);
			// Runs the managed override with the wrapped dictionary.
			__this.SetFilteredNativePrices (filtredNativePrices);
		}
		
		/// <summary>
		/// Method ID for setFilteredNativePrices(Ljava/util/Map;)V.
		/// </summary>
		static IntPtr id_setFilteredNativePrices_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='setFilteredNativePrices' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Double&gt;']]"
		[global::Android.Runtime.Register ("setFilteredNativePrices", "(Ljava/util/Map;)V", "GetSetFilteredNativePrices_Ljava_util_Map_Handler")]
		public virtual unsafe void SetFilteredNativePrices (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double> filtredNativePrices)
		{
			// Resolved on the first call.
			if (id_setFilteredNativePrices_Ljava_util_Map_ == IntPtr.Zero)
				id_setFilteredNativePrices_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setFilteredNativePrices", "(Ljava/util/Map;)V");
			// Creates a local reference to a Java Map built from the dictionary, before the try so
			// the finally can free it.
			IntPtr native_filtredNativePrices = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.ToLocalJniHandle (filtredNativePrices);
			try {
				// One stack slot for the Map handle.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_filtredNativePrices);
				// Virtual for TicketData, nonvirtual for subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setFilteredNativePrices_Ljava_util_Map_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFilteredNativePrices", "(Ljava/util/Map;)V"), __args);
			} finally {
				// Frees the Map reference on every path.
				JNIEnv.DeleteLocalRef (native_filtredNativePrices);
				// Keeps the managed dictionary alive until the call ends.
				GC.KeepAlive (filtredNativePrices);
			}
		}
		
		/// <summary>
		/// Delegate cache for the setInFavorites callback.
		/// </summary>
		static Delegate cb_setInFavorites_Z;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPZ_V is one boolean in with a void return.
		/// </summary>
		static Delegate GetSetInFavorites_ZHandler ()
		{
			if (cb_setInFavorites_Z == null)
				cb_setInFavorites_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetInFavorites_Z);
			return cb_setInFavorites_Z;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Called from Java when a managed subclass overrides SetInFavorites.
		/// </summary>
		static void n_SetInFavorites_Z (IntPtr jnienv, IntPtr native__this, bool inFavorites)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the flag to the override.
			__this.SetInFavorites (inFavorites);
		}
		
		/// <summary>
		/// Method ID for setInFavorites(Z)V; IsInFavorites reads through isInFavorites.
		/// </summary>
		static IntPtr id_setInFavorites_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='setInFavorites' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setInFavorites", "(Z)V", "GetSetInFavorites_ZHandler")]
		public virtual unsafe void SetInFavorites (bool inFavorites)
		{
			// Cached on first use.
			if (id_setInFavorites_Z == IntPtr.Zero)
				id_setInFavorites_Z = JNIEnv.GetMethodID (class_ref, "setInFavorites", "(Z)V");
			try {
				// Primitive argument with no handle, so the finally is empty.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (inFavorites);
				// Same dispatch rule as the rest of the class.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setInFavorites_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInFavorites", "(Z)V"), __args);
			} finally {
			}
		}
		
		/// <summary>
		/// Delegate cache for the setTotal callback.
		/// </summary>
		static Delegate cb_setTotal_Ljava_lang_Double_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetTotal, taking one reference.
		/// </summary>
		static Delegate GetSetTotal_Ljava_lang_Double_Handler ()
		{
			if (cb_setTotal_Ljava_lang_Double_ == null)
				cb_setTotal_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTotal_Ljava_lang_Double_);
			return cb_setTotal_Ljava_lang_Double_;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Called from Java when a managed subclass overrides SetTotal.
		/// </summary>
		static void n_SetTotal_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_total)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming java.lang.Double without taking ownership.
			global::Java.Lang.Double total = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_total, JniHandleOwnership.DoNotTransfer);
			// Runs the override with the wrapped Double.
			__this.SetTotal (total);
		}
		
		/// <summary>
		/// Method ID for setTotal(Ljava/lang/Double;)V.
		/// </summary>
		static IntPtr id_setTotal_Ljava_lang_Double_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='setTotal' and count(parameter)=1 and parameter[1][@type='java.lang.Double']]"
		[global::Android.Runtime.Register ("setTotal", "(Ljava/lang/Double;)V", "GetSetTotal_Ljava_lang_Double_Handler")]
		public virtual unsafe void SetTotal (global::Java.Lang.Double total)
		{
			// Resolved on the first call.
			if (id_setTotal_Ljava_lang_Double_ == IntPtr.Zero)
				id_setTotal_Ljava_lang_Double_ = JNIEnv.GetMethodID (class_ref, "setTotal", "(Ljava/lang/Double;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// Passes the Double peer's handle as the argument.
				__args [0] = new JValue (total);
				// Virtual or nonvirtual call according to the runtime type.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTotal_Ljava_lang_Double_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTotal", "(Ljava/lang/Double;)V"), __args);
			} finally {
				// Keeps the Double wrapper alive until Java has read it.
				GC.KeepAlive (total);
			}
		}
		
		/// <summary>
		/// Delegate cache for the setTotalWithFilters callback.
		/// </summary>
		static Delegate cb_setTotalWithFilters_Ljava_lang_Double_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetTotalWithFilters.
		/// </summary>
		static Delegate GetSetTotalWithFilters_Ljava_lang_Double_Handler ()
		{
			if (cb_setTotalWithFilters_Ljava_lang_Double_ == null)
				cb_setTotalWithFilters_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTotalWithFilters_Ljava_lang_Double_);
			return cb_setTotalWithFilters_Ljava_lang_Double_;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Called from Java when a managed subclass overrides SetTotalWithFilters.
		/// </summary>
		static void n_SetTotalWithFilters_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_totalWithFilters)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Double argument and leaves the reference with the caller.
			global::Java.Lang.Double totalWithFilters = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_totalWithFilters, JniHandleOwnership.DoNotTransfer);
			// Runs the override with the wrapped value.
			__this.SetTotalWithFilters (totalWithFilters);
		}
		
		/// <summary>
		/// Method ID for setTotalWithFilters(Ljava/lang/Double;)V.
		/// </summary>
		static IntPtr id_setTotalWithFilters_Ljava_lang_Double_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='setTotalWithFilters' and count(parameter)=1 and parameter[1][@type='java.lang.Double']]"
		[global::Android.Runtime.Register ("setTotalWithFilters", "(Ljava/lang/Double;)V", "GetSetTotalWithFilters_Ljava_lang_Double_Handler")]
		public virtual unsafe void SetTotalWithFilters (global::Java.Lang.Double totalWithFilters)
		{
			// Cached on first use.
			if (id_setTotalWithFilters_Ljava_lang_Double_ == IntPtr.Zero)
				id_setTotalWithFilters_Ljava_lang_Double_ = JNIEnv.GetMethodID (class_ref, "setTotalWithFilters", "(Ljava/lang/Double;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// Stores the peer's handle in the single argument slot.
				__args [0] = new JValue (totalWithFilters);
				// Same dispatch choice as elsewhere.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTotalWithFilters_Ljava_lang_Double_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTotalWithFilters", "(Ljava/lang/Double;)V"), __args);
			} finally {
				// Keeps the argument wrapper reachable during the call.
				GC.KeepAlive (totalWithFilters);
			}
		}
		
		/// <summary>
		/// Delegate cache for withoutReturn, a boolean query with no arguments.
		/// </summary>
		static Delegate cb_withoutReturn;
#pragma warning disable 0169
		/// <summary>
		/// Connector with a boolean return shape.
		/// </summary>
		static Delegate GetWithoutReturnHandler ()
		{
			if (cb_withoutReturn == null)
				cb_withoutReturn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_WithoutReturn);
			return cb_withoutReturn;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Called from Java when a managed subclass overrides WithoutReturn.
		/// </summary>
		static bool n_WithoutReturn (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's answer to Java.
			var __ret = __this.WithoutReturn ();
			return __ret;
		}
		
		/// <summary>
		/// Method ID for withoutReturn()Z.
		/// </summary>
		static IntPtr id_withoutReturn;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='withoutReturn' and count(parameter)=0]"
		[global::Android.Runtime.Register ("withoutReturn", "()Z", "GetWithoutReturnHandler")]
		public virtual unsafe bool WithoutReturn ()
		{
			// Resolved once.
			if (id_withoutReturn == IntPtr.Zero)
				id_withoutReturn = JNIEnv.GetMethodID (class_ref, "withoutReturn", "()Z");
			try {
	
				// Boolean result from either branch.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_withoutReturn);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "withoutReturn", "()Z"));
			} finally {
			}
		}
		
		/// <summary>
		/// Delegate cache for writeToParcel, the write half of the Parcelable contract.
		/// </summary>
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLI_V is (JNIEnv, this, Parcel, int) with a void return.
		/// </summary>
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Called from Java when Android serializes a managed subclass that overrides
		/// WriteToParcel.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.TicketData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.TicketData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the destination Parcel without taking over its reference.
			global::Android.OS.Parcel dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			// Casts the raw int to ParcelableWriteFlags without checking it, so bits with no
			// defined enum member pass through unchanged.
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			// Runs the managed override, which writes into dest.
			__this.WriteToParcel (dest, flags);
		}
		
		/// <summary>
		/// Method ID for writeToParcel(Landroid/os/Parcel;I)V. Reading back goes through the Parcel
		/// constructor and Creator.
		/// </summary>
		static IntPtr id_writeToParcel_Landroid_os_Parcel_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='TicketData']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			// Cached on first use.
			if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
			try {
				// Two slots, filled with the Parcel handle and the flags as a plain int.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (dest);
				// The enum is cast back to int because the Java parameter is a primitive int.
				__args [1] = new JValue ((int) flags);
				// Virtual or nonvirtual write according to GetType().
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_writeToParcel_Landroid_os_Parcel_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeToParcel", "(Landroid/os/Parcel;I)V"), __args);
			} finally {
				// Keeps the Parcel wrapper alive until the Java side has finished writing into it.
				GC.KeepAlive (dest);
			}
		}
		
	}
}
