/*
 * Wraps a Java class so that managed code can create it and call its five void methods
 * (`cancelCurrentSearch`, `resendBuyUrl`, `shutdownPool` and two `startBuyQueryTask` overloads)
 * through JNI, and so that Java can call back into managed overrides. Each outgoing call looks up
 * and caches a JNI method ID on first use. It then calls virtually when the object is exactly this
 * type, and non-virtually on `ThresholdClass` when it is a managed subclass. Each incoming call
 * goes through a lazily built delegate, named in the method's `Register` attribute, to an `n_`
 * method. That method finds the managed peer and calls the virtual method, so overrides run.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Legacy.Buy.Query
{
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.legacy.buy.query']/class[@name='OldBuyQueryTask']"
	[global::Android.Runtime.Register ("ru/selnelin/core/legacy/buy/query/OldBuyQueryTask", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("This class is obsoleted in this android platform")]
	public class OldBuyQueryTask : global::Java.Lang.Object {
		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up once on the first direct
		/// construction of this exact type and reused afterwards.
		/// </summary>
		static IntPtr id_ctor;

		/// <summary>
		/// Used when a managed peer is made for a Java object that already exists; the given
		/// reference and ownership mode go straight to the base class.
		/// </summary>
		protected OldBuyQueryTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.legacy.buy.query']/class[@name='OldBuyQueryTask']/constructor[@name='OldBuyQueryTask' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public OldBuyQueryTask () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the peer was created for an existing Java instance, so
			// making a second Java object here would be wrong.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				// A managed subclass needs the Java type registered for that subclass, not this
				// class, so the instance is created from the runtime type.
				if (GetType () != typeof (OldBuyQueryTask)) {
					// `TransferLocalRef` hands the new local reference to the peer, which takes
					// ownership of it.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs here, after the handle is set, so callbacks made
					// during construction can find this peer.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Only reached for exactly this type, so the constructor ID cached for `class_ref`
				// is the right one.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Runs the `()V` constructor on the instance that was just allocated.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

  /// <summary>
  /// Holds the Java class reference once `FindClass` has resolved it, so later reads of `class_ref`
  /// skip the lookup.
  /// </summary>
  internal static IntPtr java_class_handle;
  internal static IntPtr class_ref {
    get {
      // Passing the field by `ref` lets `FindClass` fill it on the first call and return the
      // cached value after that.
      return JNIEnv.FindClass ("ru/selnelin/core/legacy/buy/query/OldBuyQueryTask", ref java_class_handle);
    }
  }

  /// <summary>
  /// Compared against the runtime type in every wrapper method; for a subclass it names the Java
  /// class whose own implementation must run.
  /// </summary>
  protected override IntPtr ThresholdClass {
    get { return class_ref; }
  }

  /// <summary>
  /// When `GetType()` equals this, the object is exactly this class and a normal virtual Java call
  /// is correct.
  /// </summary>
  protected override global::System.Type ThresholdType {
    get { return typeof (OldBuyQueryTask); }
  }

		/// <summary>
		/// Cached delegate that Java's `cancelCurrentSearch` is bound to; built only once.
		/// </summary>
		static Delegate cb_cancelCurrentSearch;
#pragma warning disable 0169
		/// <summary>
		/// Named in the `Register` attribute of `CancelCurrentSearch`, which is how the runtime
		/// finds the delegate when binding a Java override to managed code.
		/// </summary>
		static Delegate GetCancelCurrentSearchHandler ()
		{
			if (cb_cancelCurrentSearch == null)
				cb_cancelCurrentSearch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelCurrentSearch);
			return cb_cancelCurrentSearch;
		}

		/// <summary>
		/// Entry point for calls coming from Java: it turns the raw `this` reference into the
		/// managed peer and calls the virtual method, so a managed override runs.
		/// </summary>
		static void n_CancelCurrentSearch (IntPtr jnienv, IntPtr native__this)
		{
			// `DoNotTransfer` leaves the reference owned by the Java caller; the peer only looks
			// it up.
			global::RU.Selnelin.Core.Legacy.Buy.Query.OldBuyQueryTask __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Buy.Query.OldBuyQueryTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelCurrentSearch ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached on first call; it is used only on the virtual path.
		/// </summary>
		static IntPtr id_cancelCurrentSearch;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.buy.query']/class[@name='OldBuyQueryTask']/method[@name='cancelCurrentSearch' and count(parameter)=0]"
		[Register ("cancelCurrentSearch", "()V", "GetCancelCurrentSearchHandler")]
		public virtual unsafe void CancelCurrentSearch ()
		{
			if (id_cancelCurrentSearch == IntPtr.Zero)
				id_cancelCurrentSearch = JNIEnv.GetMethodID (class_ref, "cancelCurrentSearch", "()V");
			try {

				// For a subclass, a virtual call would dispatch back into the subclass's Java
				// override and then into managed code again. A subclass override calling the base
				// method would then loop forever, so the base Java implementation is called
				// non-virtually instead.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_cancelCurrentSearch);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cancelCurrentSearch", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate bound to Java's `resendBuyUrl`, created on first request.
		/// </summary>
		static Delegate cb_resendBuyUrl;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the `Register` attribute on `ResendBuyUrl`.
		/// </summary>
		static Delegate GetResendBuyUrlHandler ()
		{
			if (cb_resendBuyUrl == null)
				cb_resendBuyUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResendBuyUrl);
			return cb_resendBuyUrl;
		}

		/// <summary>
		/// Java-to-managed path for `resendBuyUrl`: it resolves the peer without taking ownership
		/// and runs the managed virtual method.
		/// </summary>
		static void n_ResendBuyUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Buy.Query.OldBuyQueryTask __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Buy.Query.OldBuyQueryTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResendBuyUrl ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for `resendBuyUrl`, filled on the first managed call.
		/// </summary>
		static IntPtr id_resendBuyUrl;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.buy.query']/class[@name='OldBuyQueryTask']/method[@name='resendBuyUrl' and count(parameter)=0]"
		[Register ("resendBuyUrl", "()V", "GetResendBuyUrlHandler")]
		public virtual unsafe void ResendBuyUrl ()
		{
			if (id_resendBuyUrl == IntPtr.Zero)
				id_resendBuyUrl = JNIEnv.GetMethodID (class_ref, "resendBuyUrl", "()V");
			try {

				// Same split as the other wrappers: a virtual call for this exact type, and a
				// non-virtual call on `ThresholdClass` for subclasses. On the non-virtual path the
				// method ID is looked up on each call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_resendBuyUrl);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resendBuyUrl", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate bound to Java's `shutdownPool`.
		/// </summary>
		static Delegate cb_shutdownPool;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the `Register` attribute on `ShutdownPool`, and built lazily
		/// like the other handlers.
		/// </summary>
		static Delegate GetShutdownPoolHandler ()
		{
			if (cb_shutdownPool == null)
				cb_shutdownPool = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShutdownPool);
			return cb_shutdownPool;
		}

		/// <summary>
		/// Routes a Java call of `shutdownPool` to the managed virtual method on the peer found for
		/// `native__this`.
		/// </summary>
		static void n_ShutdownPool (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Buy.Query.OldBuyQueryTask __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Buy.Query.OldBuyQueryTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShutdownPool ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for `shutdownPool`, resolved against `class_ref` on first use.
		/// </summary>
		static IntPtr id_shutdownPool;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.buy.query']/class[@name='OldBuyQueryTask']/method[@name='shutdownPool' and count(parameter)=0]"
		[Register ("shutdownPool", "()V", "GetShutdownPoolHandler")]
		public virtual unsafe void ShutdownPool ()
		{
			if (id_shutdownPool == IntPtr.Zero)
				id_shutdownPool = JNIEnv.GetMethodID (class_ref, "shutdownPool", "()V");
			try {

				// The non-virtual branch keeps a subclass calling base from recursing through its
				// own Java override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_shutdownPool);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "shutdownPool", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the five-argument `startBuyQueryTask` overload; each overload has its own
		/// delegate and method ID because their JNI signatures differ.
		/// </summary>
		static Delegate cb_startBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Ljava_util_concurrent_ExecutorService_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the five-argument overload's `Register` attribute.
		/// </summary>
		static Delegate GetStartBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Ljava_util_concurrent_ExecutorService_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_Handler ()
		{
			if (cb_startBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Ljava_util_concurrent_ExecutorService_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_ == null)
				cb_startBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Ljava_util_concurrent_ExecutorService_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_StartBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Ljava_util_concurrent_ExecutorService_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_);
			return cb_startBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Ljava_util_concurrent_ExecutorService_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_;
		}

		/// <summary>
		/// Converts each incoming Java reference to a managed object or string before calling the
		/// managed overload, keeping the same argument order.
		/// </summary>
		static void n_StartBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Ljava_util_concurrent_ExecutorService_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_buyParams, IntPtr native_searchParams, IntPtr native_gateKey, IntPtr native_pool, IntPtr native_listener)
		{
			global::RU.Selnelin.Core.Legacy.Buy.Query.OldBuyQueryTask __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Buy.Query.OldBuyQueryTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Selnelin.Core.Legacy.Buy.Params.OldBuyParams buyParams = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Buy.Params.OldBuyParams> (native_buyParams, JniHandleOwnership.DoNotTransfer);
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams searchParams = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (native_searchParams, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string; the Java reference stays owned by the
			// caller.
			string gateKey = JNIEnv.GetString (native_gateKey, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Concurrent.IExecutorService pool = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutorService> (native_pool, JniHandleOwnership.DoNotTransfer);
			global::RU.Selnelin.Core.Legacy.Buy.Query.IOnBuyProcessListener listener = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Buy.Query.IOnBuyProcessListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.StartBuyQueryTask (buyParams, searchParams, gateKey, pool, listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the five-argument overload, cached after the first lookup.
		/// </summary>
		static IntPtr id_startBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Ljava_util_concurrent_ExecutorService_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.buy.query']/class[@name='OldBuyQueryTask']/method[@name='startBuyQueryTask' and count(parameter)=5 and parameter[1][@type='ru.selnelin.core.legacy.buy.params.OldBuyParams'] and parameter[2][@type='ru.selnelin.core.legacy.search.params.OldSearchParams'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.concurrent.ExecutorService'] and parameter[5][@type='ru.selnelin.core.legacy.buy.query.OnBuyProcessListener']]"
		[Register ("startBuyQueryTask", "(Lru/selnelin/core/legacy/buy/params/OldBuyParams;Lru/selnelin/core/legacy/search/params/OldSearchParams;Ljava/lang/String;Ljava/util/concurrent/ExecutorService;Lru/selnelin/core/legacy/buy/query/OnBuyProcessListener;)V", "GetStartBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Ljava_util_concurrent_ExecutorService_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_Handler")]
		public virtual unsafe void StartBuyQueryTask (global::RU.Selnelin.Core.Legacy.Buy.Params.OldBuyParams buyParams, global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams searchParams, string gateKey, global::Java.Util.Concurrent.IExecutorService pool, global::RU.Selnelin.Core.Legacy.Buy.Query.IOnBuyProcessListener listener)
		{
			if (id_startBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Ljava_util_concurrent_ExecutorService_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_ == IntPtr.Zero)
				id_startBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Ljava_util_concurrent_ExecutorService_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_ = JNIEnv.GetMethodID (class_ref, "startBuyQueryTask", "(Lru/selnelin/core/legacy/buy/params/OldBuyParams;Lru/selnelin/core/legacy/search/params/OldSearchParams;Ljava/lang/String;Ljava/util/concurrent/ExecutorService;Lru/selnelin/core/legacy/buy/query/OnBuyProcessListener;)V");
		// Creates a Java string from `gateKey` as a local reference; it is released in the
		// `finally` block.
		IntPtr native_gateKey = JNIEnv.NewString (gateKey);
			try {
				// The argument array lives on the stack only for this call; its order must match
				// the JNI signature: buy params, search params, string, executor, listener.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (buyParams);
				__args [1] = new JValue (searchParams);
				// The string goes in as its raw JNI reference, unlike the wrapped objects, which
				// `JValue` turns into their handles.
				__args [2] = new JValue (native_gateKey);
				__args [3] = new JValue (pool);
				__args [4] = new JValue (listener);
				// Virtual call for this exact type, non-virtual base call for subclasses, as in
				// the other wrappers.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_startBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Ljava_util_concurrent_ExecutorService_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startBuyQueryTask", "(Lru/selnelin/core/legacy/buy/params/OldBuyParams;Lru/selnelin/core/legacy/search/params/OldSearchParams;Ljava/lang/String;Ljava/util/concurrent/ExecutorService;Lru/selnelin/core/legacy/buy/query/OnBuyProcessListener;)V"), __args);
			} finally {
				// Frees the local string reference even when the Java call throws, so repeated
				// calls do not fill the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_gateKey);
				// The argument array holds only raw handles. These calls keep the managed wrappers
				// reachable until the Java call has returned, so they cannot be collected and
				// release their handles mid-call.
				GC.KeepAlive (buyParams);
				GC.KeepAlive (searchParams);
				GC.KeepAlive (pool);
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Delegate for the four-argument overload, which has no executor parameter.
		/// </summary>
		static Delegate cb_startBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the four-argument overload's `Register` attribute.
		/// </summary>
		static Delegate GetStartBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_Handler ()
		{
			if (cb_startBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_ == null)
				cb_startBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_StartBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_);
			return cb_startBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_;
		}

		/// <summary>
		/// Java-to-managed path for the four-argument overload: it converts the two parameter
		/// objects, the string and the listener, then calls the managed method.
		/// </summary>
		static void n_StartBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_buyParams, IntPtr native_searchParams, IntPtr native_gateKey, IntPtr native_listener)
		{
			global::RU.Selnelin.Core.Legacy.Buy.Query.OldBuyQueryTask __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Buy.Query.OldBuyQueryTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Selnelin.Core.Legacy.Buy.Params.OldBuyParams buyParams = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Buy.Params.OldBuyParams> (native_buyParams, JniHandleOwnership.DoNotTransfer);
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams searchParams = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (native_searchParams, JniHandleOwnership.DoNotTransfer);
			string gateKey = JNIEnv.GetString (native_gateKey, JniHandleOwnership.DoNotTransfer);
			global::RU.Selnelin.Core.Legacy.Buy.Query.IOnBuyProcessListener listener = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Buy.Query.IOnBuyProcessListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.StartBuyQueryTask (buyParams, searchParams, gateKey, listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the four-argument overload, separate from the five-argument one because
		/// the signatures differ.
		/// </summary>
		static IntPtr id_startBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.buy.query']/class[@name='OldBuyQueryTask']/method[@name='startBuyQueryTask' and count(parameter)=4 and parameter[1][@type='ru.selnelin.core.legacy.buy.params.OldBuyParams'] and parameter[2][@type='ru.selnelin.core.legacy.search.params.OldSearchParams'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='ru.selnelin.core.legacy.buy.query.OnBuyProcessListener']]"
		[Register ("startBuyQueryTask", "(Lru/selnelin/core/legacy/buy/params/OldBuyParams;Lru/selnelin/core/legacy/search/params/OldSearchParams;Ljava/lang/String;Lru/selnelin/core/legacy/buy/query/OnBuyProcessListener;)V", "GetStartBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_Handler")]
		public virtual unsafe void StartBuyQueryTask (global::RU.Selnelin.Core.Legacy.Buy.Params.OldBuyParams buyParams, global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams searchParams, string gateKey, global::RU.Selnelin.Core.Legacy.Buy.Query.IOnBuyProcessListener listener)
		{
			if (id_startBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_ == IntPtr.Zero)
				id_startBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_ = JNIEnv.GetMethodID (class_ref, "startBuyQueryTask", "(Lru/selnelin/core/legacy/buy/params/OldBuyParams;Lru/selnelin/core/legacy/search/params/OldSearchParams;Ljava/lang/String;Lru/selnelin/core/legacy/buy/query/OnBuyProcessListener;)V");
		// Local Java string for `gateKey`, deleted in the `finally` block below.
		IntPtr native_gateKey = JNIEnv.NewString (gateKey);
			try {
				// Four slots in signature order: buy params, search params, string, listener.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (buyParams);
				__args [1] = new JValue (searchParams);
				__args [2] = new JValue (native_gateKey);
				__args [3] = new JValue (listener);
				// Chooses between a virtual call and a non-virtual base call on `ThresholdClass`,
				// so a subclass calling base does not recurse.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_startBuyQueryTask_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startBuyQueryTask", "(Lru/selnelin/core/legacy/buy/params/OldBuyParams;Lru/selnelin/core/legacy/search/params/OldSearchParams;Ljava/lang/String;Lru/selnelin/core/legacy/buy/query/OnBuyProcessListener;)V"), __args);
			} finally {
				// Releases the string's local reference whether or not the call succeeded.
				JNIEnv.DeleteLocalRef (native_gateKey);
				// Keeps the wrapped arguments alive until the JNI call has returned; the string
				// needs no such call because its reference is managed by hand above.
				GC.KeepAlive (buyParams);
				GC.KeepAlive (searchParams);
				GC.KeepAlive (listener);
			}
		}

	}
}
