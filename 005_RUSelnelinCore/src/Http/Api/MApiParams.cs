/*
 * A .NET binding of MApiParams, a Java subclass of ApiParams; it adds no members and inherits the
 * Context property.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Http.Api {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.http.api']/class[@name='MApiParams']"
	[global::Android.Runtime.Register ("ru/selnelin/core/http/api/MApiParams", DoNotGenerateAcw=true)]
	public class MApiParams : global::RU.Selnelin.Core.Http.Api.ApiParams {
		/// <summary>
		/// The new modifier hides the base class's handle and class_ref, so this type caches its
		/// own Java class while ApiParams keeps a separate cache.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/http/api/MApiParams", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MApiParams); }
		}

		protected MApiParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
