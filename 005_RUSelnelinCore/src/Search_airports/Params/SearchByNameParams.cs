/*
 * Minimal JNI wrapper for a Java class: the static class_ref finds the class by its path the first
 * time and caches it, the threshold members report it with this type, and instances are only built
 * around existing Java references.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Search_airports.Params {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search_airports.params']/class[@name='SearchByNameParams']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search_airports/params/SearchByNameParams", DoNotGenerateAcw=true)]
	public class SearchByNameParams : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search_airports/params/SearchByNameParams", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SearchByNameParams); }
		}

		protected SearchByNameParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
