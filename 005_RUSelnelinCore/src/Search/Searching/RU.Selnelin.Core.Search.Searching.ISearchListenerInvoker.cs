/*
 * Lets managed code call a Java object that implements the SearchListener Java interface, and lets
 * Java call into managed ISearchListener implementations. The constructor first checks the handle
 * against the interface class, then keeps a global reference to the object's own runtime class,
 * which every method-ID lookup uses. Each managed call such as OnSuccess looks up its Java method
 * ID once, packs its arguments into a stack buffer of JValue and makes a void JNI call. Calls
 * coming from Java enter through the static n_ methods, which find the managed peer and forward to
 * it. Dispose releases the shared class reference.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Searching
{
	/// <summary>
	/// Runs the managed-to-Java direction for a listener that exists only on the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("ru/selnelin/core/search/searching/SearchListener", DoNotGenerateAcw=true)]
	internal class ISearchListenerInvoker : Java.Lang.Object, RU.Selnelin.Core.Search.Searching.ISearchListener {
		/// <summary>
		/// Global reference to the concrete Java class of the wrapped instance, not the interface,
		/// so method IDs resolve on the real implementation. It is set in the constructor and
		/// zeroed in Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ISearchListenerInvoker); }
		}

		/// <summary>
		/// Returns the managed peer for a raw handle. The transfer value says whether the peer
		/// takes ownership of the reference or only borrows it.
		/// </summary>
		public static new RU.Selnelin.Core.Search.Searching.ISearchListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Search.Searching.ISearchListener> (handle, transfer);
		}

		/// <summary>
		/// Because it is called inside the base(...) argument, this check runs before the base
		/// constructor binds the handle. A wrong type therefore throws InvalidCastException naming
		/// the actual Java class, and no peer is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "ru.selnelin.core.search.searching.SearchListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check keeps the global reference from being deleted twice. Zeroing the
			// field afterwards makes a repeated Dispose do nothing.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The class reference is released before the base disposal lets go of the instance
			// handle.
			base.Dispose (disposing);
		}

		public ISearchListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame.
			// It is promoted to a global one so later method calls can still use it, and the local
			// copy is freed right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static, so one delegate is shared by every instance. It is created on first request and
		/// reused after that.
		/// </summary>
		static Delegate cb_onCanceled;
#pragma warning disable 0169
		static Delegate GetOnCanceledHandler ()
		{
			if (cb_onCanceled == null)
				cb_onCanceled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCanceled);
			return cb_onCanceled;
		}

		/// <summary>
		/// Entry point for Java calls. The handle is borrowed from the JNI caller, so DoNotTransfer
		/// leaves ownership with Java.
		/// </summary>
		static void n_OnCanceled (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Searching.ISearchListener __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Search.Searching.ISearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCanceled ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance rather than static, because it is resolved against this instance's
		/// class_ref.
		/// </summary>
		IntPtr id_onCanceled;
		public void OnCanceled ()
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
			global::RU.Selnelin.Core.Search.Searching.ISearchListener __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Search.Searching.ISearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnProgressUpdate (p0);
		}
#pragma warning restore 0169

		IntPtr id_onProgressUpdate_I;
		public unsafe void OnProgressUpdate (int p0)
		{
			if (id_onProgressUpdate_I == IntPtr.Zero)
				id_onProgressUpdate_I = JNIEnv.GetMethodID (class_ref, "onProgressUpdate", "(I)V");
			// Stack buffer for the JNI argument; it is valid only until this method returns.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onProgressUpdate_I, __args);
		}

		static Delegate cb_onSuccess_Lru_selnelin_core_search_object_SearchData_;
#pragma warning disable 0169
		static Delegate GetOnSuccess_Lru_selnelin_core_search_object_SearchData_Handler ()
		{
			if (cb_onSuccess_Lru_selnelin_core_search_object_SearchData_ == null)
				cb_onSuccess_Lru_selnelin_core_search_object_SearchData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Lru_selnelin_core_search_object_SearchData_);
			return cb_onSuccess_Lru_selnelin_core_search_object_SearchData_;
		}

		static void n_OnSuccess_Lru_selnelin_core_search_object_SearchData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Selnelin.Core.Search.Searching.ISearchListener __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Search.Searching.ISearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The SearchData argument is also borrowed, so its wrapper does not take ownership of
			// the Java reference.
			global::RU.Selnelin.Core.Search.Object.SearchData p0 = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Search.Object.SearchData> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (p0);
		}
#pragma warning restore 0169

		IntPtr id_onSuccess_Lru_selnelin_core_search_object_SearchData_;
		public unsafe void OnSuccess (global::RU.Selnelin.Core.Search.Object.SearchData p0)
		{
			if (id_onSuccess_Lru_selnelin_core_search_object_SearchData_ == IntPtr.Zero)
				id_onSuccess_Lru_selnelin_core_search_object_SearchData_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Lru/selnelin/core/search/object/SearchData;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onSuccess_Lru_selnelin_core_search_object_SearchData_, __args);
		}

		static Delegate cb_onError_IILjava_lang_Throwable_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnError_IILjava_lang_Throwable_Ljava_lang_String_Handler ()
		{
			if (cb_onError_IILjava_lang_Throwable_Ljava_lang_String_ == null)
				cb_onError_IILjava_lang_Throwable_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIILL_V) n_OnError_IILjava_lang_Throwable_Ljava_lang_String_);
			return cb_onError_IILjava_lang_Throwable_Ljava_lang_String_;
		}

		static void n_OnError_IILjava_lang_Throwable_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::RU.Selnelin.Core.Search.Searching.ISearchListener __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Search.Searching.ISearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p2 = global::Java.Lang.Object.GetObject<Java.Lang.Throwable> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking over the caller's
			// reference.
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.OnError (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_onError_IILjava_lang_Throwable_Ljava_lang_String_;
		public unsafe void OnError (int p0, int p1, global::Java.Lang.Throwable p2, string p3)
		{
			if (id_onError_IILjava_lang_Throwable_Ljava_lang_String_ == IntPtr.Zero)
				id_onError_IILjava_lang_Throwable_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onError", "(IILjava/lang/Throwable;Ljava/lang/String;)V");
			// The managed string becomes a new Java string local reference. It is released after
			// the call so repeated errors do not build up local references.
			IntPtr native_p3 = JNIEnv.NewString (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod (Handle, id_onError_IILjava_lang_Throwable_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		/// <summary>
		/// Looked up once, when the type is initialized. Validate uses it only to test that
		/// incoming handles implement the interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("ru/selnelin/core/search/searching/SearchListener");
	}
}
