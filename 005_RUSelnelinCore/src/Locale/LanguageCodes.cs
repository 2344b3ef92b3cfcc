/*
 * Holds language-code string constants for the Java class ru/selnelin/core/locale/LanguageCodes,
 * with the JNI glue for its Java peer. Most values are lowercase two-letter codes, but
 * PhilippinesIso3 holds the three-letter fil next to the two-letter tl in Philippines. The values
 * are C# const, so callers compile them in and need no instance. The peer members follow the same
 * pattern as the other locale classes: a cached class lookup and a two-step constructor.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Locale
{
	/// <java-name>ru/selnelin/core/locale/LanguageCodes</java-name>
	[global::Android.Runtime.Register ("ru/selnelin/core/locale/LanguageCodes", DoNotGenerateAcw=true)]
	public class LanguageCodes : global::Java.Lang.Object {

		/// <java-name>CHINESE</java-name>
		[global::Android.Runtime.Register ("CHINESE")]
		public const string Chinese = (string) "zh";
		/// <java-name>ENGLISH</java-name>
		[global::Android.Runtime.Register ("ENGLISH")]
		public const string English = (string) "en";
		/// <java-name>FRENCH</java-name>
		[global::Android.Runtime.Register ("FRENCH")]
		public const string French = (string) "fr";
		/// <java-name>GERMAN</java-name>
		[global::Android.Runtime.Register ("GERMAN")]
		public const string German = (string) "de";
		/// <java-name>INDONESIA</java-name>
		[global::Android.Runtime.Register ("INDONESIA")]
		public const string Indonesia = (string) "in";
		/// <java-name>ITALIAN</java-name>
		[global::Android.Runtime.Register ("ITALIAN")]
		public const string Italian = (string) "it";
		/// <java-name>JAPANESE</java-name>
		[global::Android.Runtime.Register ("JAPANESE")]
		public const string Japanese = (string) "ja";
		/// <java-name>KOREAN</java-name>
		[global::Android.Runtime.Register ("KOREAN")]
		public const string Korean = (string) "ko";
		/// <java-name>MALAYSIAN</java-name>
		[global::Android.Runtime.Register ("MALAYSIAN")]
		public const string Malaysian = (string) "ms";
		/// <java-name>PHILIPPINES</java-name>
		[global::Android.Runtime.Register ("PHILIPPINES")]
		public const string Philippines = (string) "tl";
		/// <java-name>PHILIPPINES_ISO3</java-name>
		[global::Android.Runtime.Register ("PHILIPPINES_ISO3")]
		public const string PhilippinesIso3 = (string) "fil";
		/// <java-name>POLISH</java-name>
		[global::Android.Runtime.Register ("POLISH")]
		public const string Polish = (string) "pl";
		/// <java-name>PORTUGAL</java-name>
		[global::Android.Runtime.Register ("PORTUGAL")]
		public const string Portugal = (string) "pt";
		/// <java-name>ROMANIAN</java-name>
		[global::Android.Runtime.Register ("ROMANIAN")]
		public const string Romanian = (string) "ro";
		/// <java-name>RUSSIAN</java-name>
		[global::Android.Runtime.Register ("RUSSIAN")]
		public const string Russian = (string) "ru";
		/// <java-name>SPANISH</java-name>
		[global::Android.Runtime.Register ("SPANISH")]
		public const string Spanish = (string) "es";
		/// <java-name>THAI</java-name>
		[global::Android.Runtime.Register ("THAI")]
		public const string Thai = (string) "th";
		/// <java-name>TURKISH</java-name>
		[global::Android.Runtime.Register ("TURKISH")]
		public const string Turkish = (string) "tr";
		/// <java-name>VIETNAMESE</java-name>
		[global::Android.Runtime.Register ("VIETNAMESE")]
		public const string Vietnamese = (string) "vi";

		/// <summary>
		/// Filled in place by JNIEnv.FindClass on the first lookup and reused afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Resolves the Java class once; the constructor uses it to find the no-argument
		/// constructor ID.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/locale/LanguageCodes", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LanguageCodes); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides ownership of the passed reference.
		/// </summary>
		protected LanguageCodes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the no-argument constructor ID, which stays zero until the first direct
		/// construction.
		/// </summary>
		static IntPtr id_ctor;

		/// <java-name>ru/selnelin/core/locale/LanguageCodes.LanguageCodes</java-name>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LanguageCodes () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached peer means the object belongs to an existing Java instance, so nothing
			// new is created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// A managed subclass is created as its own Java type, then the method returns
				// before the direct path runs.
				if (GetType () != typeof (LanguageCodes)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocates the Java object and binds it to this wrapper, then the next call runs
				// the Java constructor on that handle.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
