/*
 * Binds the Java parser ru/selnelin/core/search/parsing/SearchDataParser, whose one method reads
 * JSON from an input stream and returns a list of SearchData. ParseSearchDataJsonString adapts a
 * .NET Stream into a Java InputStream, calls the Java method, and wraps the returned
 * java.util.List as an IList. The n_ handler does the reverse for calls that start in Java, which
 * lets a C# subclass override the parse. The class reference fields are redeclared with new so
 * this level's lookups use its own Java class rather than BaseSearchParser's.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Parsing {
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.parsing']/class[@name='SearchDataParser']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/parsing/SearchDataParser", DoNotGenerateAcw=true)]
	public class SearchDataParser : global::RU.Selnelin.Core.Search.Parsing.BaseSearchParser {

		/// <summary>
		/// Hides BaseSearchParser.java_class_handle so that FindClass caches this class, where
		/// parseSearchDataJsonString is resolved, rather than the base class.
		/// </summary>
		internal static new IntPtr java_class_handle;

		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/parsing/SearchDataParser", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by the subclass branch below to call this class's Java implementation nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SearchDataParser); }
		}

		protected SearchDataParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.search.parsing']/class[@name='SearchDataParser']/constructor[@name='SearchDataParser' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public SearchDataParser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {

				// A managed subclass is created by its runtime type, so its Java peer is of its
				// own class.
				if (GetType () != typeof (SearchDataParser)) {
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

		/// <summary>
		/// Delegate for calls from Java into the managed parse. It is created once and kept
		/// reachable in this field.
		/// </summary>
		static Delegate cb_parseSearchDataJsonString_Ljava_io_InputStream_;
#pragma warning disable 0169
		static Delegate GetParseSearchDataJsonString_Ljava_io_InputStream_Handler ()
		{
			if (cb_parseSearchDataJsonString_Ljava_io_InputStream_ == null)
				cb_parseSearchDataJsonString_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ParseSearchDataJsonString_Ljava_io_InputStream_);
			return cb_parseSearchDataJsonString_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Wraps the Java InputStream as a .NET Stream without taking ownership of the reference.
		/// It runs the managed ParseSearchDataJsonString, which may be an override, and converts
		/// the resulting list into a new local JNI reference that is returned to Java.
		/// </summary>
		static IntPtr n_ParseSearchDataJsonString_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inputString)
		{
			global::RU.Selnelin.Core.Search.Parsing.SearchDataParser __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Parsing.SearchDataParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream inputString = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_inputString, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Search.Object.SearchData>.ToLocalJniHandle (__this.ParseSearchDataJsonString (inputString));
		}
#pragma warning restore 0169

		static IntPtr id_parseSearchDataJsonString_Ljava_io_InputStream_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.parsing']/class[@name='SearchDataParser']/method[@name='parseSearchDataJsonString' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("parseSearchDataJsonString", "(Ljava/io/InputStream;)Ljava/util/List;", "GetParseSearchDataJsonString_Ljava_io_InputStream_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::RU.Selnelin.Core.Search.Object.SearchData> ParseSearchDataJsonString (global::System.IO.Stream inputString)
		{
			// The method ID is resolved once per process and reused for every exact-type call.
			if (id_parseSearchDataJsonString_Ljava_io_InputStream_ == IntPtr.Zero)
				id_parseSearchDataJsonString_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "parseSearchDataJsonString", "(Ljava/io/InputStream;)Ljava/util/List;");
			// Wraps the .NET stream as a Java InputStream. The finally block releases this local
			// reference whether the call returns or throws.
			IntPtr native_inputString = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (inputString);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_inputString);
				global::System.Collections.Generic.IList<global::RU.Selnelin.Core.Search.Object.SearchData> __ret;
				// An exact SearchDataParser calls the Java method virtually. A subclass goes
				// nonvirtually to this class's Java method, because a virtual call would be routed
				// back into the managed override.
				if (((object) this).GetType () == ThresholdType)
					__ret = global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Search.Object.SearchData>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_parseSearchDataJsonString_Ljava_io_InputStream_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Search.Object.SearchData>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseSearchDataJsonString", "(Ljava/io/InputStream;)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
				// The list wrapper was created with TransferLocalRef, so it owns the returned
				// reference and reads its items through the Java list.
				return __ret;
			} finally {
				// Deletes only the local reference to the adapted stream; the returned list keeps
				// its own reference.
				JNIEnv.DeleteLocalRef (native_inputString);
			}
		}

	}
}
