/*
 * Connects Java buy-flow classes to .NET through JNI. BuyDataLoader wraps a Java loader: its
 * constructor creates the Java object, and its overridable methods forward calls to Java. Java
 * calls coming back reach managed overrides through cached connector delegates named in each
 * Register attribute. IBuyServiceInvoker and IBuyProcessListenerInvoker wrap existing Java objects
 * that implement the interfaces, checking the instance type first and keeping a global reference
 * to its class. IBuyProcessListenerImplementor runs the other way: Java invokes its methods, which
 * raise EventHandler delegates carrying ErrorEventArgs or SuccessEventArgs.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Buy {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.buy']/class[@name='BuyDataLoader']"
	[global::Android.Runtime.Register ("ru/selnelin/core/buy/BuyDataLoader", DoNotGenerateAcw=true)]
	public class BuyDataLoader : global::RU.Selnelin.Core.Http.Api.BaseAsyncLoader {

		/// <summary>
		/// Filled in by FindClass through the ref parameter. The new modifier hides the base class
		/// field, so this class caches its own Java class handle apart from BaseAsyncLoader's.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Passes java_class_handle by ref so the class lookup result is stored there, and later
		/// reads can reuse it instead of searching again.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return global::Android.Runtime.JNIEnv.FindClass ("ru/selnelin/core/buy/BuyDataLoader", ref java_class_handle);
			}
		}

		/// <summary>
		/// The override methods below compare GetType() with ThresholdType to choose between a
		/// virtual and a non-virtual Java call on this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BuyDataLoader); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, taking or sharing its reference as transfer
		/// says, without running the Java constructor.
		/// </summary>
		protected BuyDataLoader (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.buy']/class[@name='BuyDataLoader']/constructor[@name='BuyDataLoader' and count(parameter)=5 and parameter[1][@type='ru.selnelin.core.buy.params.BuyParams'] and parameter[2][@type='ru.selnelin.core.search.params.SearchParams'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='ru.selnelin.core.buy.query.BuyProcessListener'] and parameter[5][@type='java.lang.String']]"
		[Register (".ctor", "(Lru/selnelin/core/buy/params/BuyParams;Lru/selnelin/core/search/params/SearchParams;Ljava/lang/String;Lru/selnelin/core/buy/query/BuyProcessListener;Ljava/lang/String;)V", "")]
		public unsafe BuyDataLoader (global::RU.Selnelin.Core.Buy.Params.BuyParams buyParams, global::RU.Selnelin.Core.Search.Params.SearchParams searchParams, string sdkHost, global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener listener, string gateKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when this managed object was made as the peer of an existing
			// Java instance, so no second Java object may be created.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become Java local references so they can travel in JValue slots; the
			// finally block deletes them whether construction succeeds or throws.
			IntPtr native_sdkHost = JNIEnv.NewString (sdkHost);
			IntPtr native_gateKey = JNIEnv.NewString (gateKey);
			try {
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (buyParams);
				__args [1] = new JValue (searchParams);
				__args [2] = new JValue (native_sdkHost);
				__args [3] = new JValue (listener);
				__args [4] = new JValue (native_gateKey);
				// For a managed subclass the Java object must be an instance of that subclass's
				// own Java type, looked up from GetType() by signature, so that Java calls to
				// overridden methods reach the subclass overrides.
				if (GetType () != typeof (BuyDataLoader)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lru/selnelin/core/buy/params/BuyParams;Lru/selnelin/core/search/params/SearchParams;Ljava/lang/String;Lru/selnelin/core/buy/query/BuyProcessListener;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lru/selnelin/core/buy/params/BuyParams;Lru/selnelin/core/search/params/SearchParams;Ljava/lang/String;Lru/selnelin/core/buy/query/BuyProcessListener;Ljava/lang/String;)V", __args);
					return;
				}

				// The constructor method ID is resolved once and kept in the static field for
				// every later construction of a plain BuyDataLoader.
				if (id_ctor_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/selnelin/core/buy/params/BuyParams;Lru/selnelin/core/search/params/SearchParams;Ljava/lang/String;Lru/selnelin/core/buy/query/BuyProcessListener;Ljava/lang/String;)V");
				// StartCreateInstance allocates the Java object and SetHandle takes ownership of
				// its local reference; only then does FinishCreateInstance run the Java
				// constructor with the five arguments.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_Ljava_lang_String_, __args);
			} finally {
				// Local string references are freed here, and the KeepAlive calls stop the managed
				// wrappers from being collected while Java is still using their handles.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sdkHost);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_gateKey);
				GC.KeepAlive (buyParams);
				GC.KeepAlive (searchParams);
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Connector delegate, created on first request and then reused for the life of the
		/// process.
		/// </summary>
		static Delegate cb_isDataValid_Lru_selnelin_core_buy_object_BuyData_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of isDataValid's Register attribute, this handler gives the
		/// runtime the delegate that Java's isDataValid is bound to.
		/// </summary>
		static Delegate GetIsDataValid_Lru_selnelin_core_buy_object_BuyData_Handler ()
		{
			if (cb_isDataValid_Lru_selnelin_core_buy_object_BuyData_ == null)
				cb_isDataValid_Lru_selnelin_core_buy_object_BuyData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsDataValid_Lru_selnelin_core_buy_object_BuyData_);
			return cb_isDataValid_Lru_selnelin_core_buy_object_BuyData_;
		}

		/// <summary>
		/// Entry point for calls made from Java. It looks up the managed peers of the receiver and
		/// argument without taking ownership of the references, then calls the virtual IsDataValid
		/// so any managed override runs.
		/// </summary>
		static bool n_IsDataValid_Lru_selnelin_core_buy_object_BuyData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::RU.Selnelin.Core.Buy.BuyDataLoader __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.BuyDataLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Selnelin.Core.Buy.Object.BuyData data = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Object.BuyData> (native_data, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsDataValid (data);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isDataValid_Lru_selnelin_core_buy_object_BuyData_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.buy']/class[@name='BuyDataLoader']/method[@name='isDataValid' and count(parameter)=1 and parameter[1][@type='ru.selnelin.core.buy.object.BuyData']]"
		[Register ("isDataValid", "(Lru/selnelin/core/buy/object/BuyData;)Z", "GetIsDataValid_Lru_selnelin_core_buy_object_BuyData_Handler")]
		protected override unsafe bool IsDataValid (global::Java.Lang.Object data)
		{
			// The method ID is resolved against BuyDataLoader's Java class on first call and
			// cached in the static field.
			if (id_isDataValid_Lru_selnelin_core_buy_object_BuyData_ == IntPtr.Zero)
				id_isDataValid_Lru_selnelin_core_buy_object_BuyData_ = JNIEnv.GetMethodID (class_ref, "isDataValid", "(Lru/selnelin/core/buy/object/BuyData;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (data);
			bool __ret;
			// When the runtime type is exactly BuyDataLoader, an ordinary virtual call is made.
			// For a subclass calling down to the base, a virtual Java call would dispatch back
			// into the managed override and recurse, so the Java implementation on ThresholdClass
			// is called non-virtually instead.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_isDataValid_Lru_selnelin_core_buy_object_BuyData_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDataValid", "(Lru/selnelin/core/buy/object/BuyData;)Z"), __args);
			// Keeps the argument's wrapper reachable until the Java call has returned and no
			// longer needs its handle.
			GC.KeepAlive (data);
			return __ret;
		}

		static Delegate cb_onError_IILjava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetOnError_IILjava_lang_Throwable_Handler ()
		{
			if (cb_onError_IILjava_lang_Throwable_ == null)
				cb_onError_IILjava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_V) n_OnError_IILjava_lang_Throwable_);
			return cb_onError_IILjava_lang_Throwable_;
		}

		/// <summary>
		/// Passes errorCode and responseCode through unchanged, and resolves the Java Throwable to
		/// its managed wrapper without taking ownership.
		/// </summary>
		static void n_OnError_IILjava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, int errorCode, int responseCode, IntPtr native_throwable)
		{
			global::RU.Selnelin.Core.Buy.BuyDataLoader __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.BuyDataLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			__this.OnError (errorCode, responseCode, throwable);
		}
#pragma warning restore 0169

		static IntPtr id_onError_IILjava_lang_Throwable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.buy']/class[@name='BuyDataLoader']/method[@name='onError' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("onError", "(IILjava/lang/Throwable;)V", "GetOnError_IILjava_lang_Throwable_Handler")]
		protected override unsafe void OnError (int errorCode, int responseCode, global::Java.Lang.Throwable throwable)
		{
			// Same dispatch pattern as IsDataValid: a cached ID for the plain class and a
			// non-virtual call for subclasses. The non-virtual path looks up its method ID on
			// every call.
			if (id_onError_IILjava_lang_Throwable_ == IntPtr.Zero)
				id_onError_IILjava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onError", "(IILjava/lang/Throwable;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (errorCode);
			__args [1] = new JValue (responseCode);
			__args [2] = new JValue (throwable);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onError_IILjava_lang_Throwable_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onError", "(IILjava/lang/Throwable;)V"), __args);
			GC.KeepAlive (throwable);
		}

		static Delegate cb_onSuccess_Lru_selnelin_core_buy_object_BuyData_;
#pragma warning disable 0169
		static Delegate GetOnSuccess_Lru_selnelin_core_buy_object_BuyData_Handler ()
		{
			if (cb_onSuccess_Lru_selnelin_core_buy_object_BuyData_ == null)
				cb_onSuccess_Lru_selnelin_core_buy_object_BuyData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Lru_selnelin_core_buy_object_BuyData_);
			return cb_onSuccess_Lru_selnelin_core_buy_object_BuyData_;
		}

		/// <summary>
		/// Bridges Java's onSuccess to the managed OnSuccess, mapping the Java BuyData argument to
		/// its managed peer.
		/// </summary>
		static void n_OnSuccess_Lru_selnelin_core_buy_object_BuyData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::RU.Selnelin.Core.Buy.BuyDataLoader __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.BuyDataLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Selnelin.Core.Buy.Object.BuyData data = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Object.BuyData> (native_data, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (data);
		}
#pragma warning restore 0169

		static IntPtr id_onSuccess_Lru_selnelin_core_buy_object_BuyData_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.buy']/class[@name='BuyDataLoader']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='ru.selnelin.core.buy.object.BuyData']]"
		[Register ("onSuccess", "(Lru/selnelin/core/buy/object/BuyData;)V", "GetOnSuccess_Lru_selnelin_core_buy_object_BuyData_Handler")]
		protected override unsafe void OnSuccess (global::Java.Lang.Object data)
		{
			if (id_onSuccess_Lru_selnelin_core_buy_object_BuyData_ == IntPtr.Zero)
				id_onSuccess_Lru_selnelin_core_buy_object_BuyData_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Lru/selnelin/core/buy/object/BuyData;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (data);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onSuccess_Lru_selnelin_core_buy_object_BuyData_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onSuccess", "(Lru/selnelin/core/buy/object/BuyData;)V"), __args);
			GC.KeepAlive (data);
		}

		static Delegate cb_resendBuyUrl;
#pragma warning disable 0169
		static Delegate GetResendBuyUrlHandler ()
		{
			if (cb_resendBuyUrl == null)
				cb_resendBuyUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResendBuyUrl);
			return cb_resendBuyUrl;
		}

		/// <summary>
		/// Bridges Java's resendBuyUrl, which takes no arguments, to the managed virtual method.
		/// </summary>
		static void n_ResendBuyUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Buy.BuyDataLoader __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.BuyDataLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResendBuyUrl ();
		}
#pragma warning restore 0169

		static IntPtr id_resendBuyUrl;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.buy']/class[@name='BuyDataLoader']/method[@name='resendBuyUrl' and count(parameter)=0]"
		[Register ("resendBuyUrl", "()V", "GetResendBuyUrlHandler")]
		public virtual unsafe void ResendBuyUrl ()
		{
			// ResendBuyUrl is public virtual, so it uses the same threshold check to avoid
			// recursion when a subclass calls the base implementation.
			if (id_resendBuyUrl == IntPtr.Zero)
				id_resendBuyUrl = JNIEnv.GetMethodID (class_ref, "resendBuyUrl", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_resendBuyUrl);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resendBuyUrl", "()V"));
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='ru.selnelin.core.buy']/interface[@name='BuyService']"
	[Register ("ru/selnelin/core/buy/BuyService", DoNotGenerateAcw=true)]
	internal class IBuyServiceInvoker : global::Java.Lang.Object, IBuyService {
		/// <summary>
		/// Resolved once when the type is initialised; used only by Validate to test instances
		/// against the interface type.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("ru/selnelin/core/buy/BuyService");

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, owned by this instance and
		/// released in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static new global::RU.Selnelin.Core.Buy.IBuyService GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.IBuyService> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle. A handle whose object does not
		/// implement the interface raises InvalidCastException, and the message names the object's
		/// actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "ru.selnelin.core.buy.BuyService"));
			return handle;
		}

		/// <summary>
		/// The global class reference is deleted and then zeroed, so a second Dispose call does not
		/// free it again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBuyServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class is first returned as a local reference, which JNI only keeps valid for the
			// current native call. It is promoted to a global reference that the invoker can keep,
			// and the local reference is then deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Here ThresholdClass is the wrapped object's own runtime class rather than the interface,
		/// so method IDs resolve against the class that actually implements them.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IBuyServiceInvoker); }
		}

	}

}

namespace RU.Selnelin.Core.Buy.Query {

	// Metadata.xml XPath interface reference: path="/api/package[@name='ru.selnelin.core.buy.query']/interface[@name='BuyProcessListener']"
	[Register ("ru/selnelin/core/buy/query/BuyProcessListener", DoNotGenerateAcw=true)]
	internal class IBuyProcessListenerInvoker : global::Java.Lang.Object, IBuyProcessListener {
		/// <summary>
		/// Interface class resolved at type initialisation and used only by Validate for the
		/// instance check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("ru/selnelin/core/buy/query/BuyProcessListener");

		/// <summary>
		/// Per-instance global reference to the wrapped object's runtime class; the method IDs
		/// below are looked up on it and it is freed in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static new global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "ru.selnelin.core.buy.query.BuyProcessListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBuyProcessListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IBuyProcessListenerInvoker); }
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
		/// Java-to-managed bridge that resolves the receiver as the interface, so whichever managed
		/// implementation backs the Java object receives onCanceled.
		/// </summary>
		static void n_OnCanceled (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCanceled ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs are kept per instance rather than statically because each one is looked up on
		/// that instance's class_ref.
		/// </summary>
		IntPtr id_onCanceled;
		public unsafe void OnCanceled ()
		{
			if (id_onCanceled == IntPtr.Zero)
				id_onCanceled = JNIEnv.GetMethodID (class_ref, "onCanceled", "()V");
			// Interface calls always dispatch virtually; there is no ThresholdType check here.
			JNIEnv.CallVoidMethod  (Handle, id_onCanceled);
		}

		static Delegate cb_onError_I;
#pragma warning disable 0169
		static Delegate GetOnError_IHandler ()
		{
			if (cb_onError_I == null)
				cb_onError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnError_I);
			return cb_onError_I;
		}

		/// <summary>
		/// Passes the Java int through unchanged as p0.
		/// </summary>
		static void n_OnError_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnError (p0);
		}
#pragma warning restore 0169

		IntPtr id_onError_I;
		public unsafe void OnError (int p0)
		{
			if (id_onError_I == IntPtr.Zero)
				id_onError_I = JNIEnv.GetMethodID (class_ref, "onError", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The single int argument is sent in one JValue slot.
			JNIEnv.CallVoidMethod  (Handle, id_onError_I, __args);
		}

		static Delegate cb_onSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_Handler ()
		{
			if (cb_onSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_ == null)
				cb_onSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_);
			return cb_onSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_;
		}

		static void n_OnSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Selnelin.Core.Buy.Object.BuyData p0 = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Object.BuyData> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a .NET string; with DoNotTransfer the reference stays
			// owned by the Java caller.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_;
		public unsafe void OnSuccess (global::RU.Selnelin.Core.Buy.Object.BuyData p0, string p1)
		{
			if (id_onSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_ == IntPtr.Zero)
				id_onSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Lru/selnelin/core/buy/object/BuyData;Ljava/lang/String;)V");
			// p1 becomes a new Java local reference for the call and is deleted as soon as the
			// call returns.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_onSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

	}

	/// <summary>
	/// Event data for OnError, holding the int received from Java unchanged in P0.
	/// </summary>
	public class ErrorEventArgs : global::System.EventArgs {

		public ErrorEventArgs (int p0)
		{
			this.p0 = p0;
		}

		int p0;
		public int P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Event data for OnSuccess, holding the BuyData in P0 and the accompanying string in P1.
	/// </summary>
	public class SuccessEventArgs : global::System.EventArgs {

		public SuccessEventArgs (global::RU.Selnelin.Core.Buy.Object.BuyData p0, string p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		global::RU.Selnelin.Core.Buy.Object.BuyData p0;
		public global::RU.Selnelin.Core.Buy.Object.BuyData P0 {
			get { return p0; }
		}

		string p1;
		public string P1 {
			get { return p1; }
		}
	}

	/// <summary>
	/// Managed listener whose Java peer type is registered under the name given here. Each Java
	/// callback on that peer runs the matching method below.
	/// </summary>
	[global::Android.Runtime.Register ("mono/ru/selnelin/core/buy/query/BuyProcessListenerImplementor")]
	internal sealed class IBuyProcessListenerImplementor : global::Java.Lang.Object, global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener {

		/// <summary>
		/// Passed as the sender argument to every handler this object raises.
		/// </summary>
		object sender;

		/// <summary>
		/// Creates the Java peer with its no-argument constructor and takes ownership of the local
		/// reference before FinishCreateInstance completes construction.
		/// </summary>
		public IBuyProcessListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/ru/selnelin/core/buy/query/BuyProcessListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// A public delegate field rather than an event, so callers combine and remove handlers on
		/// it directly.
		/// </summary>
		public global::System.EventHandler OnCanceledHandler;
		public void OnCanceled ()
		{
			// Copying the delegate to a local first means a handler removed between the null check
			// and the call cannot cause a null invocation.
			var __h = OnCanceledHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		public global::System.EventHandler<ErrorEventArgs> OnErrorHandler;
		public void OnError (int p0)
		{
			var __h = OnErrorHandler;
			if (__h != null)
				__h (sender, new ErrorEventArgs (p0));
		}

		public global::System.EventHandler<SuccessEventArgs> OnSuccessHandler;
		public void OnSuccess (global::RU.Selnelin.Core.Buy.Object.BuyData p0, string p1)
		{
			var __h = OnSuccessHandler;
			// The BuyData and string from Java are passed to handlers exactly as received, with no
			// checks.
			if (__h != null)
				__h (sender, new SuccessEventArgs (p0, p1));
		}

		/// <summary>
		/// Returns true only when all three handler fields are null. For example, with just
		/// OnErrorHandler set it returns false, and after that handler is removed it returns true.
		/// A null value throws NullReferenceException.
		/// </summary>
		internal static bool __IsEmpty (IBuyProcessListenerImplementor value)
		{
			return value.OnCanceledHandler == null && value.OnErrorHandler == null && value.OnSuccessHandler == null;
		}
	}

}
