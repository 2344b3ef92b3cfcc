/*
 * Wraps a Java object of the matching Java class without exposing any of its members; the class
 * handle is found by name once and then reused, and construction is possible only from an existing
 * Java reference.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Object {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='AirlineData']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/object/AirlineData", DoNotGenerateAcw=true)]
	public class AirlineData : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/object/AirlineData", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AirlineData); }
		}

		protected AirlineData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
