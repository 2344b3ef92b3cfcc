/*
 * Exposes the static Java helper LocaleUtil to .NET. It offers two string constants and static
 * members that each call the matching static Java method. Every string getter follows one pattern.
 * It resolves its static method ID once into its own field and calls it on class_ref. It then
 * converts the returned Java string with TransferLocalRef, so the local reference is released
 * after copying. GetHost is the one member that takes an argument. NeedUseUsDateFormat returns the
 * Java boolean directly, with no conversion.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Locale {

	/// <java-name>
	/// ru/selnelin/core/locale/LocaleUtil
	/// </java-name>
	[global::Android.Runtime.Register ("ru/selnelin/core/locale/LocaleUtil", DoNotGenerateAcw=true)]
	public class LocaleUtil : global::Java.Lang.Object {

		/// <java-name>
		/// ANDROID_PREFIX
		/// </java-name>
		[global::Android.Runtime.Register ("ANDROID_PREFIX")]
		public const string AndroidPrefix = "android.";
		/// <java-name>
		/// ANDROID_SDK_PREFIX
		/// </java-name>
		[global::Android.Runtime.Register ("ANDROID_SDK_PREFIX")]
		public const string AndroidSdkPrefix = "android.sdk.";

		/// <summary>
		/// Cache for the Java class reference. It stays zero until class_ref is first read, and
		/// then every static call reuses it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/locale/LocaleUtil", ref java_class_handle);
			}
		}

		/// <summary>
		/// These identify the Java and .NET class that this wrapper binds. They are used when the
		/// runtime dispatches calls on instances.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LocaleUtil); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. The transfer argument decides
		/// whether the wrapper owns the reference.
		/// </summary>
		protected LocaleUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.locale']/class[@name='LocaleUtil']/constructor[@name='LocaleUtil' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LocaleUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java instance exists, so the constructor
			// returns without creating another.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A .NET subclass is instantiated through its own managed type so that the Java
				// side gets the subclass's class.
				if (GetType () != typeof (LocaleUtil)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up on the first plain construction and kept for the
				// ones that follow.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Zero until the first read of the property, then reused. Each getter has its own ID
		/// field, so lookups for different Java methods never share a slot.
		/// </summary>
		static IntPtr id_getSelnelinHost;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.locale']/class[@name='LocaleUtil']/method[@name='getSelnelinHost' and count(parameter)=0]"
		public unsafe static string SelnelinHost {
			[global::Android.Runtime.Register ("getSelnelinHost", "()Ljava/lang/String;", "")]
			get {
				if (id_getSelnelinHost == IntPtr.Zero)
					id_getSelnelinHost = JNIEnv.GetStaticMethodID (class_ref, "getSelnelinHost", "()Ljava/lang/String;");
				try {
					// CallStaticObjectMethod returns a local reference. TransferLocalRef hands it
					// to GetString, which copies the text and releases that reference.
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSelnelinHost), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy pattern as the other getters. The Java method takes no arguments, as "()" in
		/// its signature shows, so no argument array is built.
		/// </summary>
		static IntPtr id_getDatabaseLanguage;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.locale']/class[@name='LocaleUtil']/method[@name='getDatabaseLanguage' and count(parameter)=0]"
		public unsafe static string DatabaseLanguage {
			[global::Android.Runtime.Register ("getDatabaseLanguage", "()Ljava/lang/String;", "")]
			get {
				if (id_getDatabaseLanguage == IntPtr.Zero)
					id_getDatabaseLanguage = JNIEnv.GetStaticMethodID (class_ref, "getDatabaseLanguage", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getDatabaseLanguage), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Like every getter here, this one is static and needs no LocaleUtil instance; the call
		/// goes to the Java class itself.
		/// </summary>
		static IntPtr id_getHostWithoutPrefix;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.locale']/class[@name='LocaleUtil']/method[@name='getHostWithoutPrefix' and count(parameter)=0]"
		public unsafe static string HostWithoutPrefix {
			[global::Android.Runtime.Register ("getHostWithoutPrefix", "()Ljava/lang/String;", "")]
			get {
				if (id_getHostWithoutPrefix == IntPtr.Zero)
					id_getHostWithoutPrefix = JNIEnv.GetStaticMethodID (class_ref, "getHostWithoutPrefix", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getHostWithoutPrefix), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID for getBelnoniaHost. A signature that does not match the Java method makes the
		/// lookup fail on first read.
		/// </summary>
		static IntPtr id_getBelnoniaHost;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.locale']/class[@name='LocaleUtil']/method[@name='getBelnoniaHost' and count(parameter)=0]"
		public unsafe static string BelnoniaHost {
			[global::Android.Runtime.Register ("getBelnoniaHost", "()Ljava/lang/String;", "")]
			get {
				if (id_getBelnoniaHost == IntPtr.Zero)
					id_getBelnoniaHost = JNIEnv.GetStaticMethodID (class_ref, "getBelnoniaHost", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getBelnoniaHost), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// The ID is resolved on first access. Reading the property again makes a fresh JNI call
		/// each time, because no result is cached on the .NET side.
		/// </summary>
		static IntPtr id_getLanguage;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.locale']/class[@name='LocaleUtil']/method[@name='getLanguage' and count(parameter)=0]"
		public unsafe static string Language {
			[global::Android.Runtime.Register ("getLanguage", "()Ljava/lang/String;", "")]
			get {
				if (id_getLanguage == IntPtr.Zero)
					id_getLanguage = JNIEnv.GetStaticMethodID (class_ref, "getLanguage", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLanguage), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Inside this class, the name Locale refers to this property rather than to the namespace
		/// segment of the same name.
		/// </summary>
		static IntPtr id_getLocale;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.locale']/class[@name='LocaleUtil']/method[@name='getLocale' and count(parameter)=0]"
		public unsafe static string Locale {
			[global::Android.Runtime.Register ("getLocale", "()Ljava/lang/String;", "")]
			get {
				if (id_getLocale == IntPtr.Zero)
					id_getLocale = JNIEnv.GetStaticMethodID (class_ref, "getLocale", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLocale), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns whatever string the Java method yields. Formatting rules live on the Java side,
		/// not in this wrapper.
		/// </summary>
		static IntPtr id_getPriceDelimiter;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.locale']/class[@name='LocaleUtil']/method[@name='getPriceDelimiter' and count(parameter)=0]"
		public unsafe static string PriceDelimiter {
			[global::Android.Runtime.Register ("getPriceDelimiter", "()Ljava/lang/String;", "")]
			get {
				if (id_getPriceDelimiter == IntPtr.Zero)
					id_getPriceDelimiter = JNIEnv.GetStaticMethodID (class_ref, "getPriceDelimiter", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getPriceDelimiter), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lookup-then-call sequence as the other host getters, but against getSdkHost.
		/// </summary>
		static IntPtr id_getSdkHost;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.locale']/class[@name='LocaleUtil']/method[@name='getSdkHost' and count(parameter)=0]"
		public unsafe static string SdkHost {
			[global::Android.Runtime.Register ("getSdkHost", "()Ljava/lang/String;", "")]
			get {
				if (id_getSdkHost == IntPtr.Zero)
					id_getSdkHost = JNIEnv.GetStaticMethodID (class_ref, "getSdkHost", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSdkHost), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// The signature "()Ljava/lang/String;" must match the Java declaration exactly, or
		/// GetStaticMethodID fails when the property is first read.
		/// </summary>
		static IntPtr id_getServerSupportedLocale;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.locale']/class[@name='LocaleUtil']/method[@name='getServerSupportedLocale' and count(parameter)=0]"
		public unsafe static string ServerSupportedLocale {
			[global::Android.Runtime.Register ("getServerSupportedLocale", "()Ljava/lang/String;", "")]
			get {
				if (id_getServerSupportedLocale == IntPtr.Zero)
					id_getServerSupportedLocale = JNIEnv.GetStaticMethodID (class_ref, "getServerSupportedLocale", "()Ljava/lang/String;");
				try {
					return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getServerSupportedLocale), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// The only cached ID here for a method with a parameter. Its signature takes one String
		/// and returns a String.
		/// </summary>
		static IntPtr id_getHost_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.locale']/class[@name='LocaleUtil']/method[@name='getHost' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getHost", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe static string GetHost (string hostPrefix)
		{
			if (id_getHost_Ljava_lang_String_ == IntPtr.Zero)
				id_getHost_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getHost", "(Ljava/lang/String;)Ljava/lang/String;");
			// The Java string is created before the try block. If creating it fails, there is no
			// reference to delete in the finally block.
			IntPtr native_hostPrefix = JNIEnv.NewString (hostPrefix);
			try {
				// The argument array has one slot, holding the Java string handle made above.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_hostPrefix);
				return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getHost_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// The argument's local reference is freed even when the Java call throws, so
				// repeated calls do not leak references.
				JNIEnv.DeleteLocalRef (native_hostPrefix);
			}
		}

		static IntPtr id_needUseUsDateFormat;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.locale']/class[@name='LocaleUtil']/method[@name='needUseUsDateFormat' and count(parameter)=0]"
		[global::Android.Runtime.Register ("needUseUsDateFormat", "()Z", "")]
		public unsafe static bool NeedUseUsDateFormat ()
		{
			// The signature "()Z" marks a Java boolean return. CallStaticBooleanMethod hands it
			// back as a .NET bool without any string conversion.
			if (id_needUseUsDateFormat == IntPtr.Zero)
				id_needUseUsDateFormat = JNIEnv.GetStaticMethodID (class_ref, "needUseUsDateFormat", "()Z");
			try {
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_needUseUsDateFormat);
			} finally {
			}
		}

	}
}
