/*
 * Represents a Java object on the managed side with no callable members; the JNI class lookup is
 * cached after its first use, and wrappers can only be made around references that Java code
 * already returned.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Object {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='CreditPartner']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/object/CreditPartner", DoNotGenerateAcw=true)]
	public class CreditPartner : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/object/CreditPartner", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CreditPartner); }
		}

		protected CreditPartner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
