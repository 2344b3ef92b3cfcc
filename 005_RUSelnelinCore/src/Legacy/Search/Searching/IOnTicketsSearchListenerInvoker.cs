/*
 * Wraps a Java object that implements OnTicketsSearchListener so that .NET code can call its
 * callbacks. It also holds the static n_ entry points that carry Java calls into a managed
 * implementation. Each instance checks the handle against the interface when it is built and keeps
 * a global reference to the object's concrete Java class. Method IDs are resolved against that
 * class lazily, per instance. Outgoing calls pack their arguments into a stack JValue array.
 * Dispose frees the class reference before the base releases the object.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Legacy.Search.Searching {

	// Metadata.xml XPath interface reference: path="/api/package[@name='ru.selnelin.core.legacy.search.searching']/interface[@name='OnTicketsSearchListener']"
	[Register ("ru/selnelin/core/legacy/search/searching/OnTicketsSearchListener", DoNotGenerateAcw=true)]
	internal class IOnTicketsSearchListenerInvoker : global::Java.Lang.Object, IOnTicketsSearchListener {

		/// <summary>
		/// The interface class is resolved once, when the type is initialised. It is used only by
		/// Validate for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("ru/selnelin/core/legacy/search/searching/OnTicketsSearchListener");

		/// <summary>
		/// Unlike the interface reference above, this returns the concrete class of the wrapped
		/// object, held in class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IOnTicketsSearchListenerInvoker); }
		}

		/// <summary>
		/// A global reference owned by this instance. It is freed and zeroed in Dispose, and method
		/// IDs below are looked up on it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed listener that the runtime maps to the handle. The transfer argument
		/// says whether ownership of the reference passes to it.
		/// </summary>
		public static global::RU.Selnelin.Core.Legacy.Search.Searching.IOnTicketsSearchListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Searching.IOnTicketsSearchListener> (handle, transfer);
		}

		/// <summary>
		/// Validate runs inside the base constructor call, so an object that does not implement the
		/// interface is rejected before any wrapper state exists. The InvalidCastException names
		/// the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "ru.selnelin.core.legacy.search.searching.OnTicketsSearchListener"));
			return handle;
		}

		/// <summary>
		/// class_ref is zeroed after the delete so that a second Dispose cannot free the same
		/// global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// A local reference is valid only for the current JNI frame, so the class is promoted to a
		/// global reference. The local one is then deleted at once.
		/// </summary>
		public IOnTicketsSearchListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onCanceled;
#pragma warning disable 0169
		static Delegate GetOnCanceledHandler ()
		{
			if (cb_onCanceled == null)
				cb_onCanceled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCanceled);
			return cb_onCanceled;
		}

		/// <summary>
		/// Java-to-managed entry for onCanceled. DoNotTransfer leaves the caller's reference with
		/// the caller.
		/// </summary>
		static void n_OnCanceled (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Searching.IOnTicketsSearchListener __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Searching.IOnTicketsSearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCanceled ();
		}
#pragma warning restore 0169

		/// <summary>
		/// These IDs are per instance, not static, because each wrapper may hold a different
		/// concrete class in class_ref.
		/// </summary>
		IntPtr id_onCanceled;
		public unsafe void OnCanceled ()
		{
			if (id_onCanceled == IntPtr.Zero)
				id_onCanceled = JNIEnv.GetMethodID (class_ref, "onCanceled", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onCanceled);
		}

		static Delegate cb_onProgressUpdate_I;
#pragma warning disable 0169
		static Delegate GetOnProgressUpdate_IHandler ()
		{
			if (cb_onProgressUpdate_I == null)
				cb_onProgressUpdate_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnProgressUpdate_I);
			return cb_onProgressUpdate_I;
		}

		static void n_OnProgressUpdate_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::RU.Selnelin.Core.Legacy.Search.Searching.IOnTicketsSearchListener __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Searching.IOnTicketsSearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnProgressUpdate (p0);
		}
#pragma warning restore 0169

		IntPtr id_onProgressUpdate_I;
		public unsafe void OnProgressUpdate (int p0)
		{
			if (id_onProgressUpdate_I == IntPtr.Zero)
				id_onProgressUpdate_I = JNIEnv.GetMethodID (class_ref, "onProgressUpdate", "(I)V");
			// The single int argument goes in a one-slot stack array, which is released when the
			// method returns.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onProgressUpdate_I, __args);
		}

		static Delegate cb_onSuccess_Lru_selnelin_core_legacy_search_object_OldSearchData_;
#pragma warning disable 0169
		static Delegate GetOnSuccess_Lru_selnelin_core_legacy_search_object_OldSearchData_Handler ()
		{
			if (cb_onSuccess_Lru_selnelin_core_legacy_search_object_OldSearchData_ == null)
				cb_onSuccess_Lru_selnelin_core_legacy_search_object_OldSearchData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Lru_selnelin_core_legacy_search_object_OldSearchData_);
			return cb_onSuccess_Lru_selnelin_core_legacy_search_object_OldSearchData_;
		}

		/// <summary>
		/// Both the listener and the OldSearchData argument are wrapped without taking ownership of
		/// the references Java passed in.
		/// </summary>
		static void n_OnSuccess_Lru_selnelin_core_legacy_search_object_OldSearchData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Selnelin.Core.Legacy.Search.Searching.IOnTicketsSearchListener __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Searching.IOnTicketsSearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Selnelin.Core.Legacy.Search.Object.OldSearchData p0 = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Object.OldSearchData> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (p0);
		}
#pragma warning restore 0169

		IntPtr id_onSuccess_Lru_selnelin_core_legacy_search_object_OldSearchData_;
		public unsafe void OnSuccess (global::RU.Selnelin.Core.Legacy.Search.Object.OldSearchData p0)
		{
			if (id_onSuccess_Lru_selnelin_core_legacy_search_object_OldSearchData_ == IntPtr.Zero)
				id_onSuccess_Lru_selnelin_core_legacy_search_object_OldSearchData_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Lru/selnelin/core/legacy/search/object/OldSearchData;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onSuccess_Lru_selnelin_core_legacy_search_object_OldSearchData_, __args);
		}

		static Delegate cb_onError_IILjava_lang_Throwable_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnError_IILjava_lang_Throwable_Ljava_lang_String_Handler ()
		{
			if (cb_onError_IILjava_lang_Throwable_Ljava_lang_String_ == null)
				cb_onError_IILjava_lang_Throwable_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIILL_V) n_OnError_IILjava_lang_Throwable_Ljava_lang_String_);
			return cb_onError_IILjava_lang_Throwable_Ljava_lang_String_;
		}

		/// <summary>
		/// The two ints pass through unchanged, the Throwable is wrapped, and the Java string is
		/// copied into a .NET string. OnError is then invoked through the listener's
		/// IHttpErrorListener view.
		/// </summary>
		static void n_OnError_IILjava_lang_Throwable_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::RU.Selnelin.Core.Legacy.Search.Searching.IOnTicketsSearchListener __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Searching.IOnTicketsSearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			((global::RU.Selnelin.Core.Http.Runnable.IHttpErrorListener) __this).OnError (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_onError_IILjava_lang_Throwable_Ljava_lang_String_;
		public unsafe void OnError (int p0, int p1, global::Java.Lang.Throwable p2, string p3)
		{
			if (id_onError_IILjava_lang_Throwable_Ljava_lang_String_ == IntPtr.Zero)
				id_onError_IILjava_lang_Throwable_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onError", "(IILjava/lang/Throwable;Ljava/lang/String;)V");
			// A .NET string cannot be passed by JNI directly, so a Java string is created first.
			// The Throwable is passed as its existing handle.
			IntPtr native_p3 = JNIEnv.NewString (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod  (Handle, id_onError_IILjava_lang_Throwable_Ljava_lang_String_, __args);
			// The temporary Java string is released after the call. Without this, repeated
			// callbacks on one thread would fill the local reference table.
			JNIEnv.DeleteLocalRef (native_p3);
		}

	}
}
