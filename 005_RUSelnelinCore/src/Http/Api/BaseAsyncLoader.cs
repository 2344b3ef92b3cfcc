/*
 * An abstract .NET binding of the Java class BaseAsyncLoader; a managed subclass has to implement
 * IsDataValid, OnError and OnSuccess, and it can only be built from an existing Java reference.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Http.Api {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.http.api']/class[@name='BaseAsyncLoader']"
	[global::Android.Runtime.Register ("ru/selnelin/core/http/api/BaseAsyncLoader", DoNotGenerateAcw=true)]
	public abstract class BaseAsyncLoader : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/http/api/BaseAsyncLoader", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BaseAsyncLoader); }
		}

		protected BaseAsyncLoader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The data comes in as a plain Java.Lang.Object, so an implementation has to convert it to
		/// its real Java type before it can read typed members.
		/// </summary>
		protected abstract bool IsDataValid (global::Java.Lang.Object data);

		/// <summary>
		/// The error is reported as two integer codes plus a Java Throwable.
		/// </summary>
		protected abstract void OnError (int errorCode, int responseCode, global::Java.Lang.Throwable throwable);

		protected abstract void OnSuccess (global::Java.Lang.Object data);
	}
}
