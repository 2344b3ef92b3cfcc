/*
 * Thin JNI wrapper for a Java class that adds no methods, only the class lookup cached in
 * java_class_handle and the threshold overrides the Java.Lang.Object base needs to identify the
 * peer.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Legacy.Search.Object {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.legacy.search.object']/class[@name='MinMaxData']"
	[global::Android.Runtime.Register ("ru/selnelin/core/legacy/search/object/MinMaxData", DoNotGenerateAcw=true)]
	public class MinMaxData : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/legacy/search/object/MinMaxData", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MinMaxData); }
		}

		/// <summary>
		/// transfer decides whether this wrapper takes ownership of javaReference.
		/// </summary>
		protected MinMaxData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
