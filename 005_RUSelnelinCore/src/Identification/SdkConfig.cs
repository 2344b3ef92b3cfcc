/*
 * Wraps a Java class for .NET code through JNI. The static class_ref looks up the Java class by
 * name once and caches its handle, and ThresholdClass and ThresholdType give the Java.Lang.Object
 * base that class and this managed type. The protected constructor wraps a Java object that
 * already exists. The public constructor builds a new Java object from three strings, passing them
 * as JNI local references that it deletes afterwards.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Identification {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.identification']/class[@name='SdkConfig']"
	[global::Android.Runtime.Register ("ru/selnelin/core/identification/SdkConfig", DoNotGenerateAcw=true)]
	public class SdkConfig : global::Java.Lang.Object {
		/// <summary>
		/// Filled by JNIEnv.FindClass on the first read of class_ref and shared by every instance,
		/// so the lookup by name runs once.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/identification/SdkConfig", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SdkConfig); }
		}

		protected SdkConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID, fetched on the first construction of an exact SdkConfig and
		/// reused after that.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.identification']/class[@name='SdkConfig']/constructor[@name='SdkConfig' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe SdkConfig (string sdkId, string sdkToken, string sdkHost) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_sdkId = JNIEnv.NewString (sdkId);
			IntPtr native_sdkToken = JNIEnv.NewString (sdkToken);
			IntPtr native_sdkHost = JNIEnv.NewString (sdkHost);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_sdkId);
				__args [1] = new JValue (native_sdkToken);
				__args [2] = new JValue (native_sdkHost);
				// A managed subclass creates its instance by its own type and the signature
				// string, not by the cached constructor ID of this class.
				if (GetType () != typeof (SdkConfig)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args);
					return;
				}
				if (id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				// Runs whether creation succeeded or threw, so the three string references are
				// released in both cases.
				JNIEnv.DeleteLocalRef (native_sdkId);
				JNIEnv.DeleteLocalRef (native_sdkToken);
				JNIEnv.DeleteLocalRef (native_sdkHost);
			}
		}
	}
}
