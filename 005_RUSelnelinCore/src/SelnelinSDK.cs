/*
 * Exposes the Java class ru/selnelin/core/SelnelinSDK to managed code as a wrapper around a Java
 * object. Managed code gets an instance through the static Instance property, since the only
 * constructor wraps a handle that already exists. Each Java method gets three parts: a static id_
 * field that caches its JNI method ID, a public member that marshals arguments and calls into
 * Java, and a connector (a Get...Handler method plus an n_ callback) that lets Java call back into
 * a managed override. All members share class_ref, and every instance member chooses virtual or
 * nonvirtual dispatch by comparing GetType() with ThresholdType. The Canceled, Error and Success
 * events share one listener implementor, which they install and remove through the one-argument
 * SetOnBuyProcessListener.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core {

	/// <summary>
	/// Binds this managed type to the named Java class. DoNotGenerateAcw = true means no Java
	/// callable wrapper is produced for this type, so the Java class itself must be present at run
	/// time for FindClass and the method lookups below to succeed.
	/// </summary>
	[Register ("ru/selnelin/core/SelnelinSDK", DoNotGenerateAcw = true)]
	public class SelnelinSDK : global::Java.Lang.Object, global::RU.Selnelin.Core.ISelnelinSDKInterface {

		/// <summary>
		/// Holds the class handle that JNIEnv.FindClass stores through its ref parameter. It is
		/// IntPtr.Zero until the first read of class_ref, and it is reused after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method-ID lookup in this class goes through this property, so the first call into
		/// any member also performs the class lookup. Later reads find the handle already in
		/// java_class_handle and skip the search.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/SelnelinSDK", ref java_class_handle);
			}
		}

		/// <summary>
		/// The class used for nonvirtual calls when the object is a managed subclass. It is always
		/// this Java class, never a subclass's peer class, so the nonvirtual call reaches the Java
		/// implementation defined here.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every instance member compares this with GetType(), and only an object whose exact type
		/// is SelnelinSDK matches. For example, an object of a subclass MySdk has GetType() ==
		/// typeof(MySdk), which differs from typeof(SelnelinSDK), so the call takes the nonvirtual
		/// branch.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (SelnelinSDK); }
		}

		/// <summary>
		/// Wraps an existing Java object handle, and transfer tells the base class whether it takes
		/// over that reference. No public constructor exists, so managed code cannot create a new
		/// Java object through this class. Instances come from Instance or from the runtime when
		/// Java passes one in.
		/// </summary>
		protected SelnelinSDK (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached connector delegate for getBuyProcessStatus. It is null until the runtime first
		/// asks GetGetBuyProcessStatusHandler for it, and the same delegate is reused after that.
		/// </summary>
		static Delegate cb_getBuyProcessStatus;
		/// <summary>
		/// This is the method named as the third argument of the Register attribute on
		/// BuyProcessStatus. The runtime uses the delegate it returns to route Java calls of
		/// getBuyProcessStatus into n_GetBuyProcessStatus when a managed subclass overrides the
		/// property.
		/// </summary>
		static Delegate GetGetBuyProcessStatusHandler ()
		{
			if (cb_getBuyProcessStatus == null)
				cb_getBuyProcessStatus = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetBuyProcessStatus));
			return cb_getBuyProcessStatus;
		}

		/// <summary>
		/// Runs when Java invokes getBuyProcessStatus on an object backed by a managed subclass. It
		/// finds the managed wrapper for native__this, reads the possibly overridden property, and
		/// returns a new local reference for Java to receive as the result.
		/// </summary>
		static IntPtr n_GetBuyProcessStatus (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the calling Java frame, so the
			// wrapper must not delete that reference.
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed result back into a JNI handle, because the Java
			// caller expects an object reference and not a managed object.
			return JNIEnv.ToLocalJniHandle (__this.BuyProcessStatus);
		}

		/// <summary>
		/// Cached method ID for the virtual path. It is IntPtr.Zero until first use. The nonvirtual
		/// branch does not read this field; it looks up its own ID on ThresholdClass on each call.
		/// </summary>
		static IntPtr id_getBuyProcessStatus;
		/// <summary>
		/// Reads the buy-process status object from the Java side on each access. No value is
		/// cached on the managed side, so two reads can return different objects if Java state
		/// changes between them.
		/// </summary>
		public virtual global::RU.Selnelin.Core.Search.SelnelinSearchStatus BuyProcessStatus {
			[Register ("getBuyProcessStatus", "()Lru/selnelin/core/search/SelnelinSearchStatus;", "GetGetBuyProcessStatusHandler")]
			get {
				// The lookup goes through class_ref, so the first read here can also trigger the
				// class lookup.
				if (id_getBuyProcessStatus == IntPtr.Zero)
					id_getBuyProcessStatus = JNIEnv.GetMethodID (class_ref, "getBuyProcessStatus", "()Lru/selnelin/core/search/SelnelinSearchStatus;");
				IntPtr __ret;
				// An exact SelnelinSDK instance takes the normal virtual JNI call. A managed
				// subclass takes a nonvirtual call to the Java implementation instead. If a
				// subclass that overrides this member used the virtual call, Java would dispatch
				// back into the managed override, which would call here again and recurse without
				// end.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallObjectMethod (Handle, id_getBuyProcessStatus);
				else
					__ret = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBuyProcessStatus", "()Lru/selnelin/core/search/SelnelinSearchStatus;"));
				// TransferLocalRef hands the local reference returned by the call to the new
				// wrapper, which takes over releasing it. This is why no DeleteLocalRef follows.
				return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.SelnelinSearchStatus> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector delegate for getContext, built lazily in the same way as the other cb_ fields.
		/// </summary>
		static Delegate cb_getContext;
		static Delegate GetGetContextHandler ()
		{
			if (cb_getContext == null)
				cb_getContext = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetContext));
			return cb_getContext;
		}

		/// <summary>
		/// Java-to-managed entry for getContext. It reads the managed Context property, so a
		/// subclass override becomes visible to Java callers.
		/// </summary>
		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Context);
		}

		static IntPtr id_getContext;
		/// <summary>
		/// Returns the Android Context held by the Java object, wrapped as a managed Context. The
		/// value comes from Java each time, so it reflects whatever Init or the Java side last
		/// stored.
		/// </summary>
		public virtual global::Android.Content.Context Context {
			[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				if (id_getContext == IntPtr.Zero)
					id_getContext = JNIEnv.GetMethodID (class_ref, "getContext", "()Landroid/content/Context;");
				IntPtr __ret;
				// Same dispatch choice as in BuyProcessStatus: an exact-type match takes the
				// virtual call through the cached ID, and a subclass takes the nonvirtual call.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallObjectMethod (Handle, id_getContext);
				else
					__ret = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContext", "()Landroid/content/Context;"));
				// The wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for the static getInstance. It is looked up with GetStaticMethodID because the
		/// Java method is static.
		/// </summary>
		static IntPtr id_getInstance;
		/// <summary>
		/// Static entry point for getting the Java-side object. The Register attribute's connector
		/// string is empty because a static member cannot be overridden, so no managed callback is
		/// needed and no threshold test is made.
		/// </summary>
		public static SelnelinSDK Instance {
			[Register ("getInstance", "()Lru/selnelin/core/SelnelinSDK;", "")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lru/selnelin/core/SelnelinSDK;");
				// The call target is the class handle, not an object handle, because getInstance
				// is static.
				IntPtr __ret = JNIEnv.CallStaticObjectMethod (class_ref, id_getInstance);
				// Each read makes a new JNI call and wraps its result. A caller that uses the
				// object often can keep the returned reference instead of reading Instance again.
				return global::Java.Lang.Object.GetObject<SelnelinSDK> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector delegate for getSdkHost, created on first request and reused after that.
		/// </summary>
		static Delegate cb_getSdkHost;
		static Delegate GetGetSdkHostHandler ()
		{
			if (cb_getSdkHost == null)
				cb_getSdkHost = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetSdkHost));
			return cb_getSdkHost;
		}

		/// <summary>
		/// Java-to-managed entry for getSdkHost. Its result is a string rather than an object
		/// wrapper, so it is converted differently from the other getters.
		/// </summary>
		static IntPtr n_GetSdkHost (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString converts the managed string into a new Java string local reference,
			// which Java receives as the return value.
			return JNIEnv.NewString (__this.SdkHost);
		}

		static IntPtr id_getSdkHost;
		/// <summary>
		/// Reads the host string from the Java object on every access.
		/// </summary>
		public virtual string SdkHost {
			[Register ("getSdkHost", "()Ljava/lang/String;", "GetGetSdkHostHandler")]
			get {
				if (id_getSdkHost == IntPtr.Zero)
					id_getSdkHost = JNIEnv.GetMethodID (class_ref, "getSdkHost", "()Ljava/lang/String;");
				IntPtr __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallObjectMethod (Handle, id_getSdkHost);
				else
					__ret = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSdkHost", "()Ljava/lang/String;"));
				// GetString copies the Java string into a managed string. With TransferLocalRef it
				// also releases the local reference returned by the call.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector delegate for getSearchData, built lazily like the other cb_ fields.
		/// </summary>
		static Delegate cb_getSearchData;
		static Delegate GetGetSearchDataHandler ()
		{
			if (cb_getSearchData == null)
				cb_getSearchData = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetSearchData));
			return cb_getSearchData;
		}

		/// <summary>
		/// Java-to-managed entry for getSearchData. It returns the managed property's value as a
		/// new local reference.
		/// </summary>
		static IntPtr n_GetSearchData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SearchData);
		}

		static IntPtr id_getSearchData;
		/// <summary>
		/// Reads the current search data object from Java each time the property is read.
		/// </summary>
		public virtual global::RU.Selnelin.Core.Search.Object.SearchData SearchData {
			[Register ("getSearchData", "()Lru/selnelin/core/search/object/SearchData;", "GetGetSearchDataHandler")]
			get {
				if (id_getSearchData == IntPtr.Zero)
					id_getSearchData = JNIEnv.GetMethodID (class_ref, "getSearchData", "()Lru/selnelin/core/search/object/SearchData;");
				IntPtr __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallObjectMethod (Handle, id_getSearchData);
				else
					__ret = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSearchData", "()Lru/selnelin/core/search/object/SearchData;"));
				// The wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector delegate for getSearchParamsOfLastSearch.
		/// </summary>
		static Delegate cb_getSearchParamsOfLastSearch;
		static Delegate GetGetSearchParamsOfLastSearchHandler ()
		{
			if (cb_getSearchParamsOfLastSearch == null)
				cb_getSearchParamsOfLastSearch = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetSearchParamsOfLastSearch));
			return cb_getSearchParamsOfLastSearch;
		}

		/// <summary>
		/// Java-to-managed entry for getSearchParamsOfLastSearch. It reads the managed property and
		/// hands Java a local reference to the result.
		/// </summary>
		static IntPtr n_GetSearchParamsOfLastSearch (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SearchParamsOfLastSearch);
		}

		static IntPtr id_getSearchParamsOfLastSearch;
		/// <summary>
		/// Fetches the search parameters object from Java on every read; the managed side keeps no
		/// copy.
		/// </summary>
		public virtual global::RU.Selnelin.Core.Search.Params.SearchParams SearchParamsOfLastSearch {
			[Register ("getSearchParamsOfLastSearch", "()Lru/selnelin/core/search/params/SearchParams;", "GetGetSearchParamsOfLastSearchHandler")]
			get {
				if (id_getSearchParamsOfLastSearch == IntPtr.Zero)
					id_getSearchParamsOfLastSearch = JNIEnv.GetMethodID (class_ref, "getSearchParamsOfLastSearch", "()Lru/selnelin/core/search/params/SearchParams;");
				IntPtr __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallObjectMethod (Handle, id_getSearchParamsOfLastSearch);
				else
					__ret = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSearchParamsOfLastSearch", "()Lru/selnelin/core/search/params/SearchParams;"));
				// The returned local reference is handed to the SearchParams wrapper.
				return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector delegate for getSearchingTicketsStatus.
		/// </summary>
		static Delegate cb_getSearchingTicketsStatus;
		static Delegate GetGetSearchingTicketsStatusHandler ()
		{
			if (cb_getSearchingTicketsStatus == null)
				cb_getSearchingTicketsStatus = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetSearchingTicketsStatus));
			return cb_getSearchingTicketsStatus;
		}

		/// <summary>
		/// Java-to-managed entry for getSearchingTicketsStatus. It mirrors n_GetBuyProcessStatus
		/// but reads SearchingTicketsStatus.
		/// </summary>
		static IntPtr n_GetSearchingTicketsStatus (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SearchingTicketsStatus);
		}

		static IntPtr id_getSearchingTicketsStatus;
		/// <summary>
		/// Returns the same status type as BuyProcessStatus but reads it from a different Java
		/// getter, getSearchingTicketsStatus.
		/// </summary>
		public virtual global::RU.Selnelin.Core.Search.SelnelinSearchStatus SearchingTicketsStatus {
			[Register ("getSearchingTicketsStatus", "()Lru/selnelin/core/search/SelnelinSearchStatus;", "GetGetSearchingTicketsStatusHandler")]
			get {
				if (id_getSearchingTicketsStatus == IntPtr.Zero)
					id_getSearchingTicketsStatus = JNIEnv.GetMethodID (class_ref, "getSearchingTicketsStatus", "()Lru/selnelin/core/search/SelnelinSearchStatus;");
				IntPtr __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallObjectMethod (Handle, id_getSearchingTicketsStatus);
				else
					__ret = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSearchingTicketsStatus", "()Lru/selnelin/core/search/SelnelinSearchStatus;"));
				// The wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.SelnelinSearchStatus> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector delegate for getTicketsSearchDurationSec.
		/// </summary>
		static Delegate cb_getTicketsSearchDurationSec;
		static Delegate GetGetTicketsSearchDurationSecHandler ()
		{
			if (cb_getTicketsSearchDurationSec == null)
				cb_getTicketsSearchDurationSec = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetTicketsSearchDurationSec));
			return cb_getTicketsSearchDurationSec;
		}

		/// <summary>
		/// Java-to-managed entry. The managed property already returns a Java.Lang.Integer, so it
		/// is passed back as an object handle without unboxing.
		/// </summary>
		static IntPtr n_GetTicketsSearchDurationSec (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TicketsSearchDurationSec);
		}

		static IntPtr id_getTicketsSearchDurationSec;
		/// <summary>
		/// Typed as a boxed Java.Lang.Integer, matching the ()Ljava/lang/Integer; signature, rather
		/// than as an int. Callers get an object and read the number through it, for example with
		/// IntValue().
		/// </summary>
		public virtual global::Java.Lang.Integer TicketsSearchDurationSec {
			[Register ("getTicketsSearchDurationSec", "()Ljava/lang/Integer;", "GetGetTicketsSearchDurationSecHandler")]
			get {
				if (id_getTicketsSearchDurationSec == IntPtr.Zero)
					id_getTicketsSearchDurationSec = JNIEnv.GetMethodID (class_ref, "getTicketsSearchDurationSec", "()Ljava/lang/Integer;");
				IntPtr __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallObjectMethod (Handle, id_getTicketsSearchDurationSec);
				else
					__ret = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTicketsSearchDurationSec", "()Ljava/lang/Integer;"));
				// GetObject wraps the returned Integer reference and takes ownership of the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector delegate for getTicketsSearchListener.
		/// </summary>
		static Delegate cb_getTicketsSearchListener;
		static Delegate GetGetTicketsSearchListenerHandler ()
		{
			if (cb_getTicketsSearchListener == null)
				cb_getTicketsSearchListener = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetTicketsSearchListener));
			return cb_getTicketsSearchListener;
		}

		/// <summary>
		/// Java-to-managed entry. It returns the interface value from the managed property as a
		/// local reference.
		/// </summary>
		static IntPtr n_GetTicketsSearchListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TicketsSearchListener);
		}

		static IntPtr id_getTicketsSearchListener;
		/// <summary>
		/// Returns the tickets-search listener held on the Java side, typed as the managed
		/// ISearchListener interface. GetObject produces a wrapper through which the Java object
		/// can be used via that interface.
		/// </summary>
		public virtual global::RU.Selnelin.Core.Search.Searching.ISearchListener TicketsSearchListener {
			[Register ("getTicketsSearchListener", "()Lru/selnelin/core/search/searching/SearchListener;", "GetGetTicketsSearchListenerHandler")]
			get {
				if (id_getTicketsSearchListener == IntPtr.Zero)
					id_getTicketsSearchListener = JNIEnv.GetMethodID (class_ref, "getTicketsSearchListener", "()Lru/selnelin/core/search/searching/SearchListener;");
				IntPtr __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallObjectMethod (Handle, id_getTicketsSearchListener);
				else
					__ret = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTicketsSearchListener", "()Lru/selnelin/core/search/searching/SearchListener;"));
				// Ownership of the returned local reference passes to the interface wrapper.
				return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Searching.ISearchListener> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector delegate for cancelBuyProcess.
		/// </summary>
		static Delegate cb_cancelBuyProcess;
		static Delegate GetCancelBuyProcessHandler ()
		{
			if (cb_cancelBuyProcess == null)
				cb_cancelBuyProcess = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_V (n_CancelBuyProcess));
			return cb_cancelBuyProcess;
		}

		/// <summary>
		/// Java-to-managed entry for cancelBuyProcess. It forwards to the managed method so a
		/// subclass override runs.
		/// </summary>
		static void n_CancelBuyProcess (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelBuyProcess ();
		}

		static IntPtr id_cancelBuyProcess;
		/// <summary>
		/// Calls the Java cancelBuyProcess. It takes no arguments, so no JValue array is built.
		/// </summary>
		[Register ("cancelBuyProcess", "()V", "GetCancelBuyProcessHandler")]
		public virtual void CancelBuyProcess ()
		{
			if (id_cancelBuyProcess == IntPtr.Zero)
				id_cancelBuyProcess = JNIEnv.GetMethodID (class_ref, "cancelBuyProcess", "()V");
			// As in the getters, an exact-type match dispatches virtually through the cached ID,
			// and a managed subclass goes to the Java implementation directly.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_cancelBuyProcess);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cancelBuyProcess", "()V"));
		}

		/// <summary>
		/// Connector delegate for cancelPlacesSearch.
		/// </summary>
		static Delegate cb_cancelPlacesSearch;
		static Delegate GetCancelPlacesSearchHandler ()
		{
			if (cb_cancelPlacesSearch == null)
				cb_cancelPlacesSearch = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_V (n_CancelPlacesSearch));
			return cb_cancelPlacesSearch;
		}

		/// <summary>
		/// Java-to-managed entry for cancelPlacesSearch.
		/// </summary>
		static void n_CancelPlacesSearch (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelPlacesSearch ();
		}

		static IntPtr id_cancelPlacesSearch;
		/// <summary>
		/// Calls the Java cancelPlacesSearch with no arguments and no return value.
		/// </summary>
		[Register ("cancelPlacesSearch", "()V", "GetCancelPlacesSearchHandler")]
		public virtual void CancelPlacesSearch ()
		{
			if (id_cancelPlacesSearch == IntPtr.Zero)
				id_cancelPlacesSearch = JNIEnv.GetMethodID (class_ref, "cancelPlacesSearch", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_cancelPlacesSearch);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cancelPlacesSearch", "()V"));
		}

		/// <summary>
		/// Connector delegate for cancelTicketsSearch.
		/// </summary>
		static Delegate cb_cancelTicketsSearch;
		static Delegate GetCancelTicketsSearchHandler ()
		{
			if (cb_cancelTicketsSearch == null)
				cb_cancelTicketsSearch = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_V (n_CancelTicketsSearch));
			return cb_cancelTicketsSearch;
		}

		/// <summary>
		/// Java-to-managed entry for cancelTicketsSearch.
		/// </summary>
		static void n_CancelTicketsSearch (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelTicketsSearch ();
		}

		static IntPtr id_cancelTicketsSearch;
		/// <summary>
		/// Calls the Java cancelTicketsSearch with no arguments and no return value.
		/// </summary>
		[Register ("cancelTicketsSearch", "()V", "GetCancelTicketsSearchHandler")]
		public virtual void CancelTicketsSearch ()
		{
			if (id_cancelTicketsSearch == IntPtr.Zero)
				id_cancelTicketsSearch = JNIEnv.GetMethodID (class_ref, "cancelTicketsSearch", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_cancelTicketsSearch);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cancelTicketsSearch", "()V"));
		}

		/// <summary>
		/// Connector delegate for the two-argument getNearestPlaces overload. The long suffix
		/// encodes the Java parameter types so that it stays distinct from the one-argument
		/// overload's field.
		/// </summary>
		static Delegate cb_getNearestPlaces_Ljava_lang_String_Lru_selnelin_core_places_OnNearestPlacesListener_;
		static Delegate GetGetNearestPlaces_Ljava_lang_String_Lru_selnelin_core_places_OnNearestPlacesListener_Handler ()
		{
			if (cb_getNearestPlaces_Ljava_lang_String_Lru_selnelin_core_places_OnNearestPlacesListener_ == null)
				cb_getNearestPlaces_Ljava_lang_String_Lru_selnelin_core_places_OnNearestPlacesListener_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLL_V (n_GetNearestPlaces_Ljava_lang_String_Lru_selnelin_core_places_OnNearestPlacesListener_));
			return cb_getNearestPlaces_Ljava_lang_String_Lru_selnelin_core_places_OnNearestPlacesListener_;
		}

		/// <summary>
		/// Java-to-managed entry for getNearestPlaces(String, OnNearestPlacesListener). Both
		/// arguments arrive as raw handles and are wrapped before the managed overload is called.
		/// </summary>
		static void n_GetNearestPlaces_Ljava_lang_String_Lru_selnelin_core_places_OnNearestPlacesListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_locale, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString with DoNotTransfer copies the Java string into a managed string but leaves
			// the caller's reference untouched.
			var locale = JNIEnv.GetString (native_locale, JniHandleOwnership.DoNotTransfer);
			// The listener handle is wrapped as the managed interface without taking ownership of
			// it.
			var listener = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Places.IOnNearestPlacesListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.GetNearestPlaces (locale, listener);
		}

		static IntPtr id_getNearestPlaces_Ljava_lang_String_Lru_selnelin_core_places_OnNearestPlacesListener_;
		/// <summary>
		/// Overload that passes a locale string along with the listener. The Java side receives
		/// both in the order given by the signature.
		/// </summary>
		[Register ("getNearestPlaces", "(Ljava/lang/String;Lru/selnelin/core/places/OnNearestPlacesListener;)V", "GetGetNearestPlaces_Ljava_lang_String_Lru_selnelin_core_places_OnNearestPlacesListener_Handler")]
		public virtual unsafe void GetNearestPlaces (string locale, global::RU.Selnelin.Core.Places.IOnNearestPlacesListener listener)
		{
			if (id_getNearestPlaces_Ljava_lang_String_Lru_selnelin_core_places_OnNearestPlacesListener_ == IntPtr.Zero)
				id_getNearestPlaces_Ljava_lang_String_Lru_selnelin_core_places_OnNearestPlacesListener_ = JNIEnv.GetMethodID (class_ref, "getNearestPlaces", "(Ljava/lang/String;Lru/selnelin/core/places/OnNearestPlacesListener;)V");
			// Creates a Java string local reference for locale. Nothing else owns it, so the
			// finally block below must free it.
			IntPtr native_locale = JNIEnv.NewString (locale);
			try {
				// stackalloc places the two JValue slots on the stack for the duration of the
				// call. The slots hold raw handles, and their order must match the Java signature:
				// locale at index 0, listener at index 1.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_locale);
				// The cast to IJavaObject makes JValue take the listener's Java peer handle
				// instead of treating it as a managed object.
				__args [1] = new JValue ((IJavaObject) listener);
				// The argument array is shared by both branches; only the dispatch kind differs.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_getNearestPlaces_Ljava_lang_String_Lru_selnelin_core_places_OnNearestPlacesListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNearestPlaces", "(Ljava/lang/String;Lru/selnelin/core/places/OnNearestPlacesListener;)V"), __args);
			} finally {
				// Runs even when the Java call throws, so the local reference created above is
				// released on every path.
				JNIEnv.DeleteLocalRef (native_locale);
				// Keeps the managed listener reachable until the call has returned. __args holds
				// only its raw handle, and an unreachable wrapper could otherwise be collected
				// while Java is still using the peer.
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Connector delegate for the one-argument getNearestPlaces overload.
		/// </summary>
		static Delegate cb_getNearestPlaces_Lru_selnelin_core_places_OnNearestPlacesListener_;
		static Delegate GetGetNearestPlaces_Lru_selnelin_core_places_OnNearestPlacesListener_Handler ()
		{
			if (cb_getNearestPlaces_Lru_selnelin_core_places_OnNearestPlacesListener_ == null)
				cb_getNearestPlaces_Lru_selnelin_core_places_OnNearestPlacesListener_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_GetNearestPlaces_Lru_selnelin_core_places_OnNearestPlacesListener_));
			return cb_getNearestPlaces_Lru_selnelin_core_places_OnNearestPlacesListener_;
		}

		/// <summary>
		/// Java-to-managed entry for getNearestPlaces(OnNearestPlacesListener).
		/// </summary>
		static void n_GetNearestPlaces_Lru_selnelin_core_places_OnNearestPlacesListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Places.IOnNearestPlacesListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.GetNearestPlaces (listener);
		}

		static IntPtr id_getNearestPlaces_Lru_selnelin_core_places_OnNearestPlacesListener_;
		/// <summary>
		/// Overload without a locale. It passes only the listener, so no string reference needs
		/// freeing and no try/finally is used.
		/// </summary>
		[Register ("getNearestPlaces", "(Lru/selnelin/core/places/OnNearestPlacesListener;)V", "GetGetNearestPlaces_Lru_selnelin_core_places_OnNearestPlacesListener_Handler")]
		public virtual unsafe void GetNearestPlaces (global::RU.Selnelin.Core.Places.IOnNearestPlacesListener listener)
		{
			if (id_getNearestPlaces_Lru_selnelin_core_places_OnNearestPlacesListener_ == IntPtr.Zero)
				id_getNearestPlaces_Lru_selnelin_core_places_OnNearestPlacesListener_ = JNIEnv.GetMethodID (class_ref, "getNearestPlaces", "(Lru/selnelin/core/places/OnNearestPlacesListener;)V");
			// A single JValue slot matches the single listener parameter in the signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((IJavaObject) listener);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_getNearestPlaces_Lru_selnelin_core_places_OnNearestPlacesListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNearestPlaces", "(Lru/selnelin/core/places/OnNearestPlacesListener;)V"), __args);
			// Keeps the listener alive until after the Java call, for the same reason as in the
			// two-argument overload.
			GC.KeepAlive (listener);
		}

		/// <summary>
		/// Connector delegate for init(Context, SdkConfig).
		/// </summary>
		static Delegate cb_init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_;
		static Delegate GetInit_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_Handler ()
		{
			if (cb_init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_ == null)
				cb_init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLL_V (n_Init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_));
			return cb_init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_;
		}

		/// <summary>
		/// Java-to-managed entry for init. It wraps the context and configuration handles and calls
		/// the managed Init.
		/// </summary>
		static void n_Init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkConfig)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var sdkConfig = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Identification.SdkConfig> (native_sdkConfig, JniHandleOwnership.DoNotTransfer);
			__this.Init (context, sdkConfig);
		}

		static IntPtr id_init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_;
		/// <summary>
		/// Passes an Android Context and an SdkConfig to the Java init method. Both are Java
		/// objects already, so only their handles are copied into the argument array.
		/// </summary>
		[Register ("init", "(Landroid/content/Context;Lru/selnelin/core/identification/SdkConfig;)V", "GetInit_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_Handler")]
		public virtual unsafe void Init (global::Android.Content.Context context, global::RU.Selnelin.Core.Identification.SdkConfig sdkConfig)
		{
			if (id_init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_ == IntPtr.Zero)
				id_init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_ = JNIEnv.GetMethodID (class_ref, "init", "(Landroid/content/Context;Lru/selnelin/core/identification/SdkConfig;)V");
			// Two slots: context at index 0 and sdkConfig at index 1, in the order of the Java
			// signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((IJavaObject) context);
			__args [1] = new JValue ((IJavaObject) sdkConfig);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "init", "(Landroid/content/Context;Lru/selnelin/core/identification/SdkConfig;)V"), __args);
			// Both arguments are kept reachable past the call because the array holds only their
			// handles. No local reference is created here, so there is nothing to delete.
			GC.KeepAlive (context);
			GC.KeepAlive (sdkConfig);
		}

		/// <summary>
		/// Connector delegate for the one-argument setOnBuyProcessListener.
		/// </summary>
		static Delegate cb_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_;
		static Delegate GetSetOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Handler ()
		{
			if (cb_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_ == null)
				cb_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_SetOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_));
			return cb_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_;
		}

		/// <summary>
		/// Java-to-managed entry for setOnBuyProcessListener(BuyProcessListener).
		/// </summary>
		static void n_SetOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnBuyProcessListener (listener);
		}

		static IntPtr id_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_;
		/// <summary>
		/// Sets the buy-process listener on the Java object. The add and remove accessors of
		/// Canceled, Error and Success also call this overload, so a direct call and those events
		/// go through the same Java setter.
		/// </summary>
		[Register ("setOnBuyProcessListener", "(Lru/selnelin/core/buy/query/BuyProcessListener;)V", "GetSetOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Handler")]
		public virtual unsafe void SetOnBuyProcessListener (global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener listener)
		{
			if (id_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_ == IntPtr.Zero)
				id_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_ = JNIEnv.GetMethodID (class_ref, "setOnBuyProcessListener", "(Lru/selnelin/core/buy/query/BuyProcessListener;)V");
			JValue* __args = stackalloc JValue [1];
			// The listener handle is taken through IJavaObject. The remove accessors pass null
			// here to clear the listener.
			__args [0] = new JValue ((IJavaObject) listener);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnBuyProcessListener", "(Lru/selnelin/core/buy/query/BuyProcessListener;)V"), __args);
			// Keeps the listener reachable until the Java setter has returned.
			GC.KeepAlive (listener);
		}

		/// <summary>
		/// Connector delegate for the two-argument overload. The trailing Z in the name marks the
		/// extra Java boolean parameter.
		/// </summary>
		static Delegate cb_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z;
		static Delegate GetSetOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_ZHandler ()
		{
			if (cb_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z == null)
				cb_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLZ_V (n_SetOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z));
			return cb_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z;
		}

		/// <summary>
		/// The boolean arrives already converted to a managed bool, so only the listener needs
		/// wrapping.
		/// </summary>
		static void n_SetOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_listener, bool shouldResendResultIfFinished)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnBuyProcessListener (listener, shouldResendResultIfFinished);
		}

		static IntPtr id_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z;
		/// <summary>
		/// Overload that also passes shouldResendResultIfFinished through to Java unchanged.
		/// </summary>
		[Register ("setOnBuyProcessListener", "(Lru/selnelin/core/buy/query/BuyProcessListener;Z)V", "GetSetOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_ZHandler")]
		public virtual unsafe void SetOnBuyProcessListener (RU.Selnelin.Core.Buy.Query.IBuyProcessListener listener, bool shouldResendResultIfFinished)
		{
			if (id_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z == IntPtr.Zero)
				id_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z = JNIEnv.GetMethodID (class_ref, "setOnBuyProcessListener", "(Lru/selnelin/core/buy/query/BuyProcessListener;Z)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((IJavaObject) listener);
			// A bool goes straight into its JValue slot; it has no handle, so no KeepAlive is
			// needed for it.
			__args [1] = new JValue (shouldResendResultIfFinished);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnBuyProcessListener", "(Lru/selnelin/core/buy/query/BuyProcessListener;Z)V"), __args);
			// Only the listener needs to stay reachable across the call.
			GC.KeepAlive (listener);
		}

		/// <summary>
		/// Connector delegate for setOnSearchPlacesListener.
		/// </summary>
		static Delegate cb_setOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_;
		static Delegate GetSetOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_Handler ()
		{
			if (cb_setOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ == null)
				cb_setOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_SetOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_));
			return cb_setOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_;
		}

		/// <summary>
		/// Java-to-managed entry for setOnSearchPlacesListener.
		/// </summary>
		static void n_SetOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search_airports.Interfaces.IOnSearchPlacesListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnSearchPlacesListener (listener);
		}

		static IntPtr id_setOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_;
		/// <summary>
		/// Passes a places-search listener to the Java setter.
		/// </summary>
		[Register ("setOnSearchPlacesListener", "(Lru/selnelin/core/search_airports/interfaces/OnSearchPlacesListener;)V", "GetSetOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_Handler")]
		public virtual unsafe void SetOnSearchPlacesListener (global::RU.Selnelin.Core.Search_airports.Interfaces.IOnSearchPlacesListener listener)
		{
			if (id_setOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ == IntPtr.Zero)
				id_setOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ = JNIEnv.GetMethodID (class_ref, "setOnSearchPlacesListener", "(Lru/selnelin/core/search_airports/interfaces/OnSearchPlacesListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((IJavaObject) listener);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnSearchPlacesListener", "(Lru/selnelin/core/search_airports/interfaces/OnSearchPlacesListener;)V"), __args);
			// Keeps the listener reachable until the setter returns.
			GC.KeepAlive (listener);
		}

		/// <summary>
		/// Connector delegate for setOnTicketsSearchListener.
		/// </summary>
		static Delegate cb_setOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_;
		static Delegate GetSetOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_Handler ()
		{
			if (cb_setOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_ == null)
				cb_setOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_SetOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_));
			return cb_setOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_;
		}

		/// <summary>
		/// Java-to-managed entry for setOnTicketsSearchListener.
		/// </summary>
		static void n_SetOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Searching.ISearchListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnTicketsSearchListener (listener);
		}

		static IntPtr id_setOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_;
		/// <summary>
		/// Passes a tickets-search listener to the Java setter. The value can be read back through
		/// TicketsSearchListener.
		/// </summary>
		[Register ("setOnTicketsSearchListener", "(Lru/selnelin/core/search/searching/SearchListener;)V", "GetSetOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_Handler")]
		public virtual unsafe void SetOnTicketsSearchListener (global::RU.Selnelin.Core.Search.Searching.ISearchListener listener)
		{
			if (id_setOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_ == IntPtr.Zero)
				id_setOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_ = JNIEnv.GetMethodID (class_ref, "setOnTicketsSearchListener", "(Lru/selnelin/core/search/searching/SearchListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((IJavaObject) listener);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnTicketsSearchListener", "(Lru/selnelin/core/search/searching/SearchListener;)V"), __args);
			// Keeps the listener reachable until the setter returns.
			GC.KeepAlive (listener);
		}

		/// <summary>
		/// Connector delegate for the four-argument startBuyProcess overload.
		/// </summary>
		static Delegate cb_startBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_;
		static Delegate GetStartBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_Handler ()
		{
			if (cb_startBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ == null)
				cb_startBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLLLL_V (n_StartBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_));
			return cb_startBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_;
		}

		/// <summary>
		/// Java-to-managed entry for this startBuyProcess overload. It wraps each handle, copies
		/// the gate key string, and calls the managed method.
		/// </summary>
		static void n_StartBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_buyParams, IntPtr native_searchParams, IntPtr native_gateKey, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var buyParams = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Params.BuyParams> (native_buyParams, JniHandleOwnership.DoNotTransfer);
			var searchParams = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (native_searchParams, JniHandleOwnership.DoNotTransfer);
			// The gate key string is copied without taking over the caller's reference.
			var gateKey = JNIEnv.GetString (native_gateKey, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.StartBuyProcess (buyParams, searchParams, gateKey, listener);
		}

		static IntPtr id_startBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_;
		/// <summary>
		/// Starts a buy process from explicit BuyParams and SearchParams plus a gate key. The
		/// listener is passed as an argument to this call, separately from the setter overloads.
		/// </summary>
		[Register ("startBuyProcess", "(Lru/selnelin/core/buy/params/BuyParams;Lru/selnelin/core/search/params/SearchParams;Ljava/lang/String;Lru/selnelin/core/buy/query/BuyProcessListener;)V", "GetStartBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_Handler")]
		public virtual unsafe void StartBuyProcess (global::RU.Selnelin.Core.Buy.Params.BuyParams buyParams, global::RU.Selnelin.Core.Search.Params.SearchParams searchParams, string gateKey, global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener listener)
		{
			if (id_startBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ == IntPtr.Zero)
				id_startBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ = JNIEnv.GetMethodID (class_ref, "startBuyProcess", "(Lru/selnelin/core/buy/params/BuyParams;Lru/selnelin/core/search/params/SearchParams;Ljava/lang/String;Lru/selnelin/core/buy/query/BuyProcessListener;)V");
			// Creates a Java string local reference for gateKey. It is freed in finally because
			// nothing else releases it.
			IntPtr native_gateKey = JNIEnv.NewString (gateKey);
			try {
				// Four slots in signature order: buyParams, searchParams, the gate key string,
				// then listener.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue ((IJavaObject) buyParams);
				__args [1] = new JValue ((IJavaObject) searchParams);
				__args [2] = new JValue (native_gateKey);
				__args [3] = new JValue ((IJavaObject) listener);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_startBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startBuyProcess", "(Lru/selnelin/core/buy/params/BuyParams;Lru/selnelin/core/search/params/SearchParams;Ljava/lang/String;Lru/selnelin/core/buy/query/BuyProcessListener;)V"), __args);
			} finally {
				// Deleting the gate key's local reference in finally means it is released even
				// when the Java call throws.
				JNIEnv.DeleteLocalRef (native_gateKey);
				// The three object arguments are kept reachable until the call ends, because
				// __args holds only their raw handles.
				GC.KeepAlive (buyParams);
				GC.KeepAlive (searchParams);
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Connector delegate for the three-argument startBuyProcess overload that takes a
		/// Proposal.
		/// </summary>
		static Delegate cb_startBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_;
		static Delegate GetStartBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_Handler ()
		{
			if (cb_startBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ == null)
				cb_startBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLLL_V (n_StartBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_));
			return cb_startBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_;
		}

		/// <summary>
		/// Java-to-managed entry for startBuyProcess(Proposal, String, BuyProcessListener).
		/// </summary>
		static void n_StartBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_proposal, IntPtr native_gateKey, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var proposal = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.Proposal> (native_proposal, JniHandleOwnership.DoNotTransfer);
			var gateKey = JNIEnv.GetString (native_gateKey, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.StartBuyProcess (proposal, gateKey, listener);
		}

		static IntPtr id_startBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_;
		/// <summary>
		/// Starts a buy process from a single Proposal instead of separate BuyParams and
		/// SearchParams. The gate key and listener are handled as in the four-argument overload.
		/// </summary>
		[Register ("startBuyProcess", "(Lru/selnelin/core/search/object/Proposal;Ljava/lang/String;Lru/selnelin/core/buy/query/BuyProcessListener;)V", "GetStartBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_Handler")]
		public virtual unsafe void StartBuyProcess (global::RU.Selnelin.Core.Search.Object.Proposal proposal, string gateKey, global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener listener)
		{
			if (id_startBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ == IntPtr.Zero)
				id_startBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ = JNIEnv.GetMethodID (class_ref, "startBuyProcess", "(Lru/selnelin/core/search/object/Proposal;Ljava/lang/String;Lru/selnelin/core/buy/query/BuyProcessListener;)V");
			// Local reference for the gate key, released in the finally block below.
			IntPtr native_gateKey = JNIEnv.NewString (gateKey);
			try {
				// Three slots: proposal at index 0, the gate key at index 1, listener at index 2.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue ((IJavaObject) proposal);
				__args [1] = new JValue (native_gateKey);
				__args [2] = new JValue ((IJavaObject) listener);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_startBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startBuyProcess", "(Lru/selnelin/core/search/object/Proposal;Ljava/lang/String;Lru/selnelin/core/buy/query/BuyProcessListener;)V"), __args);
			} finally {
				// Frees the string reference on every path, including when the call throws.
				JNIEnv.DeleteLocalRef (native_gateKey);
				// Keeps the proposal and listener reachable until after the call.
				GC.KeepAlive (proposal);
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Connector delegate for startPlacesSearch.
		/// </summary>
		static Delegate cb_startPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_;
		static Delegate GetStartPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_Handler ()
		{
			if (cb_startPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ == null)
				cb_startPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLL_V (n_StartPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_));
			return cb_startPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_;
		}

		/// <summary>
		/// Java-to-managed entry for startPlacesSearch. It wraps the name-search parameters and the
		/// listener.
		/// </summary>
		static void n_StartPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchByNameParams, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var searchByNameParams = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search_airports.Params.SearchByNameParams> (native_searchByNameParams, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search_airports.Interfaces.IOnSearchPlacesListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.StartPlacesSearch (searchByNameParams, listener);
		}

		static IntPtr id_startPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_;
		/// <summary>
		/// Starts a places search from SearchByNameParams and reports to the given listener. Both
		/// arguments are Java objects, so no strings are converted and no try/finally is needed.
		/// </summary>
		[Register ("startPlacesSearch", "(Lru/selnelin/core/search_airports/params/SearchByNameParams;Lru/selnelin/core/search_airports/interfaces/OnSearchPlacesListener;)V", "GetStartPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_Handler")]
		public virtual unsafe void StartPlacesSearch (global::RU.Selnelin.Core.Search_airports.Params.SearchByNameParams searchByNameParams, global::RU.Selnelin.Core.Search_airports.Interfaces.IOnSearchPlacesListener listener)
		{
			if (id_startPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ == IntPtr.Zero)
				id_startPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ = JNIEnv.GetMethodID (class_ref, "startPlacesSearch", "(Lru/selnelin/core/search_airports/params/SearchByNameParams;Lru/selnelin/core/search_airports/interfaces/OnSearchPlacesListener;)V");
			// Two slots: the search parameters first, then the listener.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((IJavaObject) searchByNameParams);
			__args [1] = new JValue ((IJavaObject) listener);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_startPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startPlacesSearch", "(Lru/selnelin/core/search_airports/params/SearchByNameParams;Lru/selnelin/core/search_airports/interfaces/OnSearchPlacesListener;)V"), __args);
			// Both arguments stay reachable until the Java call has returned.
			GC.KeepAlive (searchByNameParams);
			GC.KeepAlive (listener);
		}

		/// <summary>
		/// Connector delegate for startTicketsSearch.
		/// </summary>
		static Delegate cb_startTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_;
		static Delegate GetStartTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_Handler ()
		{
			if (cb_startTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_ == null)
				cb_startTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLL_V (n_StartTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_));
			return cb_startTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_;
		}

		/// <summary>
		/// Java-to-managed entry for startTicketsSearch.
		/// </summary>
		static void n_StartTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchParams, IntPtr native_searchListener)
		{
			var __this = global::Java.Lang.Object.GetObject<SelnelinSDK> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var searchParams = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (native_searchParams, JniHandleOwnership.DoNotTransfer);
			var searchListener = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Searching.ISearchListener> (native_searchListener, JniHandleOwnership.DoNotTransfer);
			__this.StartTicketsSearch (searchParams, searchListener);
		}

		static IntPtr id_startTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_;
		/// <summary>
		/// Starts a tickets search with the given parameters and listener. The Java side's results
		/// can later be read through SearchData, SearchParamsOfLastSearch and
		/// SearchingTicketsStatus.
		/// </summary>
		[Register ("startTicketsSearch", "(Lru/selnelin/core/search/params/SearchParams;Lru/selnelin/core/search/searching/SearchListener;)V", "GetStartTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_Handler")]
		public virtual unsafe void StartTicketsSearch (global::RU.Selnelin.Core.Search.Params.SearchParams searchParams, global::RU.Selnelin.Core.Search.Searching.ISearchListener searchListener)
		{
			if (id_startTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_ == IntPtr.Zero)
				id_startTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_ = JNIEnv.GetMethodID (class_ref, "startTicketsSearch", "(Lru/selnelin/core/search/params/SearchParams;Lru/selnelin/core/search/searching/SearchListener;)V");
			// Two slots in signature order: searchParams, then searchListener.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((IJavaObject) searchParams);
			__args [1] = new JValue ((IJavaObject) searchListener);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_startTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startTicketsSearch", "(Lru/selnelin/core/search/params/SearchParams;Lru/selnelin/core/search/searching/SearchListener;)V"), __args);
			// Keeps both arguments reachable past the call, since the array holds only handles.
			GC.KeepAlive (searchParams);
			GC.KeepAlive (searchListener);
		}

		/// <summary>
		/// Weak reference to the single IBuyProcessListenerImplementor shared by Canceled, Error
		/// and Success. Because it is weak, this field alone does not keep the implementor alive.
		/// The add accessors create and install a new implementor when none is live.
		/// </summary>
		WeakReference weak_implementor_SetOnBuyProcessListener;

		/// <summary>
		/// Factory passed to AddEventHandler. It builds the implementor with this object, which
		/// then appears as the sender in event callbacks.
		/// </summary>
		global::RU.Selnelin.Core.Buy.Query.IBuyProcessListenerImplementor __CreateIBuyProcessListenerImplementor ()
		{
			return new global::RU.Selnelin.Core.Buy.Query.IBuyProcessListenerImplementor (this);
		}

		// Metadata.xml XPath event reference: path="/api/package[@name='ru.selnelin.core']/class[@name='SelnelinSDK']/event[@name='Canceled' or @name='Error' or @name='Success']"
		public event EventHandler Canceled {
			// If the weak reference holds a live implementor, it is reused. Otherwise one is
			// created through the factory, passed to SetOnBuyProcessListener and stored in the
			// weak reference. In both cases value is then attached to OnCanceledHandler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener, global::RU.Selnelin.Core.Buy.Query.IBuyProcessListenerImplementor>(
						ref weak_implementor_SetOnBuyProcessListener,
						__CreateIBuyProcessListenerImplementor,
						SetOnBuyProcessListener,
						__h => __h.OnCanceledHandler += value);
			}
			// Detaches value from OnCanceledHandler. SetOnBuyProcessListener(null) is called only
			// when __IsEmpty reports no handlers left across all three events. For example, with
			// Canceled and Error subscribed, removing the Canceled handler leaves the Java
			// listener set, and removing Error afterwards clears it.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener, global::RU.Selnelin.Core.Buy.Query.IBuyProcessListenerImplementor>(
						ref weak_implementor_SetOnBuyProcessListener,
						global::RU.Selnelin.Core.Buy.Query.IBuyProcessListenerImplementor.__IsEmpty,
						v => SetOnBuyProcessListener (null),
						__h => __h.OnCanceledHandler -= value);
			}
		}

		// Metadata.xml XPath event reference: path="/api/package[@name='ru.selnelin.core']/class[@name='SelnelinSDK']/event[@name='Canceled' or @name='Error' or @name='Success']"
		public event EventHandler<global::RU.Selnelin.Core.Buy.Query.ErrorEventArgs> Error {
			// Uses the same weak reference and factory as Canceled, so subscribing to Error after
			// Canceled reuses the listener already installed instead of replacing it.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener, global::RU.Selnelin.Core.Buy.Query.IBuyProcessListenerImplementor>(
						ref weak_implementor_SetOnBuyProcessListener,
						__CreateIBuyProcessListenerImplementor,
						SetOnBuyProcessListener,
						__h => __h.OnErrorHandler += value);
			}
			// Detaches value from OnErrorHandler; the Java listener is cleared only once no
			// handler of any of the three events remains.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener, global::RU.Selnelin.Core.Buy.Query.IBuyProcessListenerImplementor>(
						ref weak_implementor_SetOnBuyProcessListener,
						global::RU.Selnelin.Core.Buy.Query.IBuyProcessListenerImplementor.__IsEmpty,
						v => SetOnBuyProcessListener (null),
						__h => __h.OnErrorHandler -= value);
			}
		}

		// Metadata.xml XPath event reference: path="/api/package[@name='ru.selnelin.core']/class[@name='SelnelinSDK']/event[@name='Canceled' or @name='Error' or @name='Success']"
		public event EventHandler<global::RU.Selnelin.Core.Buy.Query.SuccessEventArgs> Success {
			// Attaches value to OnSuccessHandler on the shared implementor, creating and
			// installing the implementor first if none is live.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener, global::RU.Selnelin.Core.Buy.Query.IBuyProcessListenerImplementor>(
						ref weak_implementor_SetOnBuyProcessListener,
						__CreateIBuyProcessListenerImplementor,
						SetOnBuyProcessListener,
						__h => __h.OnSuccessHandler += value);
			}
			// Detaches value from OnSuccessHandler, with the same rule for clearing the Java
			// listener as the other two events.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener, global::RU.Selnelin.Core.Buy.Query.IBuyProcessListenerImplementor>(
						ref weak_implementor_SetOnBuyProcessListener,
						global::RU.Selnelin.Core.Buy.Query.IBuyProcessListenerImplementor.__IsEmpty,
						v => SetOnBuyProcessListener (null),
						__h => __h.OnSuccessHandler -= value);
			}
		}
	}
}
