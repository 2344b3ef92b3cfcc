/*
 * Wraps the Java SearchProposalsTask class so managed code can create it, call it and subclass it.
 * Each virtual method caches its Java method ID and forwards the call. If the object's managed
 * type is a subclass, it makes a nonvirtual call to the Java base implementation instead, so a
 * managed override that calls base does not loop back into itself. Each static n_ method is the
 * path Java uses to reach a managed override: it resolves the peer, unwraps the arguments and
 * calls the virtual method. The two static members read and write a status code stored on the Java
 * class. The Java class handle and every static method ID are cached on first use and shared by
 * all instances.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Searching
{
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='SearchProposalsTask']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/searching/SearchProposalsTask", DoNotGenerateAcw=true)]
	public class SearchProposalsTask : global::Java.Lang.Object, global::RU.Selnelin.Core.Search.Searching.ISelnelinInnerSearchListener, global::RU.Selnelin.Core.Http.Runnable.IHttpErrorListener {

		/// <summary>
		/// Filled in by the FindClass overload that takes a ref argument, so the class lookup
		/// happens only once.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/searching/SearchProposalsTask", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SearchProposalsTask); }
		}

		/// <summary>
		/// Wraps an already existing Java instance; no new Java object is created.
		/// </summary>
		protected SearchProposalsTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='SearchProposalsTask']/constructor[@name='SearchProposalsTask' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SearchProposalsTask () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, the constructor returns early so a second Java
			// object is not created for the same peer.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// For a managed subclass, the runtime creates the Java type registered for the
				// actual managed type, matched by the "()V" signature. A plain SearchProposalsTask
				// would not route calls back into the subclass's overrides.
				if (GetType () != typeof (SearchProposalsTask)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact type: the constructor ID is looked up once and reused for later instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef hands the new local reference to the peer, which takes
				// ownership of it.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getLastTicketsSearchStatusCode;
		/// <summary>
		/// Each read calls the Java static getter, so it always returns the current Java-side
		/// value. TransferLocalRef frees the returned string reference once it has been converted.
		/// </summary>
		public static string LastTicketsSearchStatusCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='SearchProposalsTask']/method[@name='getLastTicketsSearchStatusCode' and count(parameter)=0]"
			[Register ("getLastTicketsSearchStatusCode", "()Ljava/lang/String;", "")]
			get {
				if (id_getLastTicketsSearchStatusCode == IntPtr.Zero)
					id_getLastTicketsSearchStatusCode = JNIEnv.GetStaticMethodID (class_ref, "getLastTicketsSearchStatusCode", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLastTicketsSearchStatusCode), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls, created once on demand and shared by all instances.
		/// </summary>
		static Delegate cb_cancelCurrentSearch;
#pragma warning disable 0169
		static Delegate GetCancelCurrentSearchHandler ()
		{
			if (cb_cancelCurrentSearch == null)
				cb_cancelCurrentSearch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelCurrentSearch);
			return cb_cancelCurrentSearch;
		}

		/// <summary>
		/// Java calls this to reach cancelCurrentSearch. It forwards to the managed virtual method,
		/// so a managed subclass's override runs.
		/// </summary>
		static void n_CancelCurrentSearch (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Searching.SearchProposalsTask __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Searching.SearchProposalsTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelCurrentSearch ();
		}
#pragma warning restore 0169

		static IntPtr id_cancelCurrentSearch;
		/// <summary>
		/// The third Register argument names the handler getter above, which links this virtual
		/// method to n_CancelCurrentSearch.
		/// </summary>
		[Register ("cancelCurrentSearch", "()V", "GetCancelCurrentSearchHandler")]
		public virtual unsafe void CancelCurrentSearch ()
		{
			if (id_cancelCurrentSearch == IntPtr.Zero)
				id_cancelCurrentSearch = JNIEnv.GetMethodID (class_ref, "cancelCurrentSearch", "()V");
			// Exact type: a normal virtual call. Subclass: for example, a managed MyTask
			// overriding this method and calling base would otherwise re-enter its own Java
			// override and so its own managed override. The nonvirtual call on ThresholdClass runs
			// the Java SearchProposalsTask body instead. The method ID on this branch is looked up
			// on every call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_cancelCurrentSearch);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cancelCurrentSearch", "()V"));
		}

		static Delegate cb_onCanceled;
#pragma warning disable 0169
		static Delegate GetOnCanceledHandler ()
		{
			if (cb_onCanceled == null)
				cb_onCanceled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCanceled);
			return cb_onCanceled;
		}

		static void n_OnCanceled (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Searching.SearchProposalsTask __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Searching.SearchProposalsTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCanceled ();
		}
#pragma warning restore 0169

		static IntPtr id_onCanceled;
		[Register ("onCanceled", "()V", "GetOnCanceledHandler")]
		public virtual unsafe void OnCanceled ()
		{
			if (id_onCanceled == IntPtr.Zero)
				id_onCanceled = JNIEnv.GetMethodID (class_ref, "onCanceled", "()V");
			// Same rule as in CancelCurrentSearch: a virtual call for the exact type, a nonvirtual
			// call to the Java base body for a subclass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onCanceled);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCanceled", "()V"));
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
		/// The throwable and searchId are borrowed from Java: the throwable is wrapped, and the
		/// string is copied into a managed string.
		/// </summary>
		static void n_OnError_IILjava_lang_Throwable_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int errorCode, int responseCode, IntPtr native_throwable, IntPtr native_searchId)
		{
			global::RU.Selnelin.Core.Search.Searching.SearchProposalsTask __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Searching.SearchProposalsTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable throwable = global::Java.Lang.Object.GetObject<Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			string searchId = JNIEnv.GetString (native_searchId, JniHandleOwnership.DoNotTransfer);
			__this.OnError (errorCode, responseCode, throwable, searchId);
		}
#pragma warning restore 0169

		static IntPtr id_onError_IILjava_lang_Throwable_Ljava_lang_String_;
		[Register ("onError", "(IILjava/lang/Throwable;Ljava/lang/String;)V", "GetOnError_IILjava_lang_Throwable_Ljava_lang_String_Handler")]
		public virtual unsafe void OnError (int errorCode, int responseCode, global::Java.Lang.Throwable throwable, string searchId)
		{
			if (id_onError_IILjava_lang_Throwable_Ljava_lang_String_ == IntPtr.Zero)
				id_onError_IILjava_lang_Throwable_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onError", "(IILjava/lang/Throwable;Ljava/lang/String;)V");
			// Creates a Java string local reference. The finally block below deletes it even if
			// the Java call throws.
			IntPtr native_searchId = JNIEnv.NewString (searchId);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (errorCode);
				__args [1] = new JValue (responseCode);
				__args [2] = new JValue (throwable);
				__args [3] = new JValue (native_searchId);
				// The same exact-type versus subclass dispatch as the other virtual methods, now
				// with four arguments.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onError_IILjava_lang_Throwable_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onError", "(IILjava/lang/Throwable;Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_searchId);
				// Keeps the managed throwable wrapper reachable until the call ends, so its handle
				// is not freed while Java still reads it.
				GC.KeepAlive (throwable);
			}
		}

		static Delegate cb_onMagicFareLoaded_Lru_selnelin_core_search_object_SearchData_Z;
#pragma warning disable 0169
		static Delegate GetOnMagicFareLoaded_Lru_selnelin_core_search_object_SearchData_ZHandler ()
		{
			if (cb_onMagicFareLoaded_Lru_selnelin_core_search_object_SearchData_Z == null)
				cb_onMagicFareLoaded_Lru_selnelin_core_search_object_SearchData_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_OnMagicFareLoaded_Lru_selnelin_core_search_object_SearchData_Z);
			return cb_onMagicFareLoaded_Lru_selnelin_core_search_object_SearchData_Z;
		}

		/// <summary>
		/// The boolean flag arrives as a plain value; only the SearchData handle needs wrapping.
		/// </summary>
		static void n_OnMagicFareLoaded_Lru_selnelin_core_search_object_SearchData_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_searchData, bool haveMagicFareData)
		{
			global::RU.Selnelin.Core.Search.Searching.SearchProposalsTask __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Searching.SearchProposalsTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Selnelin.Core.Search.Object.SearchData searchData = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (native_searchData, JniHandleOwnership.DoNotTransfer);
			__this.OnMagicFareLoaded (searchData, haveMagicFareData);
		}
#pragma warning restore 0169

		static IntPtr id_onMagicFareLoaded_Lru_selnelin_core_search_object_SearchData_Z;
		[Register ("onMagicFareLoaded", "(Lru/selnelin/core/search/object/SearchData;Z)V", "GetOnMagicFareLoaded_Lru_selnelin_core_search_object_SearchData_ZHandler")]
		public virtual unsafe void OnMagicFareLoaded (global::RU.Selnelin.Core.Search.Object.SearchData searchData, bool haveMagicFareData)
		{
			if (id_onMagicFareLoaded_Lru_selnelin_core_search_object_SearchData_Z == IntPtr.Zero)
				id_onMagicFareLoaded_Lru_selnelin_core_search_object_SearchData_Z = JNIEnv.GetMethodID (class_ref, "onMagicFareLoaded", "(Lru/selnelin/core/search/object/SearchData;Z)V");
			// Two arguments: the SearchData reference and the flag.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (searchData);
			__args [1] = new JValue (haveMagicFareData);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onMagicFareLoaded_Lru_selnelin_core_search_object_SearchData_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onMagicFareLoaded", "(Lru/selnelin/core/search/object/SearchData;Z)V"), __args);
			// Keeps searchData reachable until the call ends, so its handle stays valid while Java
			// reads it.
			GC.KeepAlive (searchData);
		}

		static Delegate cb_onProgressUpdate_I;
#pragma warning disable 0169
		static Delegate GetOnProgressUpdate_IHandler ()
		{
			if (cb_onProgressUpdate_I == null)
				cb_onProgressUpdate_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnProgressUpdate_I);
			return cb_onProgressUpdate_I;
		}

		/// <summary>
		/// The progress value is forwarded as received; no range check is made here.
		/// </summary>
		static void n_OnProgressUpdate_I (IntPtr jnienv, IntPtr native__this, int progress)
		{
			global::RU.Selnelin.Core.Search.Searching.SearchProposalsTask __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Searching.SearchProposalsTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnProgressUpdate (progress);
		}
#pragma warning restore 0169

		static IntPtr id_onProgressUpdate_I;
		[Register ("onProgressUpdate", "(I)V", "GetOnProgressUpdate_IHandler")]
		public virtual unsafe void OnProgressUpdate (int progress)
		{
			if (id_onProgressUpdate_I == IntPtr.Zero)
				id_onProgressUpdate_I = JNIEnv.GetMethodID (class_ref, "onProgressUpdate", "(I)V");
			// The buffer holds the single int argument; the dispatch below follows the same
			// exact-type versus subclass rule.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (progress);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onProgressUpdate_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onProgressUpdate", "(I)V"), __args);
		}

		static Delegate cb_onSuccess_Lru_selnelin_core_search_object_SearchData_;
#pragma warning disable 0169
		static Delegate GetOnSuccess_Lru_selnelin_core_search_object_SearchData_Handler ()
		{
			if (cb_onSuccess_Lru_selnelin_core_search_object_SearchData_ == null)
				cb_onSuccess_Lru_selnelin_core_search_object_SearchData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Lru_selnelin_core_search_object_SearchData_);
			return cb_onSuccess_Lru_selnelin_core_search_object_SearchData_;
		}

		static void n_OnSuccess_Lru_selnelin_core_search_object_SearchData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchData)
		{
			global::RU.Selnelin.Core.Search.Searching.SearchProposalsTask __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Searching.SearchProposalsTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null handle gives the managed override whatever GetObject returns for it; this
			// method adds no check of its own.
			global::RU.Selnelin.Core.Search.Object.SearchData searchData = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchData> (native_searchData, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (searchData);
		}
#pragma warning restore 0169

		static IntPtr id_onSuccess_Lru_selnelin_core_search_object_SearchData_;
		[Register ("onSuccess", "(Lru/selnelin/core/search/object/SearchData;)V", "GetOnSuccess_Lru_selnelin_core_search_object_SearchData_Handler")]
		public virtual unsafe void OnSuccess (global::RU.Selnelin.Core.Search.Object.SearchData searchData)
		{
			if (id_onSuccess_Lru_selnelin_core_search_object_SearchData_ == IntPtr.Zero)
				id_onSuccess_Lru_selnelin_core_search_object_SearchData_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Lru/selnelin/core/search/object/SearchData;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (searchData);
			// Same dispatch rule; the GC.KeepAlive after the call keeps searchData's handle valid
			// throughout.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onSuccess_Lru_selnelin_core_search_object_SearchData_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onSuccess", "(Lru/selnelin/core/search/object/SearchData;)V"), __args);
			GC.KeepAlive (searchData);
		}

		static Delegate cb_onTicketCountChanged_IILjava_util_Map_Z;
#pragma warning disable 0169
		static Delegate GetOnTicketCountChanged_IILjava_util_Map_ZHandler ()
		{
			if (cb_onTicketCountChanged_IILjava_util_Map_Z == null)
				cb_onTicketCountChanged_IILjava_util_Map_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIILZ_V) n_OnTicketCountChanged_IILjava_util_Map_Z);
			return cb_onTicketCountChanged_IILjava_util_Map_Z;
		}

		/// <summary>
		/// Java passes two ints, a java.util.Map and a final-data flag.
		/// </summary>
		static void n_OnTicketCountChanged_IILjava_util_Map_Z (IntPtr jnienv, IntPtr native__this, int ticketCount, int minPrice, IntPtr native_currencyRates, bool isFinalData)
		{
			global::RU.Selnelin.Core.Search.Searching.SearchProposalsTask __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Searching.SearchProposalsTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java Map as an IDictionary of string keys to Double values without taking
			// ownership of the caller's reference.
			IDictionary<string, global::Java.Lang.Double> currencyRates = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.FromJniHandle (native_currencyRates, JniHandleOwnership.DoNotTransfer);
			__this.OnTicketCountChanged (ticketCount, minPrice, currencyRates, isFinalData);
		}
#pragma warning restore 0169

		static IntPtr id_onTicketCountChanged_IILjava_util_Map_Z;
		[Register ("onTicketCountChanged", "(IILjava/util/Map;Z)V", "GetOnTicketCountChanged_IILjava_util_Map_ZHandler")]
		public virtual unsafe void OnTicketCountChanged (int ticketCount, int minPrice, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double> currencyRates, bool isFinalData)
		{
			if (id_onTicketCountChanged_IILjava_util_Map_Z == IntPtr.Zero)
				id_onTicketCountChanged_IILjava_util_Map_Z = JNIEnv.GetMethodID (class_ref, "onTicketCountChanged", "(IILjava/util/Map;Z)V");
			// Produces a local Java Map reference for the dictionary. It is deleted in the finally
			// block once the call has finished.
			IntPtr native_currencyRates = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.ToLocalJniHandle (currencyRates);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (ticketCount);
				__args [1] = new JValue (minPrice);
				__args [2] = new JValue (native_currencyRates);
				__args [3] = new JValue (isFinalData);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onTicketCountChanged_IILjava_util_Map_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTicketCountChanged", "(IILjava/util/Map;Z)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_currencyRates);
				// Keeps the managed dictionary reachable until the Java call has finished with its
				// map.
				GC.KeepAlive (currencyRates);
			}
		}

		/// <summary>
		/// Static method ID, looked up once and reused by every call to the setter below.
		/// </summary>
		static IntPtr id_setLastSearchStatusCode_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.searching']/class[@name='SearchProposalsTask']/method[@name='setLastSearchStatusCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setLastSearchStatusCode", "(Ljava/lang/String;)V", "")]
		public unsafe static void SetLastSearchStatusCode (string lastSearchStatusCode)
		{
			if (id_setLastSearchStatusCode_Ljava_lang_String_ == IntPtr.Zero)
				id_setLastSearchStatusCode_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setLastSearchStatusCode", "(Ljava/lang/String;)V");
			// The string's local reference is freed in finally, so it is released even if the
			// static call throws.
			IntPtr native_lastSearchStatusCode = JNIEnv.NewString (lastSearchStatusCode);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_lastSearchStatusCode);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setLastSearchStatusCode_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_lastSearchStatusCode);
			}
		}

	}
}
