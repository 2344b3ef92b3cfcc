/*
 * A .NET binding of the Java class ApiParams that exposes one read-write Context property. Each
 * accessor looks up its own JNI method ID against ApiParams' class on first use, caches it in a
 * static field, and then calls the Java getter or setter on the wrapped object. CallObjectMethod
 * and CallVoidMethod use virtual dispatch, so a subclass such as MApiParams that inherits this
 * property still reaches the Java method through these same IDs.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Http.Api {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.http.api']/class[@name='ApiParams']"
	[global::Android.Runtime.Register ("ru/selnelin/core/http/api/ApiParams", DoNotGenerateAcw=true)]
	public class ApiParams : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/http/api/ApiParams", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ApiParams); }
		}

		protected ApiParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The getter and the setter each cache their own method ID, which stays IntPtr.Zero until
		/// that accessor is first used.
		/// </summary>
		static IntPtr id_getContext;
		static IntPtr id_setContext_Landroid_content_Context_;
		public unsafe global::Android.Content.Context Context {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.http.api']/class[@name='ApiParams']/method[@name='getContext' and count(parameter)=0]"
			[Register ("getContext", "()Landroid/content/Context;", "")]
			get {
				if (id_getContext == IntPtr.Zero)
					id_getContext = JNIEnv.GetMethodID (class_ref, "getContext", "()Landroid/content/Context;");
				// GetObject wraps the returned Java reference as a managed Context, and
				// TransferLocalRef frees the local reference once it is wrapped.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod (Handle, id_getContext), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.http.api']/class[@name='ApiParams']/method[@name='setContext' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[Register ("setContext", "(Landroid/content/Context;)V", "")]
			set {
				if (id_setContext_Landroid_content_Context_ == IntPtr.Zero)
					id_setContext_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "setContext", "(Landroid/content/Context;)V");
				// The Java setter takes one argument, so a single JValue is allocated on the
				// stack, and that is why the property is marked unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setContext_Landroid_content_Context_, __args);
			}
		}
	}
}
