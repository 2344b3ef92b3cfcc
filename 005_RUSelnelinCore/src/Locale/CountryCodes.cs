/*
 * Exposes string constants for region codes, plus the JNI glue that creates or wraps a Java peer
 * of ru/selnelin/core/locale/CountryCodes. Each constant is tied to the Java member named in its
 * Register attribute. Most values are two-letter uppercase region codes, while
 * ServerChineseSimplified and ServerChineseTraditional hold the four-letter script subtags Hans
 * and Hant. The values are C# const, so they are compiled into the calling code, and a change here
 * reaches other assemblies only after those assemblies are rebuilt. Reading them needs no
 * instance; the instance members only manage the Java peer.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Locale
{
	/// <java-name>ru/selnelin/core/locale/CountryCodes</java-name>
	[global::Android.Runtime.Register ("ru/selnelin/core/locale/CountryCodes", DoNotGenerateAcw=true)]
	public class CountryCodes : global::Java.Lang.Object {


		/// <java-name>ARMENIA</java-name>
		[global::Android.Runtime.Register ("ARMENIA")]
		public const string Armenia = (string) "AM";
		/// <java-name>AUSTRALIA</java-name>
		[global::Android.Runtime.Register ("AUSTRALIA")]
		public const string Australia = (string) "AU";
		/// <java-name>AZERBAIJAN</java-name>
		[global::Android.Runtime.Register ("AZERBAIJAN")]
		public const string Azerbaijan = (string) "AZ";
		/// <java-name>BELARUS</java-name>
		[global::Android.Runtime.Register ("BELARUS")]
		public const string Belarus = (string) "BY";
		/// <java-name>BRAZIL</java-name>
		[global::Android.Runtime.Register ("BRAZIL")]
		public const string Brazil = (string) "BR";
		/// <java-name>CANADA</java-name>
		[global::Android.Runtime.Register ("CANADA")]
		public const string Canada = (string) "CA";
		/// <java-name>CHINESE</java-name>
		[global::Android.Runtime.Register ("CHINESE")]
		public const string Chinese = (string) "CN";
		/// <java-name>FRANCE</java-name>
		[global::Android.Runtime.Register ("FRANCE")]
		public const string France = (string) "FR";
		/// <java-name>GEORGIA</java-name>
		[global::Android.Runtime.Register ("GEORGIA")]
		public const string Georgia = (string) "GE";
		/// <java-name>GERMANY</java-name>
		[global::Android.Runtime.Register ("GERMANY")]
		public const string Germany = (string) "DE";
		/// <java-name>GREAT_BRITAIN</java-name>
		[global::Android.Runtime.Register ("GREAT_BRITAIN")]
		public const string GreatBritain = (string) "GB";
		/// <java-name>HONG_KONG</java-name>
		[global::Android.Runtime.Register ("HONG_KONG")]
		public const string HongKong = (string) "HK";
		/// <java-name>INDIA</java-name>
		[global::Android.Runtime.Register ("INDIA")]
		public const string India = (string) "IN";
		/// <java-name>INDONESIA</java-name>
		[global::Android.Runtime.Register ("INDONESIA")]
		public const string Indonesia = (string) "ID";
		/// <java-name>IRELAND</java-name>
		[global::Android.Runtime.Register ("IRELAND")]
		public const string Ireland = (string) "IE";
		/// <java-name>ISRAEL</java-name>
		[global::Android.Runtime.Register ("ISRAEL")]
		public const string Israel = (string) "IL";
		/// <java-name>ITALIA</java-name>
		[global::Android.Runtime.Register ("ITALIA")]
		public const string Italia = (string) "IT";
		/// <java-name>JAPANESE</java-name>
		[global::Android.Runtime.Register ("JAPANESE")]
		public const string Japanese = (string) "JP";
		/// <java-name>KAZAKHSTAN</java-name>
		[global::Android.Runtime.Register ("KAZAKHSTAN")]
		public const string Kazakhstan = (string) "KZ";
		/// <java-name>KOREAN</java-name>
		[global::Android.Runtime.Register ("KOREAN")]
		public const string Korean = (string) "KR";
		/// <java-name>KYRGYZSTAN</java-name>
		[global::Android.Runtime.Register ("KYRGYZSTAN")]
		public const string Kyrgyzstan = (string) "KG";
		/// <java-name>MACAU</java-name>
		[global::Android.Runtime.Register ("MACAU")]
		public const string Macau = (string) "MO";
		/// <java-name>MALAYSIAN</java-name>
		[global::Android.Runtime.Register ("MALAYSIAN")]
		public const string Malaysian = (string) "MY";
		/// <java-name>MOLDOVA</java-name>
		[global::Android.Runtime.Register ("MOLDOVA")]
		public const string Moldova = (string) "MD";
		/// <java-name>NEW_ZEALAND</java-name>
		[global::Android.Runtime.Register ("NEW_ZEALAND")]
		public const string NewZealand = (string) "NZ";
		/// <java-name>PHILIPPINES</java-name>
		[global::Android.Runtime.Register ("PHILIPPINES")]
		public const string Philippines = (string) "PH";
		/// <java-name>POLAND</java-name>
		[global::Android.Runtime.Register ("POLAND")]
		public const string Poland = (string) "PL";
		/// <java-name>PORTUGAL</java-name>
		[global::Android.Runtime.Register ("PORTUGAL")]
		public const string Portugal = (string) "PT";
		/// <java-name>SERVER_CHINESE_SIMPLIFIED</java-name>
		[global::Android.Runtime.Register ("SERVER_CHINESE_SIMPLIFIED")]
		public const string ServerChineseSimplified = (string) "Hans";
		/// <java-name>SERVER_CHINESE_TRADITIONAL</java-name>
		[global::Android.Runtime.Register ("SERVER_CHINESE_TRADITIONAL")]
		public const string ServerChineseTraditional = (string) "Hant";
		/// <java-name>SINGAPORE</java-name>
		[global::Android.Runtime.Register ("SINGAPORE")]
		public const string Singapore = (string) "SG";
		/// <java-name>SPAIN</java-name>
		[global::Android.Runtime.Register ("SPAIN")]
		public const string Spain = (string) "ES";
		/// <java-name>TAIWAN</java-name>
		[global::Android.Runtime.Register ("TAIWAN")]
		public const string Taiwan = (string) "TW";
		/// <java-name>TAJIKISTAN</java-name>
		[global::Android.Runtime.Register ("TAJIKISTAN")]
		public const string Tajikistan = (string) "TJ";
		/// <java-name>THAILAND</java-name>
		[global::Android.Runtime.Register ("THAILAND")]
		public const string Thailand = (string) "TH";
		/// <java-name>TURKEY</java-name>
		[global::Android.Runtime.Register ("TURKEY")]
		public const string Turkey = (string) "TR";
		/// <java-name>TURKMENISTAN</java-name>
		[global::Android.Runtime.Register ("TURKMENISTAN")]
		public const string Turkmenistan = (string) "TM";
		/// <java-name>UKRAINE</java-name>
		[global::Android.Runtime.Register ("UKRAINE")]
		public const string Ukraine = (string) "UA";
		/// <java-name>UNITED_STATES</java-name>
		[global::Android.Runtime.Register ("UNITED_STATES")]
		public const string UnitedStates = (string) "US";
		/// <java-name>UZBEKISTAN</java-name>
		[global::Android.Runtime.Register ("UZBEKISTAN")]
		public const string Uzbekistan = (string) "UZ";
		/// <java-name>VIETNAMESE</java-name>
		[global::Android.Runtime.Register ("VIETNAMESE")]
		public const string Vietnamese = (string) "VN";

		/// <summary>
		/// Starts as zero and is filled in place by JNIEnv.FindClass through the ref argument, so
		/// the Java class is looked up once and reused afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// The first read resolves the class by its JNI name and caches it in java_class_handle;
		/// later reads return the cached reference. The constructor needs it to find the
		/// no-argument constructor ID.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/locale/CountryCodes", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports to the Java.Lang.Object base the Java class this binding stands for, resolved
		/// through class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// This is the managed counterpart of ThresholdClass. An instance whose runtime type
		/// differs from it is a managed subclass, which the constructor treats separately.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CountryCodes); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The transfer argument
		/// states whether this wrapper takes over the passed reference or leaves it with the
		/// caller.
		/// </summary>
		protected CountryCodes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the JNI method ID of the Java no-argument constructor. It stays zero until the
		/// first direct CountryCodes construction looks it up.
		/// </summary>
		static IntPtr id_ctor;

		/// <java-name>ru/selnelin/core/locale/CountryCodes.CountryCodes</java-name>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CountryCodes () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves the object without a Java peer. If a peer is already attached,
			// the object is being built for an existing Java instance, and a second Java object
			// must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// A managed subclass has its own Java type, so it is created from GetType() and
				// the signature "()V". Using CountryCodes' class and cached constructor ID here
				// would give the subclass the wrong peer.
				if (GetType () != typeof (CountryCodes)) {
					// StartCreateInstance allocates the Java object, and SetHandle binds it to
					// this wrapper and hands over the local reference. FinishCreateInstance then
					// runs the Java constructor on that handle, so the handle is always set before
					// the constructor runs.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					// Returning here keeps the direct path below from creating a second Java
					// object.
					return;
				}

				// Only the first direct construction pays for the lookup; later ones reuse the
				// cached ID.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Uses the same two-step creation as the subclass path, but against the cached
				// class and constructor ID.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
