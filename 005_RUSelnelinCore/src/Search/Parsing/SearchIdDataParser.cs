/*
 * Binds the Java parser ru/selnelin/core/search/parsing/SearchIdDataParser, which turns a JSON
 * input stream into one SearchIdData object. It adds four constants copied from Java static
 * fields: three strings and the error code 1006. ParseSearchIdDataJsonString and the n_ handler
 * are the two directions of the same call, managed-to-Java and Java-to-managed, and they share the
 * method ID and delegate fields below. Stream adaptation and reference cleanup work as in
 * SearchDataParser, but the result is a single wrapped object rather than a list.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Parsing {
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.parsing']/class[@name='SearchIdDataParser']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/parsing/SearchIdDataParser", DoNotGenerateAcw=true)]
	public class SearchIdDataParser : global::RU.Selnelin.Core.Search.Parsing.BaseSearchParser {

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.search.parsing']/class[@name='SearchIdDataParser']/field[@name='CURRENCY_RATES']"
		[Register ("CURRENCY_RATES")]
		public const string CurrencyRates = (string) "currency_rates";
		// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.search.parsing']/class[@name='SearchIdDataParser']/field[@name='CURRENCY_RATES_PARSING_EXCEPTION']"
		[Register ("CURRENCY_RATES_PARSING_EXCEPTION")]
		public const int CurrencyRatesParsingException = (int) 1006;
		// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.search.parsing']/class[@name='SearchIdDataParser']/field[@name='OPEN_JAW']"
		[Register ("OPEN_JAW")]
		public const string OpenJaw = (string) "open_jaw";
		// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.search.parsing']/class[@name='SearchIdDataParser']/field[@name='USER_IP']"
		[Register ("USER_IP")]
		public const string UserIp = (string) "user_ip";

		/// <summary>
		/// Hides the base class's handle so that this level caches its own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;

		/// <summary>
		/// Resolves SearchIdDataParser itself, where parseSearchIdDataJsonString is declared,
		/// instead of BaseSearchParser.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/parsing/SearchIdDataParser", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the subclass branch of the parse call which Java class to call nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SearchIdDataParser); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes over the
		/// reference.
		/// </summary>
		protected SearchIdDataParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.search.parsing']/class[@name='SearchIdDataParser']/constructor[@name='SearchIdDataParser' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public SearchIdDataParser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Construction stops if a Java peer is already bound, so no second Java instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// A managed subclass gets a Java instance of its own class, created by its runtime
				// type.
				if (GetType () != typeof (SearchIdDataParser)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Direct instances use the cached no-argument constructor ID.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of parseSearchIdDataJsonString, created on first
		/// request and then reused.
		/// </summary>
		static Delegate cb_parseSearchIdDataJsonString_Ljava_io_InputStream_;
#pragma warning disable 0169
		static Delegate GetParseSearchIdDataJsonString_Ljava_io_InputStream_Handler ()
		{
			if (cb_parseSearchIdDataJsonString_Ljava_io_InputStream_ == null)
				cb_parseSearchIdDataJsonString_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ParseSearchIdDataJsonString_Ljava_io_InputStream_);
			return cb_parseSearchIdDataJsonString_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Wraps the Java InputStream as a .NET Stream without owning the reference and runs the
		/// managed parse, which is the override if a subclass supplies one. It then returns a new
		/// local reference to the resulting SearchIdData for Java to use.
		/// </summary>
		static IntPtr n_ParseSearchIdDataJsonString_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::RU.Selnelin.Core.Search.Parsing.SearchIdDataParser __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Parsing.SearchIdDataParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream data = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_data, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ParseSearchIdDataJsonString (data));
		}
#pragma warning restore 0169

		static IntPtr id_parseSearchIdDataJsonString_Ljava_io_InputStream_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.parsing']/class[@name='SearchIdDataParser']/method[@name='parseSearchIdDataJsonString' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("parseSearchIdDataJsonString", "(Ljava/io/InputStream;)Lru/selnelin/core/search/object/SearchIdData;", "GetParseSearchIdDataJsonString_Ljava_io_InputStream_Handler")]
		public virtual unsafe global::RU.Selnelin.Core.Search.Object.SearchIdData ParseSearchIdDataJsonString (global::System.IO.Stream data)
		{
			// The method ID is resolved on the first call and cached in the static field above.
			if (id_parseSearchIdDataJsonString_Ljava_io_InputStream_ == IntPtr.Zero)
				id_parseSearchIdDataJsonString_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "parseSearchIdDataJsonString", "(Ljava/io/InputStream;)Lru/selnelin/core/search/object/SearchIdData;");
			// The .NET stream is adapted into a Java InputStream local reference, which the
			// finally block releases.
			IntPtr native_data = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (data);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_data);
				global::RU.Selnelin.Core.Search.Object.SearchIdData __ret;
				// An exact SearchIdDataParser dispatches virtually. A subclass calls this class's
				// Java method nonvirtually to avoid recursing into its own override.
				if (((object) this).GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchIdData> (JNIEnv.CallObjectMethod  (Handle, id_parseSearchIdDataJsonString_Ljava_io_InputStream_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchIdData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseSearchIdDataJsonString", "(Ljava/io/InputStream;)Lru/selnelin/core/search/object/SearchIdData;"), __args), JniHandleOwnership.TransferLocalRef);
				// The SearchIdData wrapper was built with TransferLocalRef, so it owns the
				// reference the Java call returned.
				return __ret;
			} finally {
				// Releases the stream's local reference even if the Java call threw.
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

	}
}
