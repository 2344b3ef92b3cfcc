/*
 * Binds a Java helper class with two static methods that each take an ISearchListener plus search
 * values and run in Java. OnMagicFareLoaded passes SearchData and a bool. OnTicketCountChanged
 * passes a ticket count, a minimum price, a map from string to Double and a final-data flag. Each
 * caches its static method ID once, packs its arguments on the stack and calls the class directly,
 * with no instance handle or override routing. The public constructor binds the Java no-argument
 * constructor, though neither operation needs an instance.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Searching.Utils {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.searching.utils']/class[@name='SearchCallbackUtils']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/searching/utils/SearchCallbackUtils", DoNotGenerateAcw=true)]
	public partial class SearchCallbackUtils : global::Java.Lang.Object {
		/// <summary>
		/// Global class reference, cached on first use and the target of both static calls.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/searching/utils/SearchCallbackUtils", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SearchCallbackUtils); }
		}

		protected SearchCallbackUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.search.searching.utils']/class[@name='SearchCallbackUtils']/constructor[@name='SearchCallbackUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public SearchCallbackUtils ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when a Java peer is already attached.
			if (Handle != IntPtr.Zero)
				return;

			// A C# subclass is instantiated through its own Java type instead of this class's
			// constructor ID.
			if (GetType () != typeof (SearchCallbackUtils)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Obtained with GetStaticMethodID because onMagicFareLoaded is invoked on the class, not
		/// on an object.
		/// </summary>
		static IntPtr id_onMagicFareLoaded_Lru_selnelin_core_search_searching_SearchListener_Lru_selnelin_core_search_object_SearchData_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.searching.utils']/class[@name='SearchCallbackUtils']/method[@name='onMagicFareLoaded' and count(parameter)=3 and parameter[1][@type='ru.selnelin.core.search.searching.SearchListener'] and parameter[2][@type='ru.selnelin.core.search.object.SearchData'] and parameter[3][@type='boolean']]"
		[Register ("onMagicFareLoaded", "(Lru/selnelin/core/search/searching/SearchListener;Lru/selnelin/core/search/object/SearchData;Z)V", "")]
		public static unsafe void OnMagicFareLoaded (global::RU.Selnelin.Core.Search.Searching.ISearchListener? searchListener, global::RU.Selnelin.Core.Search.Object.SearchData? searchData, bool haveMagicFareData)
		{
			if (id_onMagicFareLoaded_Lru_selnelin_core_search_searching_SearchListener_Lru_selnelin_core_search_object_SearchData_Z == IntPtr.Zero)
				id_onMagicFareLoaded_Lru_selnelin_core_search_searching_SearchListener_Lru_selnelin_core_search_object_SearchData_Z = JNIEnv.GetStaticMethodID (class_ref, "onMagicFareLoaded", "(Lru/selnelin/core/search/searching/SearchListener;Lru/selnelin/core/search/object/SearchData;Z)V");
			// The listener and SearchData go as object references and the flag as a Java boolean,
			// in Java parameter order.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (searchListener);
			__args [1] = new JValue (searchData);
			__args [2] = new JValue (haveMagicFareData);
			// Static calls need no ThresholdType check: no override can exist, so the class
			// reference is the call target.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_onMagicFareLoaded_Lru_selnelin_core_search_searching_SearchListener_Lru_selnelin_core_search_object_SearchData_Z, __args);
			// Keeps both wrappers reachable until the Java call returns, so their references stay
			// valid during it.
			global::System.GC.KeepAlive (searchListener);
			global::System.GC.KeepAlive (searchData);
		}

		static IntPtr id_onTicketCountChanged_Lru_selnelin_core_search_searching_SearchListener_IILjava_util_Map_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.searching.utils']/class[@name='SearchCallbackUtils']/method[@name='onTicketCountChanged' and count(parameter)=5 and parameter[1][@type='ru.selnelin.core.search.searching.SearchListener'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.util.Map&lt;java.lang.String, java.lang.Double&gt;'] and parameter[5][@type='boolean']]"
		[Register ("onTicketCountChanged", "(Lru/selnelin/core/search/searching/SearchListener;IILjava/util/Map;Z)V", "")]
		public static unsafe void OnTicketCountChanged (global::RU.Selnelin.Core.Search.Searching.ISearchListener? searchListener, int ticketCount, int minPrice, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double>? currencyRates, bool isFinalData)
		{
			if (id_onTicketCountChanged_Lru_selnelin_core_search_searching_SearchListener_IILjava_util_Map_Z == IntPtr.Zero)
				id_onTicketCountChanged_Lru_selnelin_core_search_searching_SearchListener_IILjava_util_Map_Z = JNIEnv.GetStaticMethodID (class_ref, "onTicketCountChanged", "(Lru/selnelin/core/search/searching/SearchListener;IILjava/util/Map;Z)V");
			// The dictionary is converted to a local Java Map reference because the Java method
			// takes a java.util.Map; the finally block deletes it.
			IntPtr native_currencyRates = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.ToLocalJniHandle (currencyRates);
			try {
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (searchListener);
				__args [1] = new JValue (ticketCount);
				__args [2] = new JValue (minPrice);
				__args [3] = new JValue (native_currencyRates);
				__args [4] = new JValue (isFinalData);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onTicketCountChanged_Lru_selnelin_core_search_searching_SearchListener_IILjava_util_Map_Z, __args);
			} finally {
				// Cleanup runs even if the Java call throws: the Map local reference is freed, and
				// the listener and dictionary stay reachable up to this point.
				JNIEnv.DeleteLocalRef (native_currencyRates);
				global::System.GC.KeepAlive (searchListener);
				global::System.GC.KeepAlive (currencyRates);
			}
		}

	}
}
