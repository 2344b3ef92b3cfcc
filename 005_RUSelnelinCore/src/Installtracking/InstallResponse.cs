/*
 * Managed wrapper over a Java class reached through JNI: class_ref finds and caches the class, the
 * threshold members name it and this type to the base, and the only constructor wraps an existing
 * Java reference.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Installtracking {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.installtracking']/class[@name='InstallResponse']"
	[global::Android.Runtime.Register ("ru/selnelin/core/installtracking/InstallResponse", DoNotGenerateAcw=true)]
	public class InstallResponse : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/installtracking/InstallResponse", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (InstallResponse); }
		}

		/// <summary>
		/// There is no public constructor, so instances come only from Java references.
		/// </summary>
		protected InstallResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
