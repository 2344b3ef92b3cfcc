/*
 * Wraps a Java object from the ru.selnelin search object package so managed code can create one
 * and read its getTimeInSeconds value as a Java.Lang.Integer. Calls go through JNI, using class
 * and method IDs that are looked up on first use and kept in static fields shared by every
 * instance. Managed subclasses work in both directions: the constructor builds a Java peer of the
 * subclass's own type, and Java calls to getTimeInSeconds reach the managed TimeInSeconds property
 * through n_GetTimeInSeconds.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Legacy.Search.Object
{
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='EstimatedSearchDuration']"
	[global::Android.Runtime.Register("ru/selnelin/core/legacy/search/object/EstimatedSearchDuration", DoNotGenerateAcw=true)]
	[System.Obsolete("This class is obsoleted in this android platform")]
	public class EstimatedSearchDuration : global::Java.Lang.Object
	{
		/// <summary>
		/// Holds the Java class reference that FindClass fills in on the first read of class_ref;
		/// later reads reuse it.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/legacy/search/object/EstimatedSearchDuration", ref java_class_handle);
			}
		}

		/// <summary>
		/// The getter compares GetType() with ThresholdType; when they differ, it calls this
		/// class's Java method non-virtually through ThresholdClass so that it does not dispatch
		/// back into a subclass override.
		/// </summary>
		protected override IntPtr ThresholdClass { get { return class_ref; } }

		protected override global::System.Type ThresholdType { get { return typeof (EstimatedSearchDuration); } }

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected EstimatedSearchDuration (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='EstimatedSearchDuration']/constructor[@name='EstimatedSearchDuration' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EstimatedSearchDuration ()  : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer already exists for this object, so no second Java
			// object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java instance of its own Java-side type, so that
				// instance is built from GetType() and the "()V" signature instead of this class's
				// cached constructor ID.
				if (GetType () != typeof (EstimatedSearchDuration)) {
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

		/// <summary>
		/// Set once by GetGetTimeInSecondsHandler, which the Register attribute on the getter
		/// names; the delegate lets Java call n_GetTimeInSeconds when a subclass overrides the
		/// getter.
		/// </summary>
		static Delegate cb_getTimeInSeconds;
#pragma warning disable 0169
		static Delegate GetGetTimeInSecondsHandler ()
		{
			if (cb_getTimeInSeconds == null)
				cb_getTimeInSeconds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTimeInSeconds);
			return cb_getTimeInSeconds;
		}

		static IntPtr n_GetTimeInSeconds (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Object.EstimatedSearchDuration __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.EstimatedSearchDuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a new local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.TimeInSeconds);
		}
#pragma warning restore 0169

		static IntPtr id_getTimeInSeconds;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='EstimatedSearchDuration']/method[@name='getTimeInSeconds' and count(parameter)=0]"
		public virtual global::Java.Lang.Integer TimeInSeconds {
			[Register ("getTimeInSeconds", "()Ljava/lang/Integer;", "GetGetTimeInSecondsHandler")]
			get {
				if (id_getTimeInSeconds == IntPtr.Zero)
					id_getTimeInSeconds = JNIEnv.GetMethodID (class_ref, "getTimeInSeconds", "()Ljava/lang/Integer;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod  (Handle, id_getTimeInSeconds), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimeInSeconds", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
