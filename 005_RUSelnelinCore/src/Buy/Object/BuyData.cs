/*
 * A .NET binding of the Java class BuyData whose only member is Url, which is read by calling the
 * Java getUrl method on the wrapped object.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Buy.Object {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.buy.object']/class[@name='BuyData']"
	[global::Android.Runtime.Register ("ru/selnelin/core/buy/object/BuyData", DoNotGenerateAcw=true)]
	public class BuyData : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/buy/object/BuyData", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BuyData); }
		}

		protected BuyData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The JNI method ID for getUrl is cached here; it stays IntPtr.Zero until the first read
		/// of Url.
		/// </summary>
		static IntPtr id_getUrl;
		public unsafe string Url {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.buy.object']/class[@name='BuyData']/method[@name='getUrl' and count(parameter)=0]"
			[Register ("getUrl", "()Ljava/lang/String;", "")]
			get {
				// The method ID is looked up against BuyData's class_ref on the first read only,
				// and later reads reuse it.
				if (id_getUrl == IntPtr.Zero)
					id_getUrl = JNIEnv.GetMethodID (class_ref, "getUrl", "()Ljava/lang/String;");
				// CallObjectMethod returns a local reference to a Java string; GetString turns it
				// into a .NET string, and TransferLocalRef frees that local reference afterwards.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getUrl), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
