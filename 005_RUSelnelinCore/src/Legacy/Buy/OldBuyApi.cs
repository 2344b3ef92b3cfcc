/*
 * Wraps a Java class so that managed code can create instances and call its closeConnection and
 * getBuyData methods through JNI. Managed subclasses can also override those methods, because Java
 * reaches them through the registered handler delegates. The class reference is cached in
 * java_class_handle, and each method ID is looked up on first use and then kept in a static field.
 * Calls go through virtual dispatch when the object is exactly OldBuyApi. For a subclass they go
 * nonvirtually to the Java implementation, so a managed override that calls base does not loop
 * back into itself.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Legacy.Buy {
	[global::System.Obsolete ("This class is obsoleted in this android platform")]
	[global::Android.Runtime.Register ("ru/selnelin/core/legacy/buy/OldBuyApi", DoNotGenerateAcw=true)]
	public class OldBuyApi : global::Java.Lang.Object {
		/// <summary>
		/// Filled by JNIEnv.FindClass on the first read of class_ref and reused on every later
		/// read.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/legacy/buy/OldBuyApi", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OldBuyApi); }
		}

		/// <summary>
		/// Builds a managed peer around an existing Java handle; the n_ entry points get their
		/// peers through this path when GetObject creates one.
		/// </summary>
		protected OldBuyApi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe OldBuyApi () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, for example when Java
			// constructed it first, so no second instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from the subclass's own Java
				// type so that Java calls reach its overrides; the cached id_ctor of the bound
				// class is bypassed in that case.
				if (GetType () != typeof (OldBuyApi)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is resolved once and shared through the static id_ctor by all
				// later constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_ctor;
		static Delegate cb_closeConnection;
#pragma warning disable 0169
		/// <summary>
		/// Creates the closeConnection delegate on the first request and returns the same cached
		/// instance afterwards.
		/// </summary>
		static Delegate GetCloseConnectionHandler ()
		{
			if (cb_closeConnection == null)
				cb_closeConnection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CloseConnection);
			return cb_closeConnection;
		}

		/// <summary>
		/// Entry point from Java: finds the managed peer for the Java this without taking ownership
		/// of the handle, then makes a virtual call so that any managed override runs.
		/// </summary>
		static void n_CloseConnection (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Buy.OldBuyApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CloseConnection ();
		}
#pragma warning restore 0169

		static IntPtr id_closeConnection;
		[global::Android.Runtime.Register ("closeConnection", "()V", "GetCloseConnectionHandler")]
		public virtual unsafe void CloseConnection ()
		{
			if (id_closeConnection == IntPtr.Zero)
				id_closeConnection = JNIEnv.GetMethodID (class_ref, "closeConnection", "()V");
			try {

				// ThresholdType is typeof(OldBuyApi), so only exact instances dispatch virtually;
				// subclasses call the Java implementation directly. That branch looks up the
				// method ID again on every call instead of caching it.
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod  (Handle, id_closeConnection);
				} else {
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closeConnection", "()V"));
				}
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getBuyData handler, filled lazily by the handler getter below.
		/// </summary>
		static Delegate cb_getBuyData_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_;
#pragma warning disable 0169
		static Delegate GetGetBuyData_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Handler ()
		{
			if (cb_getBuyData_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_ == null)
				cb_getBuyData_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetBuyData_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_);
			return cb_getBuyData_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_;
		}

		/// <summary>
		/// Turns both argument handles into managed objects and calls the virtual GetBuyData, then
		/// hands the result back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetBuyData_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params, IntPtr native_searchParams)
		{
			var __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Buy.OldBuyApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __params = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Buy.Params.OldBuyParams> (native__params, JniHandleOwnership.DoNotTransfer);
			var searchParams = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (native_searchParams, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetBuyData (__params, searchParams));
		}
#pragma warning restore 0169

		/// <summary>
		/// Static cache for the getBuyData method ID, resolved against class_ref on the first call.
		/// </summary>
		static IntPtr id_getBuyData_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_;
		[global::Android.Runtime.Register ("getBuyData", "(Lru/selnelin/core/legacy/buy/params/OldBuyParams;Lru/selnelin/core/legacy/search/params/OldSearchParams;)Lru/selnelin/core/buy/object/BuyData;", "GetGetBuyData_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Handler")]
		public virtual unsafe global::RU.Selnelin.Core.Buy.Object.BuyData GetBuyData (global::RU.Selnelin.Core.Legacy.Buy.Params.OldBuyParams @params, global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams searchParams)
		{
			if (id_getBuyData_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_ == IntPtr.Zero)
				id_getBuyData_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_ = JNIEnv.GetMethodID (class_ref, "getBuyData", "(Lru/selnelin/core/legacy/buy/params/OldBuyParams;Lru/selnelin/core/legacy/search/params/OldSearchParams;)Lru/selnelin/core/buy/object/BuyData;");
			// Two stack slots, in the order of the Java signature: params first, then
			// searchParams.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (@params);
			__args [1] = new JValue (searchParams);
			global::RU.Selnelin.Core.Buy.Object.BuyData __ret;
			// Either way, the returned BuyData peer takes over the local reference the call hands
			// back.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Object.BuyData> (JNIEnv.CallObjectMethod  (Handle, id_getBuyData_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Object.BuyData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBuyData", "(Lru/selnelin/core/legacy/buy/params/OldBuyParams;Lru/selnelin/core/legacy/search/params/OldSearchParams;)Lru/selnelin/core/buy/object/BuyData;"), __args), JniHandleOwnership.TransferLocalRef);
			// Keeps both arguments reachable until the Java call has returned, so their handles
			// held in __args cannot be released by finalization partway through the call.
			GC.KeepAlive (@params);
			GC.KeepAlive (searchParams);
			return __ret;
		}

	}
}
