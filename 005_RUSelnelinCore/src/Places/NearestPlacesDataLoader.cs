/*
 * Binds the Java class ru/selnelin/core/places/NearestPlacesDataLoader and declares nothing beyond
 * the JNI glue, with no public constructor. A managed instance therefore comes only from wrapping
 * an existing Java object through the handle constructor.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Places
{
	/// <java-name>ru/selnelin/core/places/NearestPlacesDataLoader</java-name>
	[global::Android.Runtime.Register ("ru/selnelin/core/places/NearestPlacesDataLoader", DoNotGenerateAcw=true)]
	public class NearestPlacesDataLoader : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/places/NearestPlacesDataLoader", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NearestPlacesDataLoader); }
		}

		/// <summary>
		/// The transfer argument decides whether this wrapper takes over the passed reference.
		/// </summary>
		protected NearestPlacesDataLoader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


	}
}
