/*
 * Empty JNI wrapper: it caches its Java class handle on the first lookup, identifies that class
 * and this type to the base object, and wraps only existing Java references.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Object {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='GateData']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/object/GateData", DoNotGenerateAcw=true)]
	public class GateData : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/object/GateData", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GateData); }
		}

		protected GateData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
