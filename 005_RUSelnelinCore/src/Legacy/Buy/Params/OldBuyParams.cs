/*
 * Exposes a Java class to .NET as a bare wrapper with no members of its own: the class handle is
 * looked up by name on first use and cached, and instances only wrap references handed in from
 * Java.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Legacy.Buy.Params {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.legacy.buy.params']/class[@name='OldBuyParams']"
	[global::Android.Runtime.Register ("ru/selnelin/core/legacy/buy/params/OldBuyParams", DoNotGenerateAcw=true)]
	public class OldBuyParams : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/legacy/buy/params/OldBuyParams", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OldBuyParams); }
		}

		protected OldBuyParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
