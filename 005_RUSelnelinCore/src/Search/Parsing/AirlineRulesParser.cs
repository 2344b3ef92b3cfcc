/*
 * Exposes the Java class ru/selnelin/core/search/parsing/AirlineRulesParser to .NET. It provides
 * two string constants copied from Java static fields, a constructor, and the static
 * ParseBaggageData call. ParseBaggageData passes an AirlineRules wrapper to the Java static method
 * and wraps the AirlineRules object it returns. There is no Java-to-managed callback here, so C#
 * code cannot override that method.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Parsing {
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.parsing']/class[@name='AirlineRulesParser']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/parsing/AirlineRulesParser", DoNotGenerateAcw=true)]
	public class AirlineRulesParser : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.search.parsing']/class[@name='AirlineRulesParser']/field[@name='FALSE']"
		[Register ("FALSE")]
		public const string False = (string) "false";
		// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.search.parsing']/class[@name='AirlineRulesParser']/field[@name='SPLIT_TAG']"
		[Register ("SPLIT_TAG")]
		public const string SplitTag = (string) "PC";

		/// <summary>
		/// Global class reference, cached by FindClass on the first class_ref access.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/parsing/AirlineRulesParser", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AirlineRulesParser); }
		}

		protected AirlineRulesParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.search.parsing']/class[@name='AirlineRulesParser']/constructor[@name='AirlineRulesParser' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public AirlineRulesParser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already bound, as when Java activates this wrapper, construction
			// stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// A managed subclass is created by its runtime type so that it gets a Java peer of
				// its own class.
				if (GetType () != typeof (AirlineRulesParser)) {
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
			} finally {
			}
		}

		static IntPtr id_parseBaggageData_Lru_selnelin_core_search_object_AirlineRules_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.parsing']/class[@name='AirlineRulesParser']/method[@name='parseBaggageData' and count(parameter)=1 and parameter[1][@type='ru.selnelin.core.search.object.AirlineRules']]"
		[Register ("parseBaggageData", "(Lru/selnelin/core/search/object/AirlineRules;)Lru/selnelin/core/search/object/AirlineRules;", "")]
		public static unsafe global::RU.Selnelin.Core.Search.Object.AirlineRules ParseBaggageData (global::RU.Selnelin.Core.Search.Object.AirlineRules airlineRules)
		{
			// The static method ID is resolved against this class on the first call and reused
			// afterwards.
			if (id_parseBaggageData_Lru_selnelin_core_search_object_AirlineRules_ == IntPtr.Zero)
				id_parseBaggageData_Lru_selnelin_core_search_object_AirlineRules_ = JNIEnv.GetStaticMethodID (class_ref, "parseBaggageData", "(Lru/selnelin/core/search/object/AirlineRules;)Lru/selnelin/core/search/object/AirlineRules;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (airlineRules);
			// TransferLocalRef lets the returned wrapper take over the local reference from the
			// call.
			global::RU.Selnelin.Core.Search.Object.AirlineRules __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.AirlineRules> (JNIEnv.CallStaticObjectMethod  (class_ref, id_parseBaggageData_Lru_selnelin_core_search_object_AirlineRules_, __args), JniHandleOwnership.TransferLocalRef);
			// Keeps the argument's managed wrapper reachable until the Java call has returned, so
			// it cannot be collected and its handle released while Java still uses it.
			global::System.GC.KeepAlive (airlineRules);
			return __ret;
		}

	}
}
