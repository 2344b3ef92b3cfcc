/*
 * Reads values of a Java object through JNI. Each property looks up its Java getter's method ID
 * once, caches it in a static field and calls the getter on this wrapper's handle; the class
 * handle is cached the same way in java_class_handle.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Object {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Terms']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/object/Terms", DoNotGenerateAcw=true)]
	public class Terms : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/object/Terms", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Terms); }
		}

		protected Terms (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Zero until the first Currency read; every later read skips the lookup.
		/// </summary>
		static IntPtr id_getCurrency;
		public unsafe string Currency {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Terms']/method[@name='getCurrency' and count(parameter)=0]"
			[Register ("getCurrency", "()Ljava/lang/String;", "")]
			get {
				if (id_getCurrency == IntPtr.Zero)
					id_getCurrency = JNIEnv.GetMethodID (class_ref, "getCurrency", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString release the returned local reference once it has
				// been turned into a .NET string.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCurrency), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getPrice;
		public unsafe long Price {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Terms']/method[@name='getPrice' and count(parameter)=0]"
			[Register ("getPrice", "()J", "")]
			get {
				if (id_getPrice == IntPtr.Zero)
					id_getPrice = JNIEnv.GetMethodID (class_ref, "getPrice", "()J");
				// The getter's J signature is a 64-bit Java long, which maps directly to C# long.
				return JNIEnv.CallLongMethod (Handle, id_getPrice);
			}
		}

		static IntPtr id_getUrl;
		public unsafe int Url {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='Terms']/method[@name='getUrl' and count(parameter)=0]"
			[Register ("getUrl", "()I", "")]
			get {
				if (id_getUrl == IntPtr.Zero)
					id_getUrl = JNIEnv.GetMethodID (class_ref, "getUrl", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getUrl);
			}
		}
	}
}
