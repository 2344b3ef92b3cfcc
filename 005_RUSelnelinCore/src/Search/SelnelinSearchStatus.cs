/*
 * Holds a Java object reference for managed code without wrapping any of its methods; its class
 * handle is looked up by name on first need and cached, and the base object uses ThresholdClass
 * and ThresholdType to tie the two sides.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Search {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search']/class[@name='SelnelinSearchStatus']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/SelnelinSearchStatus", DoNotGenerateAcw=true)]
	public class SelnelinSearchStatus : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/SelnelinSearchStatus", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SelnelinSearchStatus); }
		}

		protected SelnelinSearchStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
