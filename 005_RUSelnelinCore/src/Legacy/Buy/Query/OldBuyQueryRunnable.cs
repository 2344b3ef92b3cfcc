/*
 * Exposes the Java OldBuyQueryRunnable and its nested EndRunnable and ErrorRunnable as .NET
 * IRunnable classes. Each public constructor packs its arguments into a stack JValue array and
 * creates the Java object. For the exact bound type it uses a cached constructor ID; for a managed
 * subclass it creates by the runtime type with the same signature. Strings become Java local
 * references that are freed afterwards. Run and CancelSearch cache their method IDs. They call
 * virtually for the exact type and non-virtually on ThresholdClass for subclasses. The n_
 * callbacks, named through Register attributes, let Java calls reach managed overrides.
 */
using System;
using Android.Runtime;

using MonoObject = Java.Lang.Object;

namespace RU.Selnelin.Core.Legacy.Buy.Query
{
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.legacy.buy.query']/class[@name='OldBuyQueryRunnable']"
	[global::Android.Runtime.Register ("ru/selnelin/core/legacy/buy/query/OldBuyQueryRunnable", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("This class is obsoleted in this android platform")]
	public class OldBuyQueryRunnable : MonoObject, global::Java.Lang.IRunnable {
		/// <summary>
		/// Stays zero until class_ref is first read, and then holds the class reference that
		/// FindClass stored through the ref argument.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Because the handle is passed by ref, the lookup runs only while
				// java_class_handle is zero; later reads reuse the stored value.
				return JNIEnv.FindClass ("ru/selnelin/core/legacy/buy/query/OldBuyQueryRunnable", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OldBuyQueryRunnable); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes ownership of
		/// javaReference.
		/// </summary>
		protected OldBuyQueryRunnable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Landroid_os_Handler_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.legacy.buy.query']/class[@name='OldBuyQueryRunnable']/constructor[@name='OldBuyQueryRunnable' and count(parameter)=5 and parameter[1][@type='ru.selnelin.core.legacy.buy.params.OldBuyParams'] and parameter[2][@type='android.os.Handler'] and parameter[3][@type='ru.selnelin.core.legacy.search.params.OldSearchParams'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='ru.selnelin.core.legacy.buy.query.OnBuyProcessListener']]"
		[Register (".ctor", "(Lru/selnelin/core/legacy/buy/params/OldBuyParams;Landroid/os/Handler;Lru/selnelin/core/legacy/search/params/OldSearchParams;Ljava/lang/String;Lru/selnelin/core/legacy/buy/query/OnBuyProcessListener;)V", "")]
		public unsafe OldBuyQueryRunnable (global::RU.Selnelin.Core.Legacy.Buy.Params.OldBuyParams buyParams, global::Android.OS.Handler endHandler, global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams searchParams, string gateKey, global::RU.Selnelin.Core.Legacy.Buy.Query.IOnBuyProcessListener buyDataListener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached, so creating a second one
			// would replace it.
			if (Handle != IntPtr.Zero)
				return;

			// Created before the try block so that the finally block frees it on every path,
			// including a return from the subclass branch or an exception.
			IntPtr native_gateKey = JNIEnv.NewString (gateKey);
			try {
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (buyParams);
				__args [1] = new JValue (endHandler);
				__args [2] = new JValue (searchParams);
				__args [3] = new JValue (native_gateKey);
				__args [4] = new JValue (buyDataListener);
				// A managed subclass is created through its own runtime type, so the Java object
				// matches that subclass rather than OldBuyQueryRunnable, and the cached
				// constructor ID is left untouched.
				if (GetType () != typeof (OldBuyQueryRunnable)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lru/selnelin/core/legacy/buy/params/OldBuyParams;Landroid/os/Handler;Lru/selnelin/core/legacy/search/params/OldSearchParams;Ljava/lang/String;Lru/selnelin/core/legacy/buy/query/OnBuyProcessListener;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lru/selnelin/core/legacy/buy/params/OldBuyParams;Landroid/os/Handler;Lru/selnelin/core/legacy/search/params/OldSearchParams;Ljava/lang/String;Lru/selnelin/core/legacy/buy/query/OnBuyProcessListener;)V", __args);
					return;
				}

				// The constructor ID is looked up once, on the first exact-type construction, and
				// shared by later instances.
				if (id_ctor_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Landroid_os_Handler_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_ == IntPtr.Zero)
					id_ctor_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Landroid_os_Handler_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/selnelin/core/legacy/buy/params/OldBuyParams;Landroid/os/Handler;Lru/selnelin/core/legacy/search/params/OldSearchParams;Ljava/lang/String;Lru/selnelin/core/legacy/buy/query/OnBuyProcessListener;)V");
				// StartCreateInstance allocates the Java object. SetHandle binds it to this
				// wrapper before FinishCreateInstance runs the Java constructor with the same five
				// arguments.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Landroid_os_Handler_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_selnelin_core_legacy_buy_params_OldBuyParams_Landroid_os_Handler_Lru_selnelin_core_legacy_search_params_OldSearchParams_Ljava_lang_String_Lru_selnelin_core_legacy_buy_query_OnBuyProcessListener_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_gateKey);
				// The JValues hold only the raw handles of these wrappers, so the wrappers are
				// kept reachable until the Java constructor has returned.
				GC.KeepAlive (buyParams);
				GC.KeepAlive (endHandler);
				GC.KeepAlive (searchParams);
				GC.KeepAlive (buyDataListener);
			}
		}

		/// <summary>
		/// Caches the delegate over n_CancelSearch; GetCancelSearchHandler is referenced only by
		/// name in the Register attribute on CancelSearch.
		/// </summary>
		static Delegate cb_cancelSearch;
#pragma warning disable 0169
		static Delegate GetCancelSearchHandler ()
		{
			if (cb_cancelSearch == null)
				cb_cancelSearch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelSearch);
			return cb_cancelSearch;
		}

		/// <summary>
		/// Looks up the managed object for the Java handle without taking ownership, then calls the
		/// virtual CancelSearch so that a subclass override runs.
		/// </summary>
		static void n_CancelSearch (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<OldBuyQueryRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelSearch ();
		}
#pragma warning restore 0169

		static IntPtr id_cancelSearch;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.buy.query']/class[@name='OldBuyQueryRunnable']/method[@name='cancelSearch' and count(parameter)=0]"
		[Register ("cancelSearch", "()V", "GetCancelSearchHandler")]
		public virtual void CancelSearch ()
		{
			// Cached statically on first call; the ID comes from class_ref, the
			// OldBuyQueryRunnable class.
			if (id_cancelSearch == IntPtr.Zero)
				id_cancelSearch = JNIEnv.GetMethodID (class_ref, "cancelSearch", "()V");
			// The exact type gets a normal virtual call. A subclass calls the ThresholdClass
			// implementation non-virtually, so the call does not dispatch back into its own
			// override; that ID is looked up on every such call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_cancelSearch);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cancelSearch", "()V"));
		}

		/// <summary>
		/// Delegate for n_Run, created on first request and reused afterwards.
		/// </summary>
		static Delegate cb_run;
#pragma warning disable 0169
		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Run);
			return cb_run;
		}

		/// <summary>
		/// Entry point for Java run() calls; it forwards to the managed Run on the object found for
		/// the handle, which may be a subclass override.
		/// </summary>
		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<OldBuyQueryRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Run ();
		}
#pragma warning restore 0169

		static IntPtr id_run;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.buy.query']/class[@name='OldBuyQueryRunnable']/method[@name='run' and count(parameter)=0]"
		[Register ("run", "()V", "GetRunHandler")]
		public virtual void Run ()
		{
			// Same pattern as CancelSearch: the ID is cached once, and the dispatch depends on
			// whether the runtime type is exactly OldBuyQueryRunnable.
			if (id_run == IntPtr.Zero)
				id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_run);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "run", "()V"));
		}

		/// <summary>
		/// Nested Java class whose constructor takes the enclosing OldBuyQueryRunnable as its first
		/// argument, followed by a BuyData and a gate key string.
		/// </summary>
		[global::Android.Runtime.Register ("ru/selnelin/core/legacy/buy/query/OldBuyQueryRunnable$EndRunnable", DoNotGenerateAcw=true)]
		public class EndRunnable : MonoObject, global::Java.Lang.IRunnable {
			/// <summary>
			/// Declared new to hide the outer class's static members, so this type caches its own
			/// Java class reference separately.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("ru/selnelin/core/legacy/buy/query/OldBuyQueryRunnable$EndRunnable", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (EndRunnable); }
			}

			protected EndRunnable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached ID of the three-argument Java constructor, filled on the first exact-type
			/// construction.
			/// </summary>
			static IntPtr id_ctor_Lru_selnelin_core_legacy_buy_query_OldBuyQueryRunnable_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.legacy.buy.query']/class[@name='OldBuyQueryRunnable']/class[@name='EndRunnable']/constructor[@name='OldBuyQueryRunnable.EndRunnable' and count(parameter)=3 and parameter[1][@type='ru.selnelin.core.legacy.buy.query.OldBuyQueryRunnable'] and parameter[2][@type='ru.selnelin.core.buy.object.BuyData'] and parameter[3][@type='java.lang.String']]"
			[Register (".ctor", "(Lru/selnelin/core/legacy/buy/query/OldBuyQueryRunnable;Lru/selnelin/core/buy/object/BuyData;Ljava/lang/String;)V", "")]
			public unsafe EndRunnable (global::RU.Selnelin.Core.Legacy.Buy.Query.OldBuyQueryRunnable __self, global::RU.Selnelin.Core.Buy.Object.BuyData buyData, string gateKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// As in the outer constructor, an already attached Java object is kept and nothing
				// new is created.
				if (Handle != IntPtr.Zero)
					return;

				// The key becomes a local reference that the finally block deletes whichever
				// branch is taken.
				IntPtr native_gateKey = JNIEnv.NewString (gateKey);
				try {
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (__self);
					__args [1] = new JValue (buyData);
					__args [2] = new JValue (native_gateKey);
					if (GetType () != typeof (EndRunnable)) {
						// For a subclass, the first parameter type is built from the JNI name of
						// the class that declares the runtime type, instead of being fixed to
						// OldBuyQueryRunnable.
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";Lru/selnelin/core/buy/object/BuyData;Ljava/lang/String;)V", __args),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";Lru/selnelin/core/buy/object/BuyData;Ljava/lang/String;)V", __args);
						return;
					}

					if (id_ctor_Lru_selnelin_core_legacy_buy_query_OldBuyQueryRunnable_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_ == IntPtr.Zero)
						id_ctor_Lru_selnelin_core_legacy_buy_query_OldBuyQueryRunnable_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/selnelin/core/legacy/buy/query/OldBuyQueryRunnable;Lru/selnelin/core/buy/object/BuyData;Ljava/lang/String;)V");
					// Allocation, binding and the constructor call happen in the same order as in
					// the outer class.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_selnelin_core_legacy_buy_query_OldBuyQueryRunnable_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_selnelin_core_legacy_buy_query_OldBuyQueryRunnable_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_gateKey);
					// Keeps the outer instance and the BuyData reachable while their raw handles
					// sit in the argument array.
					GC.KeepAlive (__self);
					GC.KeepAlive (buyData);
				}
			}

			static Delegate cb_run;
#pragma warning disable 0169
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Run);
				return cb_run;
			}

			/// <summary>
			/// Forwards a Java run() on this object to the managed Run, which may be overridden.
			/// </summary>
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				var __this = GetObject<EndRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Run ();
			}
#pragma warning restore 0169

			static IntPtr id_run;
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.buy.query']/class[@name='OldBuyQueryRunnable']/class[@name='EndRunnable']/method[@name='run' and count(parameter)=0]"
			[Register ("run", "()V", "GetRunHandler")]
			public virtual void Run ()
			{
				// This static ID belongs to EndRunnable alone; it is separate from the outer
				// class's id_run because it is looked up on EndRunnable's class_ref.
				if (id_run == IntPtr.Zero)
					id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_run);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "run", "()V"));
			}

		}

		/// <summary>
		/// Nested Java class built from the enclosing OldBuyQueryRunnable and an int error code.
		/// </summary>
		[global::Android.Runtime.Register ("ru/selnelin/core/legacy/buy/query/OldBuyQueryRunnable$ErrorRunnable", DoNotGenerateAcw=true)]
		public class ErrorRunnable : MonoObject, global::Java.Lang.IRunnable {
			/// <summary>
			/// Hides the outer class's static class handle so that this type keeps its own.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("ru/selnelin/core/legacy/buy/query/OldBuyQueryRunnable$ErrorRunnable", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ErrorRunnable); }
			}

			protected ErrorRunnable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor_Lru_selnelin_core_legacy_buy_query_OldBuyQueryRunnable_I;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.legacy.buy.query']/class[@name='OldBuyQueryRunnable']/class[@name='ErrorRunnable']/constructor[@name='OldBuyQueryRunnable.ErrorRunnable' and count(parameter)=2 and parameter[1][@type='ru.selnelin.core.legacy.buy.query.OldBuyQueryRunnable'] and parameter[2][@type='int']]"
			[Register (".ctor", "(Lru/selnelin/core/legacy/buy/query/OldBuyQueryRunnable;I)V", "")]
			public unsafe ErrorRunnable (global::RU.Selnelin.Core.Legacy.Buy.Query.OldBuyQueryRunnable __self, int errorCode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// An attached handle means the Java object already exists, and no new one is made.
				if (Handle != IntPtr.Zero)
					return;

				// Both arguments fit directly in JValues. No Java string is created, so there is
				// no local reference to free and no try/finally.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (__self);
				__args [1] = new JValue (errorCode);
				// For a subclass, the signature's first parameter is taken from the type that
				// declares the runtime type, and the method returns before the cached constructor
				// ID is used.
				if (GetType () != typeof (ErrorRunnable)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";I)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";I)V", __args);
					return;
				}

				// Looked up once, on the first exact-type construction, against ErrorRunnable's
				// own class_ref.
				if (id_ctor_Lru_selnelin_core_legacy_buy_query_OldBuyQueryRunnable_I == IntPtr.Zero)
					id_ctor_Lru_selnelin_core_legacy_buy_query_OldBuyQueryRunnable_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/selnelin/core/legacy/buy/query/OldBuyQueryRunnable;I)V");
				// The Java object is allocated, bound to this wrapper, and then constructed with
				// the enclosing instance and the error code.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_selnelin_core_legacy_buy_query_OldBuyQueryRunnable_I, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_selnelin_core_legacy_buy_query_OldBuyQueryRunnable_I, __args);
				GC.KeepAlive (__self);
			}

			static Delegate cb_run;
#pragma warning disable 0169
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Run);
				return cb_run;
			}

			/// <summary>
			/// Turns a Java run() into a call on the managed object for the handle, reaching any
			/// subclass override.
			/// </summary>
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				var __this = GetObject<ErrorRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Run ();
			}
#pragma warning restore 0169

			static IntPtr id_run;
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.buy.query']/class[@name='OldBuyQueryRunnable']/class[@name='ErrorRunnable']/method[@name='run' and count(parameter)=0]"
			[Register ("run", "()V", "GetRunHandler")]
			public virtual void Run ()
			{
				if (id_run == IntPtr.Zero)
					id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
				// The exact ErrorRunnable type calls virtually; a subclass calls ThresholdClass's
				// run non-virtually, and that method ID is looked up each time.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_run);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "run", "()V"));
			}

		}

	}
}
