/*
 * Binds the Java base class ru/selnelin/core/search/parsing/BaseSearchParser, which
 * SearchDataParser and SearchIdDataParser extend. It carries the string "search_id" and the error
 * code 1001 as C# constants, plus the class lookup and constructors. It exposes no methods of its
 * own.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Parsing {
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.parsing']/class[@name='BaseSearchParser']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/parsing/BaseSearchParser", DoNotGenerateAcw=true)]
	public class BaseSearchParser : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.search.parsing']/class[@name='BaseSearchParser']/field[@name='SEARCH_ID']"
		[Register ("SEARCH_ID")]
		public const string SearchId = (string) "search_id";
		// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.search.parsing']/class[@name='BaseSearchParser']/field[@name='SEARCH_ID_PARSING_EXCEPTION']"
		[Register ("SEARCH_ID_PARSING_EXCEPTION")]
		public const int SearchIdParsingException = (int) 1001;

		/// <summary>
		/// Class reference cache for this level only. Subclasses declare their own with new, so
		/// each level resolves its own Java class.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/parsing/BaseSearchParser", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BaseSearchParser); }
		}

		protected BaseSearchParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.search.parsing']/class[@name='BaseSearchParser']/constructor[@name='BaseSearchParser' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BaseSearchParser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An already bound peer means Java created the object and only the wrapper is being
			// built.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// A managed subclass of this wrapper gets a Java instance of its own class,
				// created by the runtime type.
				if (GetType () != typeof (BaseSearchParser)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Direct instances use the constructor ID, which is cached after the first lookup.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
