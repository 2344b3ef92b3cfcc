/*
 * A .NET binding of the Java class ru/selnelin/core/ads/ads/objects/AdsResponse with no members of
 * its own; a managed object exists only by wrapping an existing Java reference through the
 * protected constructor.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Ads.Ads.Objects {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.ads.ads.objects']/class[@name='AdsResponse']"
	[global::Android.Runtime.Register ("ru/selnelin/core/ads/ads/objects/AdsResponse", DoNotGenerateAcw=true)]
	public class AdsResponse : global::Java.Lang.Object {
		/// <summary>
		/// class_ref gets the Java class through JNIEnv.FindClass, which keeps the handle in
		/// java_class_handle so the lookup is done only once.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/ads/ads/objects/AdsResponse", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AdsResponse); }
		}

		protected AdsResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
