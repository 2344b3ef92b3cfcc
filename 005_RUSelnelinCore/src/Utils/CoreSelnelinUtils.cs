/*
 * Binds the Java class ru/selnelin/core/utils/CoreSelnelinUtils to C#: a string constant, a
 * constructor and static helpers that take Android objects, strings or collections and return
 * strings, booleans, an int, a Java Long, shared preferences or a map of strings to Double. Each
 * helper caches its JNI method ID in a static field on first use, packs its arguments into a
 * JValue array on the stack, calls the Java static method through class_ref and converts the
 * result. .NET lists and dictionaries get Java local handles before the call that are deleted in
 * finally, and wrapped Java objects are held with GC.KeepAlive until the call ends. Only the class
 * handle and the IDs are stored.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace RU.Selnelin.Core.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreSelnelinUtils']"
	[global::Android.Runtime.RegisterAttribute ("ru/selnelin/core/utils/CoreSelnelinUtils", DoNotGenerateAcw=true)]
	public partial class CoreSelnelinUtils : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreSelnelinUtils']/field[@name='SDK_APP_NAME']"
		[global::Android.Runtime.RegisterAttribute ("SDK_APP_NAME")]
		public const string SdkAppName = (string) "sdk";

		/// <summary>
		/// Holds this class's JNI class reference after FindClass has resolved it; it stays
		/// IntPtr.Zero until class_ref is first read.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Passing java_class_handle by ref makes FindClass fill it once, and every later JNI call
		/// in this class reuses that handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/utils/CoreSelnelinUtils", ref java_class_handle);
			}
		}

		/// <summary>
		/// These two overrides name CoreSelnelinUtils as the Java class and C# type of this
		/// binding, so the base class can recognise C# subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CoreSelnelinUtils); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether the wrapper takes over
		/// the incoming reference.
		/// </summary>
		protected CoreSelnelinUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the no-argument Java constructor "()V", filled the first time an exact
		/// CoreSelnelinUtils is created.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreSelnelinUtils']/constructor[@name='CoreSelnelinUtils' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe CoreSelnelinUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Handle that is already set means a Java object is bound, so a second one is not
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A C# subclass is created by its own type so its Java object matches the
				// subclass, and the cached id_ctor is not used.
				if (GetType () != typeof (CoreSelnelinUtils)) {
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
				// The allocated object is bound with SetHandle before its Java constructor runs
				// here, so the C# peer is attached during construction.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getApplicationName;
		/// <summary>
		/// Each read calls getApplicationName in Java again; InitApplicationName is a separate Java
		/// method with its own ID and takes a Context.
		/// </summary>
		public static unsafe string ApplicationName {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreSelnelinUtils']/method[@name='getApplicationName' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getApplicationName", "()Ljava/lang/String;", "")]
			get {
				if (id_getApplicationName == IntPtr.Zero)
					id_getApplicationName = JNIEnv.GetStaticMethodID (class_ref, "getApplicationName", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getApplicationName), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID for calculateMinimalPriceForTicket; the trailing "I" in its descriptor is a
		/// Java int, which comes back as a C# int with no conversion.
		/// </summary>
		static IntPtr id_calculateMinimalPriceForTicket_Lru_selnelin_core_legacy_search_object_TicketData_Ljava_util_List_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreSelnelinUtils']/method[@name='calculateMinimalPriceForTicket' and count(parameter)=3 and parameter[1][@type='ru.selnelin.core.legacy.search.object.TicketData'] and parameter[2][@type='java.util.List&lt;ru.selnelin.core.search.object.GateData&gt;'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.Double&gt;']]"
		[global::Android.Runtime.RegisterAttribute ("calculateMinimalPriceForTicket", "(Lru/selnelin/core/legacy/search/object/TicketData;Ljava/util/List;Ljava/util/Map;)I", "")]
		public static unsafe int CalculateMinimalPriceForTicket (RU.Selnelin.Core.Legacy.Search.Object.TicketData ticketData, global::System.Collections.Generic.IList<RU.Selnelin.Core.Search.Object.GateData>? gates, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double>? currencyRates)
		{
			if (id_calculateMinimalPriceForTicket_Lru_selnelin_core_legacy_search_object_TicketData_Ljava_util_List_Ljava_util_Map_ == IntPtr.Zero)
				id_calculateMinimalPriceForTicket_Lru_selnelin_core_legacy_search_object_TicketData_Ljava_util_List_Ljava_util_Map_ = JNIEnv.GetStaticMethodID (class_ref, "calculateMinimalPriceForTicket", "(Lru/selnelin/core/legacy/search/object/TicketData;Ljava/util/List;Ljava/util/Map;)I");
			// Java cannot take .NET collections, so gates and currencyRates are given Java local
			// handles here; the finally block deletes exactly these two.
			IntPtr native_gates = global::Android.Runtime.JavaList<RU.Selnelin.Core.Search.Object.GateData>.ToLocalJniHandle (gates);
			IntPtr native_currencyRates = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.ToLocalJniHandle (currencyRates);
			try {
				JValue* __args = stackalloc JValue [3];
				// TicketData is already a Java-bound object, so it is passed by its own handle and
				// only needs GC.KeepAlive, not deletion.
				__args [0] = new JValue (ticketData);
				__args [1] = new JValue (native_gates);
				__args [2] = new JValue (native_currencyRates);
				var __rsval = JNIEnv.CallStaticIntMethod (class_ref, id_calculateMinimalPriceForTicket_Lru_selnelin_core_legacy_search_object_TicketData_Ljava_util_List_Ljava_util_Map_, __args);
				return __rsval;
			} finally {
				// Deleting the local handles after each call keeps repeated calls, for example
				// inside a loop over tickets, from filling the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_gates);
				JNIEnv.DeleteLocalRef (native_currencyRates);
				GC.KeepAlive (ticketData);
				GC.KeepAlive (gates);
				GC.KeepAlive (currencyRates);
			}
		}

		/// <summary>
		/// Cached ID for getAppInstallDate, whose descriptor ends in "Ljava/lang/Long;", a boxed
		/// Long rather than a primitive long.
		/// </summary>
		static IntPtr id_getAppInstallDate_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreSelnelinUtils']/method[@name='getAppInstallDate' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.RegisterAttribute ("getAppInstallDate", "(Landroid/content/Context;)Ljava/lang/Long;", "")]
		public static unsafe global::Java.Lang.Long? GetAppInstallDate (global::Android.Content.Context? context)
		{
			if (id_getAppInstallDate_Landroid_content_Context_ == IntPtr.Zero)
				id_getAppInstallDate_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getAppInstallDate", "(Landroid/content/Context;)Ljava/lang/Long;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				// Because the Java result is a boxed Long object, it is wrapped with GetObject and
				// returned as a nullable Java.Lang.Long, not as a C# long.
				global::Java.Lang.Long? __rsval = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAppInstallDate_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Same Context-in, string-out pattern as GetAppVersionName, bound to getAppPackageName.
		/// </summary>
		static IntPtr id_getAppPackageName_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreSelnelinUtils']/method[@name='getAppPackageName' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.RegisterAttribute ("getAppPackageName", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string GetAppPackageName (global::Android.Content.Context? context)
		{
			if (id_getAppPackageName_Landroid_content_Context_ == IntPtr.Zero)
				id_getAppPackageName_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getAppPackageName", "(Landroid/content/Context;)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				string __rsval = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAppPackageName_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Returns the string from Java getAppVersionName; the Context is passed by handle and held
		/// alive until the call ends.
		/// </summary>
		static IntPtr id_getAppVersionName_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreSelnelinUtils']/method[@name='getAppVersionName' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.RegisterAttribute ("getAppVersionName", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string GetAppVersionName (global::Android.Content.Context? context)
		{
			if (id_getAppVersionName_Landroid_content_Context_ == IntPtr.Zero)
				id_getAppVersionName_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getAppVersionName", "(Landroid/content/Context;)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				string __rsval = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAppVersionName_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// The descriptor "(Ljava/util/List;Ljava/util/Map;Ljava/util/Map;)Ljava/util/Map;" reads
		/// as parameters List, Map, Map and a Map result, matching gatesList, currencyRates,
		/// nativePrices and the returned dictionary.
		/// </summary>
		static IntPtr id_getGatesPricesInDefaultCurrency_Ljava_util_List_Ljava_util_Map_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreSelnelinUtils']/method[@name='getGatesPricesInDefaultCurrency' and count(parameter)=3 and parameter[1][@type='java.util.List&lt;ru.selnelin.core.search.object.GateData&gt;'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Double&gt;'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.Double&gt;']]"
		[global::Android.Runtime.RegisterAttribute ("getGatesPricesInDefaultCurrency", "(Ljava/util/List;Ljava/util/Map;Ljava/util/Map;)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double>? GetGatesPricesInDefaultCurrency (global::System.Collections.Generic.IList<RU.Selnelin.Core.Search.Object.GateData>? gatesList, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double>? currencyRates, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double>? nativePrices)
		{
			if (id_getGatesPricesInDefaultCurrency_Ljava_util_List_Ljava_util_Map_Ljava_util_Map_ == IntPtr.Zero)
				id_getGatesPricesInDefaultCurrency_Ljava_util_List_Ljava_util_Map_Ljava_util_Map_ = JNIEnv.GetStaticMethodID (class_ref, "getGatesPricesInDefaultCurrency", "(Ljava/util/List;Ljava/util/Map;Ljava/util/Map;)Ljava/util/Map;");
			// All three collections need Java handles before the JValue array can be filled, and
			// each one is deleted again in finally.
			IntPtr native_gatesList = global::Android.Runtime.JavaList<RU.Selnelin.Core.Search.Object.GateData>.ToLocalJniHandle (gatesList);
			IntPtr native_currencyRates = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.ToLocalJniHandle (currencyRates);
			IntPtr native_nativePrices = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.ToLocalJniHandle (nativePrices);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_gatesList);
				__args [1] = new JValue (native_currencyRates);
				__args [2] = new JValue (native_nativePrices);
				// The returned Java Map comes back as a local reference; FromJniHandle with
				// TransferLocalRef takes it over so the caller gets an IDictionary and no
				// reference is left to release.
				global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double>? __rsval = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_getGatesPricesInDefaultCurrency_Ljava_util_List_Ljava_util_Map_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
				// The three argument handles are released first and the .NET collections are then
				// kept alive, so none of them is collected while Java is still working with it.
				JNIEnv.DeleteLocalRef (native_gatesList);
				JNIEnv.DeleteLocalRef (native_currencyRates);
				JNIEnv.DeleteLocalRef (native_nativePrices);
				GC.KeepAlive (gatesList);
				GC.KeepAlive (currencyRates);
				GC.KeepAlive (nativePrices);
			}
		}

		/// <summary>
		/// Cached ID for getPreferences; its result type is the Android SharedPreferences
		/// interface, not a concrete class.
		/// </summary>
		static IntPtr id_getPreferences_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreSelnelinUtils']/method[@name='getPreferences' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.RegisterAttribute ("getPreferences", "(Landroid/content/Context;)Landroid/content/SharedPreferences;", "")]
		public static unsafe global::Android.Content.ISharedPreferences? GetPreferences (global::Android.Content.Context? context)
		{
			if (id_getPreferences_Landroid_content_Context_ == IntPtr.Zero)
				id_getPreferences_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getPreferences", "(Landroid/content/Context;)Landroid/content/SharedPreferences;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				// GetObject wraps the returned handle as ISharedPreferences, the C# interface
				// matching the Java interface in the descriptor.
				global::Android.Content.ISharedPreferences? __rsval = global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getPreferences_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Separate from the ApplicationName property: this calls the Java method
		/// initApplicationName with a Context and returns its string.
		/// </summary>
		static IntPtr id_initApplicationName_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreSelnelinUtils']/method[@name='initApplicationName' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.RegisterAttribute ("initApplicationName", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string InitApplicationName (global::Android.Content.Context? context)
		{
			if (id_initApplicationName_Landroid_content_Context_ == IntPtr.Zero)
				id_initApplicationName_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "initApplicationName", "(Landroid/content/Context;)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				string __rsval = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_initApplicationName_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached ID for isApplicationInstalled, which takes a PackageManager and a String and
		/// returns a boolean.
		/// </summary>
		static IntPtr id_isApplicationInstalled_Landroid_content_pm_PackageManager_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreSelnelinUtils']/method[@name='isApplicationInstalled' and count(parameter)=2 and parameter[1][@type='android.content.pm.PackageManager'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("isApplicationInstalled", "(Landroid/content/pm/PackageManager;Ljava/lang/String;)Z", "")]
		public static unsafe bool IsApplicationInstalled (global::Android.Content.PM.PackageManager? packageManager, string packageName)
		{
			if (id_isApplicationInstalled_Landroid_content_pm_PackageManager_Ljava_lang_String_ == IntPtr.Zero)
				id_isApplicationInstalled_Landroid_content_pm_PackageManager_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "isApplicationInstalled", "(Landroid/content/pm/PackageManager;Ljava/lang/String;)Z");
			// Only the package name needs a new Java string; the PackageManager is already a Java
			// object and is passed by its handle.
			IntPtr native_packageName = JNIEnv.NewString (packageName);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (packageManager);
				__args [1] = new JValue (native_packageName);
				var __rsval = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isApplicationInstalled_Landroid_content_pm_PackageManager_Ljava_lang_String_, __args);
				return __rsval;
			} finally {
				// The temporary package-name string is deleted, while the PackageManager is only
				// kept alive, because this method does not own its reference.
				JNIEnv.DeleteLocalRef (native_packageName);
				GC.KeepAlive (packageManager);
			}
		}

		/// <summary>
		/// Cached ID for isOnline, a Context-to-boolean method.
		/// </summary>
		static IntPtr id_isOnline_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreSelnelinUtils']/method[@name='isOnline' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.RegisterAttribute ("isOnline", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsOnline (global::Android.Content.Context? context)
		{
			if (id_isOnline_Landroid_content_Context_ == IntPtr.Zero)
				id_isOnline_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "isOnline", "(Landroid/content/Context;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				// The boolean comes back directly, so the only cleanup needed is keeping the
				// Context alive until the call returns.
				var __rsval = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isOnline_Landroid_content_Context_, __args);
				return __rsval;
			} finally {
				GC.KeepAlive (context);
			}
		}

	}
}
