/*
 * A .NET binding of the Java class ru/selnelin/core/ads/ads/params/Coordinates that exposes no
 * members; instances come only from wrapping a Java reference that already exists.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Ads.Ads.Params {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.ads.ads.params']/class[@name='Coordinates']"
	[global::Android.Runtime.Register ("ru/selnelin/core/ads/ads/params/Coordinates", DoNotGenerateAcw=true)]
	public class Coordinates : global::Java.Lang.Object {
		/// <summary>
		/// java_class_handle caches the class found by JNIEnv.FindClass, and ThresholdClass and
		/// ThresholdType hand that class and this type to the Java.Lang.Object base.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/ads/ads/params/Coordinates", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Coordinates); }
		}

		protected Coordinates (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
