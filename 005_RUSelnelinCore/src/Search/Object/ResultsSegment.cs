/*
 * Wraps the Java class ru/selnelin/core/search/object/ResultsSegment, which derives from the
 * Segment wrapper, and exposes four Java string properties: DestinationCountry, OriginCountry,
 * OriginalDestination and OriginalOrigin. All four follow one pattern. The JNI method ID is looked
 * up once and cached in a static field. The getter copies the returned Java string into a managed
 * string. The setter builds a Java string, passes it in a one-element argument array and deletes
 * that local reference afterwards. Each n_ callback lets Java reach a managed override through a
 * delegate cached by its Get...Handler method. For managed subclasses the calls go nonvirtually
 * through ThresholdClass.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Object
{
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='ResultsSegment']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/object/ResultsSegment", DoNotGenerateAcw=true)]
	public class ResultsSegment : global::RU.Selnelin.Core.Search.Params.Segment {

		/// <summary>
		/// Kept separate from the base wrapper's cache, so this type resolves and holds its own
		/// Java class handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Declared new to hide the base class_ref, so every method ID in this class is resolved
		/// against ResultsSegment's Java class and not the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/object/ResultsSegment", ref java_class_handle);
			}
		}

		/// <summary>
		/// Overrides the base value so the virtual-versus-nonvirtual tests in this class treat
		/// ResultsSegment, not Segment, as the bound level.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ResultsSegment); }
		}

		/// <summary>
		/// Passes an existing Java reference up to the base constructor without creating a new Java
		/// object.
		/// </summary>
		protected ResultsSegment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='ResultsSegment']/constructor[@name='ResultsSegment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ResultsSegment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is given IntPtr.Zero, so Handle is normally empty here. If a
			// handle is already attached, construction stops and nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is created through its own Java type with the ()V signature,
				// so Java-side calls on it reach its overrides.
				if (GetType () != typeof (ResultsSegment)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// id_ctor is resolved on the first exact ResultsSegment construction and reused
				// afterwards.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance receives Handle as its target, so SetHandle must run first.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Shared by all ResultsSegment instances; zero until the first exact-type construction.
		/// </summary>
		static IntPtr id_ctor;

#pragma warning disable 0169
		static Delegate cb_getDestinationCountry;
		/// <summary>
		/// Builds the JNI-callable delegate only on the first request; later requests return the
		/// same instance.
		/// </summary>
		static Delegate GetGetDestinationCountryHandler ()
		{
			if (cb_getDestinationCountry == null)
				cb_getDestinationCountry = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDestinationCountry);
			return cb_getDestinationCountry;
		}

		/// <summary>
		/// Runs when Java calls getDestinationCountry on an object whose peer is a managed object.
		/// GetObject resolves native__this to that peer, and the managed property is then read.
		/// </summary>
		static IntPtr n_GetDestinationCountry (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.ResultsSegment __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.ResultsSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string becomes a new Java string, and its local reference is returned to
			// the Java caller.
			return JNIEnv.NewString (__this.DestinationCountry);
		}

		static Delegate cb_setDestinationCountry_Ljava_lang_String_;
		static Delegate GetSetDestinationCountry_Ljava_lang_String_Handler ()
		{
			if (cb_setDestinationCountry_Ljava_lang_String_ == null)
				cb_setDestinationCountry_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDestinationCountry_Ljava_lang_String_);
			return cb_setDestinationCountry_Ljava_lang_String_;
		}

		static void n_SetDestinationCountry_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_destinationCountry)
		{
			global::RU.Selnelin.Core.Search.Object.ResultsSegment __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.ResultsSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the incoming Java string into a managed string; DoNotTransfer leaves the
			// reference owned by the caller.
			string value = JNIEnv.GetString (native_destinationCountry, JniHandleOwnership.DoNotTransfer)!;
			__this.DestinationCountry = value;
		}
#pragma warning restore 0169

		static IntPtr id_getDestinationCountry;
		static IntPtr id_setDestinationCountry_Ljava_lang_String_;
		/// <summary>
		/// Reads and writes go through the Java getDestinationCountry and setDestinationCountry
		/// methods; nothing is stored on the managed side.
		/// </summary>
		public virtual unsafe string? DestinationCountry {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='ResultsSegment']/method[@name='getDestinationCountry' and count(parameter)=0]"
			[Register ("getDestinationCountry", "()Ljava/lang/String;", "GetGetDestinationCountryHandler")]
			get {
				// Resolved against class_ref, this class's own Java class, and cached after the
				// first access.
				if (id_getDestinationCountry == IntPtr.Zero)
					id_getDestinationCountry = JNIEnv.GetMethodID (class_ref, "getDestinationCountry", "()Ljava/lang/String;");
				// Example: for a plain ResultsSegment, GetType() equals typeof(ResultsSegment), so
				// the call is virtual. For a managed subclass the test fails, and ResultsSegment's
				// Java method runs nonvirtually instead of calling back into the override. On that
				// path the method ID is looked up on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDestinationCountry), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDestinationCountry", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='ResultsSegment']/method[@name='setDestinationCountry' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDestinationCountry", "(Ljava/lang/String;)V", "GetSetDestinationCountry_Ljava_lang_String_Handler")]
			set {
				if (id_setDestinationCountry_Ljava_lang_String_ == IntPtr.Zero)
					id_setDestinationCountry_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDestinationCountry", "(Ljava/lang/String;)V");
				// Each assignment builds a fresh Java string, which the finally block below frees
				// once the call returns.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One stack-allocated JValue matches the single String parameter in the
					// (Ljava/lang/String;)V signature.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDestinationCountry_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDestinationCountry", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Freed in finally, so a Java exception thrown by the setter does not leave
					// the local reference behind.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same callback scheme as DestinationCountry, here bound to getOriginCountry.
		/// </summary>
		static Delegate cb_getOriginCountry;
		static Delegate GetGetOriginCountryHandler ()
		{
			if (cb_getOriginCountry == null)
				cb_getOriginCountry = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOriginCountry);
			return cb_getOriginCountry;
		}

		/// <summary>
		/// Reached from Java only for objects backed by a managed peer; it returns the managed
		/// OriginCountry as a new Java string.
		/// </summary>
		static IntPtr n_GetOriginCountry (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.ResultsSegment __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.ResultsSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.OriginCountry);
		}

		static Delegate cb_setOriginCountry_Ljava_lang_String_;
		static Delegate GetSetOriginCountry_Ljava_lang_String_Handler ()
		{
			if (cb_setOriginCountry_Ljava_lang_String_ == null)
				cb_setOriginCountry_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOriginCountry_Ljava_lang_String_);
			return cb_setOriginCountry_Ljava_lang_String_;
		}

		static void n_SetOriginCountry_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_originCountry)
		{
			global::RU.Selnelin.Core.Search.Object.ResultsSegment __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.ResultsSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java argument is copied to a managed string before it is assigned through the
			// virtual property, so a subclass override receives it.
			string value = JNIEnv.GetString (native_originCountry, JniHandleOwnership.DoNotTransfer)!;
			__this.OriginCountry = value;
		}
#pragma warning restore 0169

		static IntPtr id_getOriginCountry;
		static IntPtr id_setOriginCountry_Ljava_lang_String_;
		/// <summary>
		/// Backed by the Java getOriginCountry and setOriginCountry methods, with the same ID
		/// caching and dispatch rules as DestinationCountry.
		/// </summary>
		public virtual unsafe string? OriginCountry {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='ResultsSegment']/method[@name='getOriginCountry' and count(parameter)=0]"
			[Register ("getOriginCountry", "()Ljava/lang/String;", "GetGetOriginCountryHandler")]
			get {
				if (id_getOriginCountry == IntPtr.Zero)
					id_getOriginCountry = JNIEnv.GetMethodID (class_ref, "getOriginCountry", "()Ljava/lang/String;");
				// An exact ResultsSegment dispatches virtually through the cached ID; a subclass
				// uses the nonvirtual path so the Java implementation runs.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getOriginCountry), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOriginCountry", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='ResultsSegment']/method[@name='setOriginCountry' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setOriginCountry", "(Ljava/lang/String;)V", "GetSetOriginCountry_Ljava_lang_String_Handler")]
			set {
				if (id_setOriginCountry_Ljava_lang_String_ == IntPtr.Zero)
					id_setOriginCountry_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setOriginCountry", "(Ljava/lang/String;)V");
				// Conversion happens before the try block, so native_value is always set when the
				// finally block deletes it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setOriginCountry_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOriginCountry", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Releases the Java string created for this assignment.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for Java calls to getOriginalDestination; null until
		/// GetGetOriginalDestinationHandler first runs.
		/// </summary>
		static Delegate cb_getOriginalDestination;
		static Delegate GetGetOriginalDestinationHandler ()
		{
			if (cb_getOriginalDestination == null)
				cb_getOriginalDestination = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOriginalDestination);
			return cb_getOriginalDestination;
		}

		static IntPtr n_GetOriginalDestination (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.ResultsSegment __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.ResultsSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned local reference becomes owned by the Java caller of
			// getOriginalDestination.
			return JNIEnv.NewString (__this.OriginalDestination);
		}

		static Delegate cb_setOriginalDestination_Ljava_lang_String_;
		static Delegate GetSetOriginalDestination_Ljava_lang_String_Handler ()
		{
			if (cb_setOriginalDestination_Ljava_lang_String_ == null)
				cb_setOriginalDestination_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOriginalDestination_Ljava_lang_String_);
			return cb_setOriginalDestination_Ljava_lang_String_;
		}

		static void n_SetOriginalDestination_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_originalDestination)
		{
			global::RU.Selnelin.Core.Search.Object.ResultsSegment __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.ResultsSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer means the native_originalDestination reference is not deleted here.
			string value = JNIEnv.GetString (native_originalDestination, JniHandleOwnership.DoNotTransfer)!;
			__this.OriginalDestination = value;
		}
#pragma warning restore 0169

		static IntPtr id_getOriginalDestination;
		static IntPtr id_setOriginalDestination_Ljava_lang_String_;
		/// <summary>
		/// Backed by the Java getOriginalDestination and setOriginalDestination methods, which are
		/// separate from the DestinationCountry accessors.
		/// </summary>
		public virtual unsafe string? OriginalDestination {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='ResultsSegment']/method[@name='getOriginalDestination' and count(parameter)=0]"
			[Register ("getOriginalDestination", "()Ljava/lang/String;", "GetGetOriginalDestinationHandler")]
			get {
				// The first access caches the ID in a static field, so later reads on any instance
				// skip the JNI lookup.
				if (id_getOriginalDestination == IntPtr.Zero)
					id_getOriginalDestination = JNIEnv.GetMethodID (class_ref, "getOriginalDestination", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getOriginalDestination), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOriginalDestination", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='ResultsSegment']/method[@name='setOriginalDestination' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setOriginalDestination", "(Ljava/lang/String;)V", "GetSetOriginalDestination_Ljava_lang_String_Handler")]
			set {
				if (id_setOriginalDestination_Ljava_lang_String_ == IntPtr.Zero)
					id_setOriginalDestination_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setOriginalDestination", "(Ljava/lang/String;)V");
				// The new Java string holds the value only for the duration of this call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Chooses virtual or nonvirtual dispatch with the same type test the getter
					// uses.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setOriginalDestination_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOriginalDestination", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deletes the local reference on every exit path.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for Java calls to getOriginalOrigin, filled on first request.
		/// </summary>
		static Delegate cb_getOriginalOrigin;
		static Delegate GetGetOriginalOriginHandler ()
		{
			if (cb_getOriginalOrigin == null)
				cb_getOriginalOrigin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOriginalOrigin);
			return cb_getOriginalOrigin;
		}

		static IntPtr n_GetOriginalOrigin (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.ResultsSegment __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.ResultsSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value is read through the virtual managed property, so a subclass override
			// supplies it.
			return JNIEnv.NewString (__this.OriginalOrigin);
		}

		static Delegate cb_setOriginalOrigin_Ljava_lang_String_;
		static Delegate GetSetOriginalOrigin_Ljava_lang_String_Handler ()
		{
			if (cb_setOriginalOrigin_Ljava_lang_String_ == null)
				cb_setOriginalOrigin_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOriginalOrigin_Ljava_lang_String_);
			return cb_setOriginalOrigin_Ljava_lang_String_;
		}

		static void n_SetOriginalOrigin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_originalOrigin)
		{
			global::RU.Selnelin.Core.Search.Object.ResultsSegment __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.ResultsSegment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_originalOrigin, JniHandleOwnership.DoNotTransfer)!;
			// Assigning through the property sends a Java-side setOriginalOrigin call into the
			// managed setter or its override.
			__this.OriginalOrigin = value;
		}
#pragma warning restore 0169

		static IntPtr id_getOriginalOrigin;
		static IntPtr id_setOriginalOrigin_Ljava_lang_String_;
		/// <summary>
		/// Backed by the Java getOriginalOrigin and setOriginalOrigin methods, using the same
		/// caching and dispatch pattern as the other three properties.
		/// </summary>
		public virtual unsafe string? OriginalOrigin {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='ResultsSegment']/method[@name='getOriginalOrigin' and count(parameter)=0]"
			[Register ("getOriginalOrigin", "()Ljava/lang/String;", "GetGetOriginalOriginHandler")]
			get {
				if (id_getOriginalOrigin == IntPtr.Zero)
					id_getOriginalOrigin = JNIEnv.GetMethodID (class_ref, "getOriginalOrigin", "()Ljava/lang/String;");
				// For an exact ResultsSegment the cached ID is used virtually; otherwise the ID is
				// fetched from ThresholdClass and the call is nonvirtual.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getOriginalOrigin), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOriginalOrigin", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='ResultsSegment']/method[@name='setOriginalOrigin' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setOriginalOrigin", "(Ljava/lang/String;)V", "GetSetOriginalOrigin_Ljava_lang_String_Handler")]
			set {
				if (id_setOriginalOrigin_Ljava_lang_String_ == IntPtr.Zero)
					id_setOriginalOrigin_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setOriginalOrigin", "(Ljava/lang/String;)V");
				// Creates the Java string argument, which the finally block below frees.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setOriginalOrigin_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOriginalOrigin", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the argument string after the Java setter returns or throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
