/*
 * Managed peer of a Java class that exposes nothing but its identity: the class is resolved once
 * through JNIEnv.FindClass and cached in a static field, and objects arise only by wrapping a Java
 * reference passed to the protected constructor.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Search_airports.Object {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search_airports.object']/class[@name='NearestPlaceData']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search_airports/object/NearestPlaceData", DoNotGenerateAcw=true)]
	public class NearestPlaceData : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search_airports/object/NearestPlaceData", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NearestPlaceData); }
		}

		protected NearestPlaceData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
