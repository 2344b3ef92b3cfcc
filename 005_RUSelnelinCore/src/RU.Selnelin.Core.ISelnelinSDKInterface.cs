/*
 * Lets managed code drive a Java object that implements the Java interface
 * ru/selnelin/core/SelnelinSDKInterface through JNI, and lets Java call back into a managed
 * implementation of the same members. The constructor checks the handle against the interface
 * class, then keeps a global reference to the object's runtime class in class_ref. Each outgoing
 * member looks up its JNI method ID against that class on first use and caches it in an instance
 * field. It then packs any arguments into a stack-allocated JValue array and calls through JNIEnv.
 * The static n_ methods run the other way: Java passes raw handles, they find or create the
 * managed peers and forward to the interface member, and the Get...Handler methods build and cache
 * the delegates that expose them. Dispose releases class_ref before the base class frees the
 * object handle.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core {

	// Metadata.xml XPath interface reference: path="/api/package[@name='ru.selnelin.core']/interface[@name='SelnelinSDKInterface']"
	[Register ("ru/selnelin/core/SelnelinSDKInterface", DoNotGenerateAcw=true)]
	internal class ISelnelinSDKInterfaceInvoker : Java.Lang.Object, ISelnelinSDKInterface {
		/// <summary>
		/// Resolved once, when the type is first used, and shared by every instance; Validate is
		/// its only reader here, and nothing in this class ever releases it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("ru/selnelin/core/SelnelinSDKInterface");

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, which is the concrete
		/// implementing class and not the interface. Method IDs are looked up against it, so each
		/// lookup reaches the implementation's actual method. It is created in the constructor, so
		/// it is non-zero before any member can run, and it goes back to zero in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a raw handle; transfer says whether this call takes over
		/// the JNI reference (and will delete it) or leaves it with the caller.
		/// </summary>
		public static ISelnelinSDKInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<RU.Selnelin.Core.ISelnelinSDKInterface> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument expression of the base constructor call, so a handle whose Java
		/// object does not implement the interface is rejected before any peer exists. The
		/// exception text names the object's real Java class, which is read from the instance
		/// itself.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf also accepts subclasses and other implementers, so any Java class
			// implementing the interface passes, not only one specific class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "ru.selnelin.core.SelnelinSDKInterface"));
			// The handle comes back unchanged, so the base constructor receives the same reference
			// and the same ownership it would have had without the check.
			return handle;
		}

		/// <summary>
		/// Deletes this wrapper's own class reference before the base class releases the object
		/// handle; the order does not matter to JNI, but both references must be freed exactly
		/// once.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset below make a repeated Dispose harmless: the second call
			// finds zero and deletes nothing.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first, so by the time this body executes Handle is known to implement the
		/// interface.
		/// </summary>
		public ISelnelinSDKInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass hands back a local reference, which stops being valid once the
			// current native frame returns.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promoting it to a global reference lets class_ref stay valid across calls and
			// threads for the life of this wrapper.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is dropped at once so that constructing many wrappers does not
			// fill the JNI local reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Tells the base Java.Lang.Object which Java class these member bindings belong to; here
		/// that is the object's runtime class held in class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Pairs with ThresholdClass: it names the managed type whose bindings apply to that class.
		/// </summary>
		protected override System.Type ThresholdType {
			get { return typeof (ISelnelinSDKInterfaceInvoker); }
		}

		/// <summary>
		/// Cached across all instances; it stays null until the handler method below first asks for
		/// it.
		/// </summary>
		static Delegate cb_getBuyProcessStatus;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and returns the same instance afterwards. Keeping
		/// it in a static field also keeps it reachable, so native code can go on calling it. The
		/// cast to _JniMarshal_PP_L fixes the native shape: environment and object pointers in, one
		/// object reference out.
		/// </summary>
		static Delegate GetGetBuyProcessStatusHandler ()
		{
			if (cb_getBuyProcessStatus == null)
				cb_getBuyProcessStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBuyProcessStatus);
			return cb_getBuyProcessStatus;
		}

		/// <summary>
		/// Entry point for a call coming from Java. native__this is borrowed from the caller, hence
		/// DoNotTransfer: the peer lookup must not delete a reference it does not own.
		/// </summary>
		static IntPtr n_GetBuyProcessStatus (IntPtr jnienv, IntPtr native__this)
		{
			RU.Selnelin.Core.ISelnelinSDKInterface __this = Java.Lang.Object.GetObject<RU.Selnelin.Core.ISelnelinSDKInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a new local reference for Java to receive; a null status
			// becomes IntPtr.Zero, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.BuyProcessStatus);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first read of BuyProcessStatus on this instance. It is an instance field
		/// because the ID depends on this instance's class_ref, and another wrapper may hold a
		/// different implementing class.
		/// </summary>
		IntPtr id_getBuyProcessStatus;
		public unsafe RU.Selnelin.Core.Search.SelnelinSearchStatus BuyProcessStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core']/interface[@name='SelnelinSDKInterface']/method[@name='getBuyProcessStatus' and count(parameter)=0]"
			get {
				// Only the first read pays for the lookup. The descriptor must match the Java
				// declaration exactly, return type included, or the lookup fails.
				if (id_getBuyProcessStatus == IntPtr.Zero)
					id_getBuyProcessStatus = JNIEnv.GetMethodID (class_ref, "getBuyProcessStatus", "()Lru/selnelin/core/search/SelnelinSearchStatus;");
				// CallObjectMethod yields a local reference; TransferLocalRef gives it to the
				// returned wrapper, which then owns and frees it. A null result from Java comes
				// back as null.
				return Java.Lang.Object.GetObject<RU.Selnelin.Core.Search.SelnelinSearchStatus> (JNIEnv.CallObjectMethod  (Handle, id_getBuyProcessStatus), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same caching scheme as cb_getBuyProcessStatus, for the SearchData getter.
		/// </summary>
		static Delegate cb_getSearchData;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate once and then reuses it for every Java-to-managed call of
		/// getSearchData.
		/// </summary>
		static Delegate GetGetSearchDataHandler ()
		{
			if (cb_getSearchData == null)
				cb_getSearchData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchData);
			return cb_getSearchData;
		}

		/// <summary>
		/// Forwards a Java call of getSearchData to the managed implementation found for
		/// native__this and returns a fresh local reference (zero for null).
		/// </summary>
		static IntPtr n_GetSearchData (IntPtr jnienv, IntPtr native__this)
		{
			RU.Selnelin.Core.ISelnelinSDKInterface __this = Java.Lang.Object.GetObject<RU.Selnelin.Core.ISelnelinSDKInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SearchData);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance, like the other id_ fields, because it is resolved against this
		/// object's class_ref.
		/// </summary>
		IntPtr id_getSearchData;
		public unsafe RU.Selnelin.Core.Search.Object.SearchData SearchData {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core']/interface[@name='SelnelinSDKInterface']/method[@name='getSearchData' and count(parameter)=0]"
			get {
				// Looks up getSearchData with a no-argument descriptor that returns a SearchData
				// object; the result is stored for later reads.
				if (id_getSearchData == IntPtr.Zero)
					id_getSearchData = JNIEnv.GetMethodID (class_ref, "getSearchData", "()Lru/selnelin/core/search/object/SearchData;");
				// The returned local reference is handed over to the wrapper, so repeated reads do
				// not pile up local references.
				return Java.Lang.Object.GetObject<RU.Selnelin.Core.Search.Object.SearchData> (JNIEnv.CallObjectMethod  (Handle, id_getSearchData), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static cache for the delegate that lets Java reach a managed SearchParamsOfLastSearch
		/// getter.
		/// </summary>
		static Delegate cb_getSearchParamsOfLastSearch;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_GetSearchParamsOfLastSearch; each later request returns the delegate
		/// built on the first one.
		/// </summary>
		static Delegate GetGetSearchParamsOfLastSearchHandler ()
		{
			if (cb_getSearchParamsOfLastSearch == null)
				cb_getSearchParamsOfLastSearch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchParamsOfLastSearch);
			return cb_getSearchParamsOfLastSearch;
		}

		/// <summary>
		/// Borrows native__this without taking ownership, reads the managed property and hands Java
		/// back a new local reference.
		/// </summary>
		static IntPtr n_GetSearchParamsOfLastSearch (IntPtr jnienv, IntPtr native__this)
		{
			RU.Selnelin.Core.ISelnelinSDKInterface __this = Java.Lang.Object.GetObject<RU.Selnelin.Core.ISelnelinSDKInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SearchParamsOfLastSearch);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until SearchParamsOfLastSearch is first read through this wrapper.
		/// </summary>
		IntPtr id_getSearchParamsOfLastSearch;
		public unsafe RU.Selnelin.Core.Search.Params.SearchParams SearchParamsOfLastSearch {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core']/interface[@name='SelnelinSDKInterface']/method[@name='getSearchParamsOfLastSearch' and count(parameter)=0]"
			get {
				// The descriptor ties this binding to a Java method with no parameters that
				// returns ru/selnelin/core/search/params/SearchParams; renaming or changing that
				// method on the Java side breaks this lookup.
				if (id_getSearchParamsOfLastSearch == IntPtr.Zero)
					id_getSearchParamsOfLastSearch = JNIEnv.GetMethodID (class_ref, "getSearchParamsOfLastSearch", "()Lru/selnelin/core/search/params/SearchParams;");
				// Ownership of the returned local reference moves to the wrapper object; null
				// stays null.
				return Java.Lang.Object.GetObject<RU.Selnelin.Core.Search.Params.SearchParams> (JNIEnv.CallObjectMethod  (Handle, id_getSearchParamsOfLastSearch), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Shared delegate cache for the SearchingTicketsStatus callback; it has the same shape as
		/// the BuyProcessStatus one and returns the same status type.
		/// </summary>
		static Delegate cb_getSearchingTicketsStatus;
#pragma warning disable 0169
		/// <summary>
		/// First call creates the delegate, later calls return the cached one.
		/// </summary>
		static Delegate GetGetSearchingTicketsStatusHandler ()
		{
			if (cb_getSearchingTicketsStatus == null)
				cb_getSearchingTicketsStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchingTicketsStatus);
			return cb_getSearchingTicketsStatus;
		}

		/// <summary>
		/// Java-to-managed path for getSearchingTicketsStatus; the status object is returned as a
		/// new local reference.
		/// </summary>
		static IntPtr n_GetSearchingTicketsStatus (IntPtr jnienv, IntPtr native__this)
		{
			RU.Selnelin.Core.ISelnelinSDKInterface __this = Java.Lang.Object.GetObject<RU.Selnelin.Core.ISelnelinSDKInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SearchingTicketsStatus);
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate from id_getBuyProcessStatus even though both return SelnelinSearchStatus, since
		/// they are different Java methods with different IDs.
		/// </summary>
		IntPtr id_getSearchingTicketsStatus;
		public unsafe RU.Selnelin.Core.Search.SelnelinSearchStatus SearchingTicketsStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core']/interface[@name='SelnelinSDKInterface']/method[@name='getSearchingTicketsStatus' and count(parameter)=0]"
			get {
				// Resolved on first read by name and descriptor against the runtime class.
				if (id_getSearchingTicketsStatus == IntPtr.Zero)
					id_getSearchingTicketsStatus = JNIEnv.GetMethodID (class_ref, "getSearchingTicketsStatus", "()Lru/selnelin/core/search/SelnelinSearchStatus;");
				// The wrapper takes over the local reference returned by CallObjectMethod.
				return Java.Lang.Object.GetObject<RU.Selnelin.Core.Search.SelnelinSearchStatus> (JNIEnv.CallObjectMethod  (Handle, id_getSearchingTicketsStatus), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches the callback delegate for the duration getter.
		/// </summary>
		static Delegate cb_getTicketsSearchDurationSec;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_GetTicketsSearchDurationSec once; a Java Integer is an object, so this uses the
		/// same object-returning shape as the other getters.
		/// </summary>
		static Delegate GetGetTicketsSearchDurationSecHandler ()
		{
			if (cb_getTicketsSearchDurationSec == null)
				cb_getTicketsSearchDurationSec = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTicketsSearchDurationSec);
			return cb_getTicketsSearchDurationSec;
		}

		/// <summary>
		/// Returns the managed Integer as a JNI reference; a null duration reaches Java as null
		/// rather than as zero.
		/// </summary>
		static IntPtr n_GetTicketsSearchDurationSec (IntPtr jnienv, IntPtr native__this)
		{
			RU.Selnelin.Core.ISelnelinSDKInterface __this = Java.Lang.Object.GetObject<RU.Selnelin.Core.ISelnelinSDKInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TicketsSearchDurationSec);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until TicketsSearchDurationSec is first read.
		/// </summary>
		IntPtr id_getTicketsSearchDurationSec;
		/// <summary>
		/// The value is a boxed Java Integer and not a C# int, so a null from Java arrives as null
		/// and callers must check before reading the number.
		/// </summary>
		public unsafe Java.Lang.Integer TicketsSearchDurationSec {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core']/interface[@name='SelnelinSDKInterface']/method[@name='getTicketsSearchDurationSec' and count(parameter)=0]"
			get {
				// The descriptor returns java/lang/Integer, which matches the boxed type of this
				// property rather than a primitive int.
				if (id_getTicketsSearchDurationSec == IntPtr.Zero)
					id_getTicketsSearchDurationSec = JNIEnv.GetMethodID (class_ref, "getTicketsSearchDurationSec", "()Ljava/lang/Integer;");
				// Wraps the returned reference as Java.Lang.Integer and takes ownership of it.
				return Java.Lang.Object.GetObject<Java.Lang.Integer> (JNIEnv.CallObjectMethod  (Handle, id_getTicketsSearchDurationSec), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the listener getter callback.
		/// </summary>
		static Delegate cb_getTicketsSearchListener;
#pragma warning disable 0169
		/// <summary>
		/// Built on first request from n_GetTicketsSearchListener and reused afterwards.
		/// </summary>
		static Delegate GetGetTicketsSearchListenerHandler ()
		{
			if (cb_getTicketsSearchListener == null)
				cb_getTicketsSearchListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTicketsSearchListener);
			return cb_getTicketsSearchListener;
		}

		/// <summary>
		/// Forwards to the managed TicketsSearchListener and converts the listener into a local JNI
		/// handle for Java.
		/// </summary>
		static IntPtr n_GetTicketsSearchListener (IntPtr jnienv, IntPtr native__this)
		{
			RU.Selnelin.Core.ISelnelinSDKInterface __this = Java.Lang.Object.GetObject<RU.Selnelin.Core.ISelnelinSDKInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TicketsSearchListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getTicketsSearchListener on this instance's class.
		/// </summary>
		IntPtr id_getTicketsSearchListener;
		/// <summary>
		/// The result is typed as the managed listener interface; the underlying Java object may be
		/// a managed-backed listener or a plain Java one.
		/// </summary>
		public unsafe RU.Selnelin.Core.Search.Searching.ISearchListener TicketsSearchListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core']/interface[@name='SelnelinSDKInterface']/method[@name='getTicketsSearchListener' and count(parameter)=0]"
			get {
				// The Java return type in the descriptor is
				// ru/selnelin/core/search/searching/SearchListener, the Java side of
				// ISearchListener.
				if (id_getTicketsSearchListener == IntPtr.Zero)
					id_getTicketsSearchListener = JNIEnv.GetMethodID (class_ref, "getTicketsSearchListener", "()Lru/selnelin/core/search/searching/SearchListener;");
				// GetObject returns an existing managed peer for the handle if there is one;
				// otherwise it creates a wrapper that calls through to Java.
				return Java.Lang.Object.GetObject<RU.Selnelin.Core.Search.Searching.ISearchListener> (JNIEnv.CallObjectMethod  (Handle, id_getTicketsSearchListener), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the void cancelBuyProcess callback.
		/// </summary>
		static Delegate cb_cancelBuyProcess;
#pragma warning disable 0169
		/// <summary>
		/// Uses _JniMarshal_PP_V: only the environment and object pointers go in and nothing comes
		/// back.
		/// </summary>
		static Delegate GetCancelBuyProcessHandler ()
		{
			if (cb_cancelBuyProcess == null)
				cb_cancelBuyProcess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelBuyProcess);
			return cb_cancelBuyProcess;
		}

		/// <summary>
		/// Looks up the managed peer for native__this and runs its CancelBuyProcess; there is
		/// nothing to convert on the way back.
		/// </summary>
		static void n_CancelBuyProcess (IntPtr jnienv, IntPtr native__this)
		{
			RU.Selnelin.Core.ISelnelinSDKInterface __this = Java.Lang.Object.GetObject<RU.Selnelin.Core.ISelnelinSDKInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelBuyProcess ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until CancelBuyProcess is first called on this wrapper.
		/// </summary>
		IntPtr id_cancelBuyProcess;
		public unsafe void CancelBuyProcess ()
		{
			// "()V" means no arguments and a void return, so the call below passes no argument
			// array.
			if (id_cancelBuyProcess == IntPtr.Zero)
				id_cancelBuyProcess = JNIEnv.GetMethodID (class_ref, "cancelBuyProcess", "()V");
			// Runs synchronously on the calling thread; whatever the Java method does, it has done
			// it by the time this returns.
			JNIEnv.CallVoidMethod (Handle, id_cancelBuyProcess);
		}

		/// <summary>
		/// Delegate cache for the cancelPlacesSearch callback.
		/// </summary>
		static Delegate cb_cancelPlacesSearch;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the void, no-argument callback and keeps it reachable in the static
		/// field.
		/// </summary>
		static Delegate GetCancelPlacesSearchHandler ()
		{
			if (cb_cancelPlacesSearch == null)
				cb_cancelPlacesSearch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelPlacesSearch);
			return cb_cancelPlacesSearch;
		}

		/// <summary>
		/// Forwards a Java call to the managed CancelPlacesSearch of the peer found for
		/// native__this.
		/// </summary>
		static void n_CancelPlacesSearch (IntPtr jnienv, IntPtr native__this)
		{
			RU.Selnelin.Core.ISelnelinSDKInterface __this = Java.Lang.Object.GetObject<RU.Selnelin.Core.ISelnelinSDKInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelPlacesSearch ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for cancelPlacesSearch.
		/// </summary>
		IntPtr id_cancelPlacesSearch;
		public unsafe void CancelPlacesSearch ()
		{
			// Resolved on first use against class_ref, so it targets the implementing class's
			// method.
			if (id_cancelPlacesSearch == IntPtr.Zero)
				id_cancelPlacesSearch = JNIEnv.GetMethodID (class_ref, "cancelPlacesSearch", "()V");
			// Calls the Java method with no arguments and waits for it to return.
			JNIEnv.CallVoidMethod (Handle, id_cancelPlacesSearch);
		}

		/// <summary>
		/// Delegate cache for the cancelTicketsSearch callback.
		/// </summary>
		static Delegate cb_cancelTicketsSearch;
#pragma warning disable 0169
		/// <summary>
		/// Builds the void callback once; later requests return it unchanged.
		/// </summary>
		static Delegate GetCancelTicketsSearchHandler ()
		{
			if (cb_cancelTicketsSearch == null)
				cb_cancelTicketsSearch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelTicketsSearch);
			return cb_cancelTicketsSearch;
		}

		/// <summary>
		/// Forwards to the managed CancelTicketsSearch; native__this stays owned by the Java
		/// caller.
		/// </summary>
		static void n_CancelTicketsSearch (IntPtr jnienv, IntPtr native__this)
		{
			RU.Selnelin.Core.ISelnelinSDKInterface __this = Java.Lang.Object.GetObject<RU.Selnelin.Core.ISelnelinSDKInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelTicketsSearch ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for cancelTicketsSearch.
		/// </summary>
		IntPtr id_cancelTicketsSearch;
		public unsafe void CancelTicketsSearch ()
		{
			// The no-argument void descriptor matches CancelBuyProcess and CancelPlacesSearch;
			// only the method name tells them apart.
			if (id_cancelTicketsSearch == IntPtr.Zero)
				id_cancelTicketsSearch = JNIEnv.GetMethodID (class_ref, "cancelTicketsSearch", "()V");
			// Synchronous call with no argument array.
			JNIEnv.CallVoidMethod (Handle, id_cancelTicketsSearch);
		}

		/// <summary>
		/// Delegate cache for the two-argument init callback; the field name spells out the Java
		/// parameter types.
		/// </summary>
		static Delegate cb_init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_;
#pragma warning disable 0169
		/// <summary>
		/// Uses _JniMarshal_PPLL_V: environment, object and two object references in, nothing out.
		/// </summary>
		static Delegate GetInit_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_Handler ()
		{
			if (cb_init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_ == null)
				cb_init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_);
			return cb_init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_;
		}

		/// <summary>
		/// Both arguments are borrowed from the Java caller, so they are wrapped with
		/// DoNotTransfer. The null-forgiving operator only silences the compiler and checks
		/// nothing: a null from Java arrives as null.
		/// </summary>
		static void n_Init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			RU.Selnelin.Core.ISelnelinSDKInterface __this = Java.Lang.Object.GetObject<RU.Selnelin.Core.ISelnelinSDKInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			RU.Selnelin.Core.Identification.SdkConfig p1 = Java.Lang.Object.GetObject<RU.Selnelin.Core.Identification.SdkConfig> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.Init (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for init(Context, SdkConfig).
		/// </summary>
		IntPtr id_init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_;
		public unsafe void Init (Android.Content.Context p0, RU.Selnelin.Core.Identification.SdkConfig p1)
		{
			if (id_init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_ == IntPtr.Zero)
				id_init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_ = JNIEnv.GetMethodID (class_ref, "init", "(Landroid/content/Context;Lru/selnelin/core/identification/SdkConfig;)V");
			// Two slots are allocated on the stack, one per Java parameter, in declaration order;
			// the array disappears when this method returns, which is fine because JNI reads it
			// only during the call.
			JValue* __args = stackalloc JValue [2];
			// JValue takes the JNI handle of the wrapped object, so the Java side receives the
			// existing Context and not a copy.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Slot order must match the descriptor: Context first, SdkConfig second, or Java would
			// receive mismatched objects.
			JNIEnv.CallVoidMethod (Handle, id_init_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_, __args);
		}

		/// <summary>
		/// Delegate cache for the one-argument setOnBuyProcessListener overload.
		/// </summary>
		static Delegate cb_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_V adds one object reference after the environment and object pointers.
		/// </summary>
		static Delegate GetSetOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Handler ()
		{
			if (cb_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_ == null)
				cb_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_);
			return cb_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_;
		}

		/// <summary>
		/// Wraps the borrowed listener handle and forwards it to the single-argument managed
		/// overload.
		/// </summary>
		static void n_SetOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RU.Selnelin.Core.ISelnelinSDKInterface __this = Java.Lang.Object.GetObject<RU.Selnelin.Core.ISelnelinSDKInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Selnelin.Core.Buy.Query.IBuyProcessListener p0 = Java.Lang.Object.GetObject<RU.Selnelin.Core.Buy.Query.IBuyProcessListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetOnBuyProcessListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept apart from the overload with a boolean parameter, because each Java overload has
		/// its own method ID, chosen by its descriptor.
		/// </summary>
		IntPtr id_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_;
		public unsafe void SetOnBuyProcessListener (RU.Selnelin.Core.Buy.Query.IBuyProcessListener p0)
		{
			// This descriptor takes only the listener, and that picks out the one-argument Java
			// overload.
			if (id_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_ == IntPtr.Zero)
				id_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_ = JNIEnv.GetMethodID (class_ref, "setOnBuyProcessListener", "(Lru/selnelin/core/buy/query/BuyProcessListener;)V");
			// One slot holds the listener's JNI handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_, __args);
		}

		/// <summary>
		/// Delegate cache for the overload that also takes a boolean; the trailing Z in the name is
		/// the JNI code for boolean.
		/// </summary>
		static Delegate cb_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLZ_V takes an object reference followed by a boolean.
		/// </summary>
		static Delegate GetSetOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_ZHandler ()
		{
			if (cb_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z == null)
				cb_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_SetOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z);
			return cb_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z;
		}

		/// <summary>
		/// The boolean comes across as a plain value and needs no peer lookup; only the listener is
		/// wrapped.
		/// </summary>
		static void n_SetOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			RU.Selnelin.Core.ISelnelinSDKInterface __this = Java.Lang.Object.GetObject<RU.Selnelin.Core.ISelnelinSDKInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Selnelin.Core.Buy.Query.IBuyProcessListener p0 = Java.Lang.Object.GetObject<RU.Selnelin.Core.Buy.Query.IBuyProcessListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetOnBuyProcessListener (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the listener-and-boolean overload, cached separately from the one-argument
		/// overload.
		/// </summary>
		IntPtr id_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z;
		public unsafe void SetOnBuyProcessListener (RU.Selnelin.Core.Buy.Query.IBuyProcessListener p0, bool p1)
		{
			if (id_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z == IntPtr.Zero)
				id_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z = JNIEnv.GetMethodID (class_ref, "setOnBuyProcessListener", "(Lru/selnelin/core/buy/query/BuyProcessListener;Z)V");
			// Slot 0 carries the listener handle and slot 1 the boolean, matching the descriptor
			// order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_setOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Z, __args);
		}

		/// <summary>
		/// Delegate cache for the setOnSearchPlacesListener callback.
		/// </summary>
		static Delegate cb_setOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps the one-reference, void callback.
		/// </summary>
		static Delegate GetSetOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_Handler ()
		{
			if (cb_setOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ == null)
				cb_setOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_);
			return cb_setOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_;
		}

		/// <summary>
		/// Wraps the borrowed places-listener handle and forwards it to the managed setter.
		/// </summary>
		static void n_SetOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RU.Selnelin.Core.ISelnelinSDKInterface __this = Java.Lang.Object.GetObject<RU.Selnelin.Core.ISelnelinSDKInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Selnelin.Core.Search_airports.Interfaces.IOnSearchPlacesListener p0 = Java.Lang.Object.GetObject<RU.Selnelin.Core.Search_airports.Interfaces.IOnSearchPlacesListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetOnSearchPlacesListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for setOnSearchPlacesListener.
		/// </summary>
		IntPtr id_setOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_;
		public unsafe void SetOnSearchPlacesListener (RU.Selnelin.Core.Search_airports.Interfaces.IOnSearchPlacesListener p0)
		{
			// The parameter type lives in the search_airports package; the underscore belongs to
			// the Java package name and must appear exactly like this in the descriptor.
			if (id_setOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ == IntPtr.Zero)
				id_setOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ = JNIEnv.GetMethodID (class_ref, "setOnSearchPlacesListener", "(Lru/selnelin/core/search_airports/interfaces/OnSearchPlacesListener;)V");
			// A single slot carries the listener handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_, __args);
		}

		/// <summary>
		/// Delegate cache for the setOnTicketsSearchListener callback.
		/// </summary>
		static Delegate cb_setOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_;
#pragma warning disable 0169
		/// <summary>
		/// Created once from n_SetOnTicketsSearchListener and reused afterwards.
		/// </summary>
		static Delegate GetSetOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_Handler ()
		{
			if (cb_setOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_ == null)
				cb_setOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_);
			return cb_setOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_;
		}

		/// <summary>
		/// Forwards the borrowed SearchListener handle, wrapped as ISearchListener, to the managed
		/// setter.
		/// </summary>
		static void n_SetOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RU.Selnelin.Core.ISelnelinSDKInterface __this = Java.Lang.Object.GetObject<RU.Selnelin.Core.ISelnelinSDKInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Selnelin.Core.Search.Searching.ISearchListener p0 = Java.Lang.Object.GetObject<RU.Selnelin.Core.Search.Searching.ISearchListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetOnTicketsSearchListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for setOnTicketsSearchListener.
		/// </summary>
		IntPtr id_setOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_;
		public unsafe void SetOnTicketsSearchListener (RU.Selnelin.Core.Search.Searching.ISearchListener p0)
		{
			// Uses the same SearchListener type that the TicketsSearchListener getter returns.
			if (id_setOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_ == IntPtr.Zero)
				id_setOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_ = JNIEnv.GetMethodID (class_ref, "setOnTicketsSearchListener", "(Lru/selnelin/core/search/searching/SearchListener;)V");
			// One slot holds the listener handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_, __args);
		}

		/// <summary>
		/// Delegate cache for the four-argument startBuyProcess overload.
		/// </summary>
		static Delegate cb_startBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLLLL_V: four object references after the environment and object pointers.
		/// </summary>
		static Delegate GetStartBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_Handler ()
		{
			if (cb_startBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ == null)
				cb_startBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_StartBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_);
			return cb_startBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_;
		}

		/// <summary>
		/// All four arguments are borrowed from Java and none of them is deleted here.
		/// </summary>
		static void n_StartBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			RU.Selnelin.Core.ISelnelinSDKInterface __this = Java.Lang.Object.GetObject<RU.Selnelin.Core.ISelnelinSDKInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Selnelin.Core.Buy.Params.BuyParams p0 = Java.Lang.Object.GetObject<RU.Selnelin.Core.Buy.Params.BuyParams> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			RU.Selnelin.Core.Search.Params.SearchParams p1 = Java.Lang.Object.GetObject<RU.Selnelin.Core.Search.Params.SearchParams> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string into a .NET string; DoNotTransfer leaves the
			// caller's reference alone.
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			RU.Selnelin.Core.Buy.Query.IBuyProcessListener p3 = Java.Lang.Object.GetObject<RU.Selnelin.Core.Buy.Query.IBuyProcessListener> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.StartBuyProcess (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the BuyParams-based overload, separate from the Proposal-based one.
		/// </summary>
		IntPtr id_startBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_;
		public unsafe void StartBuyProcess (RU.Selnelin.Core.Buy.Params.BuyParams p0, RU.Selnelin.Core.Search.Params.SearchParams p1, string p2, RU.Selnelin.Core.Buy.Query.IBuyProcessListener p3)
		{
			if (id_startBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ == IntPtr.Zero)
				id_startBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ = JNIEnv.GetMethodID (class_ref, "startBuyProcess", "(Lru/selnelin/core/buy/params/BuyParams;Lru/selnelin/core/search/params/SearchParams;Ljava/lang/String;Lru/selnelin/core/buy/query/BuyProcessListener;)V");
			// A .NET string has no Java handle, so a new Java string is created as a local
			// reference and must be deleted after the call.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// Four slots, in descriptor order: BuyParams, SearchParams, the string reference,
			// listener.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Slot 2 takes the raw string handle created above, not the .NET string.
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod (Handle, id_startBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_, __args);
			// Deleted only after CallVoidMethod returns, because Java reads the string during the
			// call; if the Java side keeps it, it holds its own reference.
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Delegate cache for the three-argument startBuyProcess overload that starts from a
		/// Proposal.
		/// </summary>
		static Delegate cb_startBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLLL_V: three object references in, nothing out.
		/// </summary>
		static Delegate GetStartBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_Handler ()
		{
			if (cb_startBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ == null)
				cb_startBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_StartBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_);
			return cb_startBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_;
		}

		/// <summary>
		/// Wraps the Proposal, copies the string and wraps the listener, then calls the matching
		/// managed overload.
		/// </summary>
		static void n_StartBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			RU.Selnelin.Core.ISelnelinSDKInterface __this = Java.Lang.Object.GetObject<RU.Selnelin.Core.ISelnelinSDKInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Selnelin.Core.Search.Object.Proposal p0 = Java.Lang.Object.GetObject<RU.Selnelin.Core.Search.Object.Proposal> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			RU.Selnelin.Core.Buy.Query.IBuyProcessListener p2 = Java.Lang.Object.GetObject<RU.Selnelin.Core.Buy.Query.IBuyProcessListener> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.StartBuyProcess (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the Proposal-based overload.
		/// </summary>
		IntPtr id_startBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_;
		public unsafe void StartBuyProcess (RU.Selnelin.Core.Search.Object.Proposal p0, string p1, RU.Selnelin.Core.Buy.Query.IBuyProcessListener p2)
		{
			// The descriptor tells this overload apart from the BuyParams one, since both share
			// the Java name startBuyProcess.
			if (id_startBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ == IntPtr.Zero)
				id_startBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_ = JNIEnv.GetMethodID (class_ref, "startBuyProcess", "(Lru/selnelin/core/search/object/Proposal;Ljava/lang/String;Lru/selnelin/core/buy/query/BuyProcessListener;)V");
			// Same string handling as the four-argument overload: a local Java string created for
			// this call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			// The string handle sits in the middle slot, matching its place in the descriptor.
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_startBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_, __args);
			// The temporary string reference is released once the call has returned.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the startPlacesSearch callback.
		/// </summary>
		static Delegate cb_startPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_;
#pragma warning disable 0169
		/// <summary>
		/// Wraps the two-reference void callback on first request.
		/// </summary>
		static Delegate GetStartPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_Handler ()
		{
			if (cb_startPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ == null)
				cb_startPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_StartPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_);
			return cb_startPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_;
		}

		/// <summary>
		/// Wraps the borrowed params and listener handles and forwards both to the managed
		/// StartPlacesSearch.
		/// </summary>
		static void n_StartPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			RU.Selnelin.Core.ISelnelinSDKInterface __this = Java.Lang.Object.GetObject<RU.Selnelin.Core.ISelnelinSDKInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Selnelin.Core.Search_airports.Params.SearchByNameParams p0 = Java.Lang.Object.GetObject<RU.Selnelin.Core.Search_airports.Params.SearchByNameParams> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			RU.Selnelin.Core.Search_airports.Interfaces.IOnSearchPlacesListener p1 = Java.Lang.Object.GetObject<RU.Selnelin.Core.Search_airports.Interfaces.IOnSearchPlacesListener> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.StartPlacesSearch (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for startPlacesSearch.
		/// </summary>
		IntPtr id_startPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_;
		public unsafe void StartPlacesSearch (RU.Selnelin.Core.Search_airports.Params.SearchByNameParams p0, RU.Selnelin.Core.Search_airports.Interfaces.IOnSearchPlacesListener p1)
		{
			// Both parameter types come from the search_airports packages, and their names must
			// match exactly for the lookup to succeed.
			if (id_startPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ == IntPtr.Zero)
				id_startPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_ = JNIEnv.GetMethodID (class_ref, "startPlacesSearch", "(Lru/selnelin/core/search_airports/params/SearchByNameParams;Lru/selnelin/core/search_airports/interfaces/OnSearchPlacesListener;)V");
			// Slot 0 holds the search parameters and slot 1 the listener that receives results.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_startPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_, __args);
		}

		/// <summary>
		/// Delegate cache for the startTicketsSearch callback.
		/// </summary>
		static Delegate cb_startTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the two-reference void callback once and reuses it afterwards.
		/// </summary>
		static Delegate GetStartTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_Handler ()
		{
			if (cb_startTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_ == null)
				cb_startTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_StartTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_);
			return cb_startTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_;
		}

		/// <summary>
		/// Forwards the borrowed SearchParams and SearchListener handles to the managed
		/// StartTicketsSearch.
		/// </summary>
		static void n_StartTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			RU.Selnelin.Core.ISelnelinSDKInterface __this = Java.Lang.Object.GetObject<RU.Selnelin.Core.ISelnelinSDKInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			RU.Selnelin.Core.Search.Params.SearchParams p0 = Java.Lang.Object.GetObject<RU.Selnelin.Core.Search.Params.SearchParams> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			RU.Selnelin.Core.Search.Searching.ISearchListener p1 = Java.Lang.Object.GetObject<RU.Selnelin.Core.Search.Searching.ISearchListener> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.StartTicketsSearch (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for startTicketsSearch.
		/// </summary>
		IntPtr id_startTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_;
		public unsafe void StartTicketsSearch (RU.Selnelin.Core.Search.Params.SearchParams p0, RU.Selnelin.Core.Search.Searching.ISearchListener p1)
		{
			// Takes the same SearchParams type that SearchParamsOfLastSearch returns, and the same
			// listener type used by SetOnTicketsSearchListener.
			if (id_startTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_ == IntPtr.Zero)
				id_startTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_ = JNIEnv.GetMethodID (class_ref, "startTicketsSearch", "(Lru/selnelin/core/search/params/SearchParams;Lru/selnelin/core/search/searching/SearchListener;)V");
			// Two slots: the search parameters first, then the listener, in descriptor order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_startTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_, __args);
		}

	}

}
