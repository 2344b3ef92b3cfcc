/*
 * JNI wrapper for a Java class with no members exposed: class_ref resolves the class once and
 * keeps the handle, and the protected constructor is the only way in, adopting a reference that
 * Java supplies.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Params {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.params']/class[@name='Segment']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/params/Segment", DoNotGenerateAcw=true)]
	public class Segment : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/params/Segment", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Segment); }
		}

		protected Segment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
