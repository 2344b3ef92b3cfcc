/*
 * Exposes the static members of the Java class ru/selnelin/core/utils/CoreDefined to C# through
 * JNI: string constants, two read-write static fields, a constructor and static methods that
 * return strings or booleans. Each accessor resolves the class through class_ref, looks up its
 * field or method ID on first use, caches it in a static IntPtr and then calls through JNIEnv,
 * turning the Java result into a C# string or bool. String arguments become Java local references
 * that are deleted in finally, and Context arguments are held with GC.KeepAlive until the Java
 * call returns. Apart from the class handle and these IDs, no values are kept on the C# side.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace RU.Selnelin.Core.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreDefined']"
	[global::Android.Runtime.RegisterAttribute ("ru/selnelin/core/utils/CoreDefined", DoNotGenerateAcw=true)]
	public partial class CoreDefined : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreDefined']/field[@name='SELNELIN_PACKAGE_NAME']"
		[global::Android.Runtime.RegisterAttribute ("SELNELIN_PACKAGE_NAME")]
		public const string SelnelinPackageName = (string) "ru.selnelin";
		// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreDefined']/field[@name='BASE_URL']"
		[global::Android.Runtime.RegisterAttribute ("BASE_URL")]
		public const string BaseUrl = (string) "https://";
		// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreDefined']/field[@name='BELNONIA_PACKAGE_NAME']"
		[global::Android.Runtime.RegisterAttribute ("BELNONIA_PACKAGE_NAME")]
		public const string BelnoniaPackageName = (string) "com.belnonia";
		// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreDefined']/field[@name='OS_TYPE']"
		[global::Android.Runtime.RegisterAttribute ("OS_TYPE")]
		public const string OsType = (string) "android";
		// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreDefined']/field[@name='RESPONSE_DEFAULT_CURRENCY']"
		[global::Android.Runtime.RegisterAttribute ("RESPONSE_DEFAULT_CURRENCY")]
		public const string ResponseDefaultCurrency = (string) "RUB";

		/// <summary>
		/// Cached JNI field ID for the static boolean isDebuggable; IntPtr.Zero means it has not
		/// been looked up yet, and the getter and the setter both fill it on first use with the
		/// descriptor "Z", the JNI code for a Java boolean.
		/// </summary>
		static IntPtr isDebuggable_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreDefined']/field[@name='isDebuggable']"
		[global::Android.Runtime.RegisterAttribute ("isDebuggable")]
		public static unsafe bool IsDebuggableField {
			// Reads the Java field on every access, so a value changed from Java code is seen here
			// at once.
			get {
				if (isDebuggable_jfieldId == IntPtr.Zero)
					isDebuggable_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "isDebuggable", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, isDebuggable_jfieldId);
			}
			// Writes straight into the Java static field, so Java code reading isDebuggable sees
			// the new value; nothing is stored on the C# side.
			set {
				if (isDebuggable_jfieldId == IntPtr.Zero)
					isDebuggable_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "isDebuggable", "Z");
				JNIEnv.SetStaticField (class_ref, isDebuggable_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached field ID for the static String testingServer; the descriptor "Ljava/lang/String;"
		/// marks an object field, which is why object-field calls are used instead of primitive
		/// ones.
		/// </summary>
		static IntPtr testingServer_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreDefined']/field[@name='testingServer']"
		[global::Android.Runtime.RegisterAttribute ("testingServer")]
		public static unsafe string TestingServer {
			get {
				if (testingServer_jfieldId == IntPtr.Zero)
					testingServer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "testingServer", "Ljava/lang/String;");
				// GetStaticObjectField hands back a new local reference; TransferLocalRef lets
				// GetString release it after building the .NET string, so repeated reads do not
				// pile up local references.
				return JNIEnv.GetString (JNIEnv.GetStaticObjectField (class_ref, testingServer_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (testingServer_jfieldId == IntPtr.Zero)
					testingServer_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "testingServer", "Ljava/lang/String;");
				// The .NET string must become a Java string object before it can be stored, and
				// that object arrives as a local reference that this method owns.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, testingServer_jfieldId, native_value);
				} finally {
					// Deleting the local reference does not clear the field, because the Java
					// static field keeps its own reference to the string; the finally block
					// releases it even if SetStaticField throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Class reference for this class only, kept separate from the one in CoreSelnelinUtils
		/// because each class has its own static.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// FindClass receives java_class_handle by ref, so the class is resolved once and later
		/// reads of class_ref reuse the stored handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/utils/CoreDefined", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and C# type to the
		/// Java.Lang.Object base, which uses the pair to tell CoreDefined itself apart from C#
		/// subclasses of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CoreDefined); }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer states whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected CoreDefined (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the no-argument Java constructor, descriptor "()V".
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreDefined']/constructor[@name='CoreDefined' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe CoreDefined () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so a non-zero Handle here means a Java
			// object is already bound, and creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a C# subclass, the instance is created by the subclass's own type and "()V"
				// signature instead of id_ctor, so the Java object matches the subclass rather
				// than plain CoreDefined.
				if (GetType () != typeof (CoreDefined)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Only the exact CoreDefined type reaches this point, where the constructor ID is
				// looked up once and reused.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// The object is allocated and bound with SetHandle first, and only then is its
				// Java constructor run, so the C# peer is already attached while that constructor
				// executes.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getBuyingReferenceTemplateUrl;
		/// <summary>
		/// Calls the Java static getter on every read; the result is not kept, so each access makes
		/// a new JNI call and returns a new .NET string.
		/// </summary>
		public static unsafe string BuyingReferenceTemplateUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreDefined']/method[@name='getBuyingReferenceTemplateUrl' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getBuyingReferenceTemplateUrl", "()Ljava/lang/String;", "")]
			get {
				if (id_getBuyingReferenceTemplateUrl == IntPtr.Zero)
					id_getBuyingReferenceTemplateUrl = JNIEnv.GetStaticMethodID (class_ref, "getBuyingReferenceTemplateUrl", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getBuyingReferenceTemplateUrl), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_isDebuggable;
		/// <summary>
		/// Invokes the Java method isDebuggable(), while IsDebuggableField reads the Java field of
		/// the same name directly; these are two separate JNI members with separate cached IDs.
		/// </summary>
		public static bool IsDebuggable {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreDefined']/method[@name='isDebuggable' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("isDebuggable", "()Z", "")]
			get {
				if (id_isDebuggable == IntPtr.Zero)
					id_isDebuggable = JNIEnv.GetStaticMethodID (class_ref, "isDebuggable", "()Z");
				try {
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isDebuggable);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID for getHost, which takes a Context and returns a String.
		/// </summary>
		static IntPtr id_getHost_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreDefined']/method[@name='getHost' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.RegisterAttribute ("getHost", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string GetHost (global::Android.Content.Context? context)
		{
			if (id_getHost_Landroid_content_Context_ == IntPtr.Zero)
				id_getHost_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getHost", "(Landroid/content/Context;)Ljava/lang/String;");
			try {
				// One JValue on the stack holds the single argument, and the Context is passed as
				// its existing Java handle without conversion.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				string __rsval = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getHost_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
				// Keeps the Context wrapper from being collected while Java is still using its
				// handle during the call.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Same call pattern as GetHost, but bound to the Java method getSearchUrl.
		/// </summary>
		static IntPtr id_getSearchUrl_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreDefined']/method[@name='getSearchUrl' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.RegisterAttribute ("getSearchUrl", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string GetSearchUrl (global::Android.Content.Context? context)
		{
			if (id_getSearchUrl_Landroid_content_Context_ == IntPtr.Zero)
				id_getSearchUrl_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getSearchUrl", "(Landroid/content/Context;)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				string __rsval = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSearchUrl_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Protected, so only CoreDefined and its subclasses can call it; basicUrl has to be turned
		/// into a Java string first, unlike Context arguments.
		/// </summary>
		static IntPtr id_getUrl_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreDefined']/method[@name='getUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("getUrl", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		protected static unsafe string GetUrl (string basicUrl)
		{
			if (id_getUrl_Ljava_lang_String_ == IntPtr.Zero)
				id_getUrl_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getUrl", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_basicUrl = JNIEnv.NewString (basicUrl);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_basicUrl);
				string __rsval = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getUrl_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
				// The Java string created for basicUrl is owned here and is released even when the
				// call throws.
				JNIEnv.DeleteLocalRef (native_basicUrl);
			}
		}

		/// <summary>
		/// Returns the Java boolean directly, so there is no result reference to release; only the
		/// Context has to be kept alive.
		/// </summary>
		static IntPtr id_isSelnelin_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreDefined']/method[@name='isSelnelin' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.RegisterAttribute ("isSelnelin", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsSelnelin (global::Android.Content.Context? context)
		{
			if (id_isSelnelin_Landroid_content_Context_ == IntPtr.Zero)
				id_isSelnelin_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "isSelnelin", "(Landroid/content/Context;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				var __rsval = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isSelnelin_Landroid_content_Context_, __args);
				return __rsval;
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Bound to the Java method isBelnoNia; the odd capitalisation is part of the JNI name and
		/// must match it exactly for the lookup to succeed.
		/// </summary>
		static IntPtr id_isBelnoNia_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreDefined']/method[@name='isBelnoNia' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.RegisterAttribute ("isBelnoNia", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsBelnoNia (global::Android.Content.Context? context)
		{
			if (id_isBelnoNia_Landroid_content_Context_ == IntPtr.Zero)
				id_isBelnoNia_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "isBelnoNia", "(Landroid/content/Context;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				var __rsval = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isBelnoNia_Landroid_content_Context_, __args);
				return __rsval;
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Takes a host name rather than a Context, so the argument becomes a temporary Java string
		/// that is deleted in finally.
		/// </summary>
		static IntPtr id_isBelnoniaHost_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreDefined']/method[@name='isBelnoniaHost' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("isBelnoniaHost", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsBelnoniaHost (string host)
		{
			if (id_isBelnoniaHost_Ljava_lang_String_ == IntPtr.Zero)
				id_isBelnoniaHost_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "isBelnoniaHost", "(Ljava/lang/String;)Z");
			IntPtr native_host = JNIEnv.NewString (host);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_host);
				var __rsval = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isBelnoniaHost_Ljava_lang_String_, __args);
				return __rsval;
			} finally {
				JNIEnv.DeleteLocalRef (native_host);
			}
		}

		/// <summary>
		/// Same pattern as IsSelnelin, bound to the Java method isSDK.
		/// </summary>
		static IntPtr id_isSDK_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreDefined']/method[@name='isSDK' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.RegisterAttribute ("isSDK", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsSDK (global::Android.Content.Context? context)
		{
			if (id_isSDK_Landroid_content_Context_ == IntPtr.Zero)
				id_isSDK_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "isSDK", "(Landroid/content/Context;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				var __rsval = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isSDK_Landroid_content_Context_, __args);
				return __rsval;
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Has no parameters, so no JValue array is built and the call passes only the class and
		/// the method ID.
		/// </summary>
		static IntPtr id_shouldUseBetaServer;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.utils']/class[@name='CoreDefined']/method[@name='shouldUseBetaServer' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("shouldUseBetaServer", "()Z", "")]
		public static unsafe bool ShouldUseBetaServer ()
		{
			if (id_shouldUseBetaServer == IntPtr.Zero)
				id_shouldUseBetaServer = JNIEnv.GetStaticMethodID (class_ref, "shouldUseBetaServer", "()Z");
			try {
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_shouldUseBetaServer);
			} finally {
			}
		}

	}
}
