/*
 * Lets .NET code call a Java object that implements OnBuyProcessListener. The constructor checks
 * the handle against the interface class and keeps a global reference to the object's concrete
 * class. Each interface method looks up its JNI method ID on that class once and then calls
 * through JNIEnv. The static n_ methods work the other way: each turns a native call into a call
 * on the managed listener found for the handle. The Get...Handler methods cache the delegates that
 * wrap those n_ methods. Dispose frees the class reference before the base disposal runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

using MonoObject = Java.Lang.Object;
namespace RU.Selnelin.Core.Legacy.Buy.Query
{
	[global::Android.Runtime.Register("ru/selnelin/core/legacy/buy/query/OnBuyProcessListener", DoNotGenerateAcw=true)]
	internal class IOnBuyProcessListenerInvoker : MonoObject, IOnBuyProcessListener {

		/// <summary>
		/// Resolved once, when the type is first used, and used only by Validate; method IDs come
		/// from class_ref instead.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("ru/selnelin/core/legacy/buy/query/OnBuyProcessListener");

		/// <summary>
		/// The runtime class of this particular object. A global reference keeps it valid past the
		/// constructor's JNI frame.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IOnBuyProcessListenerInvoker); }
		}

		public static new IOnBuyProcessListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return MonoObject.GetObject<IOnBuyProcessListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle of any other class throws before the base constructor stores it, and the
			// message names both class names.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format (
				    "Unable to convert instance of type '{0}' to type '{1}'.",
				    JNIEnv.GetClassNameFromInstance (handle),
				    "ru.selnelin.core.legacy.buy.query.OnBuyProcessListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset after it let Dispose run more than once without
			// deleting the reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnBuyProcessListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local reference from GetObjectClass is promoted to a global one and then freed,
			// so no local reference is left behind.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onCanceled;
		static Delegate GetOnCanceledHandler ()
		{
			if (cb_onCanceled == null)
				cb_onCanceled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCanceled);
			return cb_onCanceled;
		}

		static void n_OnCanceled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<global::RU.Selnelin.Core.Legacy.Buy.Query.IOnBuyProcessListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCanceled ();
		}

		IntPtr id_onCanceled;
		public void OnCanceled ()
		{
			// The ID is cached per instance, because it belongs to this object's own class_ref.
			if (id_onCanceled == IntPtr.Zero)
				id_onCanceled = JNIEnv.GetMethodID (class_ref, "onCanceled", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onCanceled);
		}

		static Delegate cb_onError_I;
		static Delegate GetOnError_IHandler ()
		{
			if (cb_onError_I == null)
				cb_onError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnError_I);
			return cb_onError_I;
		}

		static void n_OnError_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = GetObject<global::RU.Selnelin.Core.Legacy.Buy.Query.IOnBuyProcessListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnError (p0);
		}

		IntPtr id_onError_I;
		public void OnError (int p0)
		{
			if (id_onError_I == IntPtr.Zero)
				id_onError_I = JNIEnv.GetMethodID (class_ref, "onError", "(I)V");
			JNIEnv.CallVoidMethod (Handle, id_onError_I, new JValue (p0));
		}

		static Delegate cb_onSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_;
		static Delegate GetOnSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_Handler ()
		{
			if (cb_onSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_ == null)
				cb_onSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_);
			return cb_onSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_;
		}

		static void n_OnSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer is used because the references passed into a native callback belong to
			// the caller's frame and the wrappers must not free them.
			var __this = GetObject<global::RU.Selnelin.Core.Legacy.Buy.Query.IOnBuyProcessListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<global::RU.Selnelin.Core.Buy.Object.BuyData> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (p0, p1);
		}

		IntPtr id_onSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_;
		public unsafe void OnSuccess (global::RU.Selnelin.Core.Buy.Object.BuyData p0, string p1)
		{
			if (id_onSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_ == IntPtr.Zero)
				id_onSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Lru/selnelin/core/buy/object/BuyData;Ljava/lang/String;)V");
			// The string becomes a Java local reference that is deleted after the call; BuyData is
			// passed directly because it already wraps a Java object.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_onSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

	}
}
