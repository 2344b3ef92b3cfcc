/*
 * Collects host-name string constants in three nested classes, AS, JR and SDK, each bound to an
 * inner Java class of ru/selnelin/core/locale/Hosts, together with the JNI glue for their Java
 * peers. JR keys hosts by language or language-region names: bare keys such as EN, ES or PT sit
 * next to regional ones such as EN_US or PT_BR. AS holds one host for phones and one for tablets,
 * and SDK holds a single host. The constants are C# const, so they are compiled into callers and
 * need no instance. Constructing any nested class passes in a Hosts object, so a Hosts instance
 * has to be created first.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Locale
{
	/// <java-name>ru/selnelin/core/locale/Hosts</java-name>
	[global::Android.Runtime.Register ("ru/selnelin/core/locale/Hosts", DoNotGenerateAcw=true)]
	public class Hosts : global::Java.Lang.Object {

		/// <summary>
		/// Filled in place by JNIEnv.FindClass on the first class_ref read and reused afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Resolves ru/selnelin/core/locale/Hosts once and then returns the cached reference. The
		/// no-argument constructor ID is looked up on this class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/locale/Hosts", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports the bound Java class to the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// An instance whose runtime type differs from this is a managed subclass, and the
		/// constructor handles it separately.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Hosts); }
		}

		/// <summary>
		/// Wraps an existing Java Hosts object; transfer decides who owns the passed reference.
		/// </summary>
		protected Hosts (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the Java no-argument constructor ID, which stays zero until the first direct Hosts
		/// construction.
		/// </summary>
		static IntPtr id_ctor;

		/// <java-name>ru/selnelin/core/locale/Hosts.Hosts</java-name>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Hosts () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer that is already attached means the object belongs to an existing Java
			// instance, so nothing new is created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// A managed subclass is created as its own Java type from GetType(), not as a
				// plain Hosts.
				if (GetType () != typeof (Hosts)) {
					// Allocates the Java object and binds it to this wrapper with ownership of the
					// local reference. The following call then runs the constructor on that
					// handle.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					// Returning here avoids creating a second Java object on the direct path.
					return;
				}

				// The ID is looked up once and reused by later constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Same allocate, bind, then construct sequence, using the cached class and
				// constructor ID.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <java-name>ru/selnelin/core/locale/Hosts$AS</java-name>
		[global::Android.Runtime.Register ("ru/selnelin/core/locale/Hosts$AS", DoNotGenerateAcw=true)]
		public class AS : global::Java.Lang.Object {


			/// <java-name>PHONE</java-name>
			[global::Android.Runtime.Register ("PHONE")]
			public const string Phone = (string) "phone.android.selnelin.example";
			/// <java-name>TABLET</java-name>
			[global::Android.Runtime.Register ("TABLET")]
			public const string Tablet = (string) "tablet.android.selnelin.example";

			/// <summary>
			/// This is a separate cache from the one in Hosts, so the inner class Hosts$AS is
			/// resolved and stored on its own.
			/// </summary>
			internal new static IntPtr java_class_handle;

			/// <summary>
			/// Resolves Hosts$AS by its JNI name on the first read and returns the cached reference
			/// after that.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("ru/selnelin/core/locale/Hosts$AS", ref java_class_handle);
				}
			}

			/// <summary>
			/// Reports Hosts$AS as the bound Java class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (AS); }
			}

			/// <summary>
			/// Wraps an existing Java Hosts$AS object without needing the outer Hosts.
			/// </summary>
			protected AS (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Holds the ID of the Java constructor that takes the outer Hosts; it stays zero until
			/// the first direct AS construction.
			/// </summary>
			static IntPtr id_ctor_Lru_selnelin_core_locale_Hosts_;

			/// <java-name>ru/selnelin/core/locale/Hosts$AS.AS</java-name>
			[global::Android.Runtime.Register (".ctor", "(Lru/selnelin/core/locale/Hosts;)V", "")]
			public unsafe AS (global::RU.Selnelin.Core.Locale.Hosts p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Hosts$AS is a non-static inner Java class. Its Java constructor takes the outer
				// Hosts object as its only argument, hence "(Lru/selnelin/core/locale/Hosts;)V".
				if (Handle != IntPtr.Zero)
					return;

				try {
					// The argument array for the JNI constructor call is sized for the single
					// outer-object argument. It is allocated with stackalloc, which is why the
					// constructor is unsafe.
					JValue* __jsargs = stackalloc JValue [1];
					// Passes the Java peer of p0 as the outer instance.
					__jsargs [0] = new JValue (p0);

					if (GetType () != typeof (AS)) {
						// For a managed subclass, the signature is built from the subclass's
						// declaring type. For a subclass nested in Hosts, GetJniName yields
						// ru/selnelin/core/locale/Hosts, so the string becomes
						// (Lru/selnelin/core/locale/Hosts;)V, matching the direct path.
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __jsargs),
								JniHandleOwnership.TransferLocalRef);
						// Runs the subclass's constructor with the same signature and arguments
						// used to allocate it.
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __jsargs);
						// Skips the direct path so that only one Java object is created.
						return;
					}

					// The ID is looked up on the first direct construction only.
					if (id_ctor_Lru_selnelin_core_locale_Hosts_ == IntPtr.Zero)
						id_ctor_Lru_selnelin_core_locale_Hosts_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/selnelin/core/locale/Hosts;)V");
					// Allocates Hosts$AS through the cached class and ID and binds it to this
					// wrapper. The next call then runs the constructor with the outer object.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_selnelin_core_locale_Hosts_, __jsargs),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_selnelin_core_locale_Hosts_, __jsargs);
				} finally {
					// Keeps p0 reachable until the JNI calls finish, because __jsargs holds only
					// its raw handle and the garbage collector cannot see that use.
					global::System.GC.KeepAlive (p0);
				}
			}
		}

		/// <java-name>ru/selnelin/core/locale/Hosts$JR</java-name>
		[global::Android.Runtime.Register ("ru/selnelin/core/locale/Hosts$JR", DoNotGenerateAcw=true)]
		public class JR : global::Java.Lang.Object {


			/// <java-name>DE</java-name>
			[global::Android.Runtime.Register ("DE")]
			public const string De = (string) "de.belnonia.example";
			/// <java-name>EN</java-name>
			[global::Android.Runtime.Register ("EN")]
			public const string En = (string) "belnonia.example";
			/// <java-name>EN_AU</java-name>
			[global::Android.Runtime.Register ("EN_AU")]
			public const string EnAu = (string) "au.belnonia.example";
			/// <java-name>EN_CA</java-name>
			[global::Android.Runtime.Register ("EN_CA")]
			public const string EnCa = (string) "ca.belnonia.example";
			/// <java-name>EN_GB</java-name>
			[global::Android.Runtime.Register ("EN_GB")]
			public const string EnGb = (string) "uk.belnonia.example";
			/// <java-name>EN_IE</java-name>
			[global::Android.Runtime.Register ("EN_IE")]
			public const string EnIe = (string) "ie.belnonia.example";
			/// <java-name>EN_IN</java-name>
			[global::Android.Runtime.Register ("EN_IN")]
			public const string EnIn = (string) "in.belnonia.example";
			/// <java-name>EN_NZ</java-name>
			[global::Android.Runtime.Register ("EN_NZ")]
			public const string EnNz = (string) "nz.belnonia.example";
			/// <java-name>EN_SG</java-name>
			[global::Android.Runtime.Register ("EN_SG")]
			public const string EnSg = (string) "sg.belnonia.example";
			/// <java-name>EN_US</java-name>
			[global::Android.Runtime.Register ("EN_US")]
			public const string EnUs = (string) "us.belnonia.example";
			/// <java-name>ES</java-name>
			[global::Android.Runtime.Register ("ES")]
			public const string Es = (string) "es.belnonia.example";
			/// <java-name>FR</java-name>
			[global::Android.Runtime.Register ("FR")]
			public const string Fr = (string) "fr.belnonia.example";
			/// <java-name>HK</java-name>
			[global::Android.Runtime.Register ("HK")]
			public const string Hk = (string) "hk.belnonia.example";
			/// <java-name>ID</java-name>
			[global::Android.Runtime.Register ("ID")]
			public const string Id = (string) "id.belnonia.example";
			/// <java-name>IT</java-name>
			[global::Android.Runtime.Register ("IT")]
			public const string It = (string) "it.belnonia.example";
			/// <java-name>JA</java-name>
			[global::Android.Runtime.Register ("JA")]
			public const string Ja = (string) "jp.belnonia.example";
			/// <java-name>KO</java-name>
			[global::Android.Runtime.Register ("KO")]
			public const string Ko = (string) "kr.belnonia.example";
			/// <java-name>MO</java-name>
			[global::Android.Runtime.Register ("MO")]
			public const string Mo = (string) "mo.belnonia.example";
			/// <java-name>MS</java-name>
			[global::Android.Runtime.Register ("MS")]
			public const string Ms = (string) "my.belnonia.example";
			/// <java-name>PL</java-name>
			[global::Android.Runtime.Register ("PL")]
			public const string Pl = (string) "pl.belnonia.example";
			/// <java-name>PT</java-name>
			[global::Android.Runtime.Register ("PT")]
			public const string Pt = (string) "pt.belnonia.example";
			/// <java-name>PT_BR</java-name>
			[global::Android.Runtime.Register ("PT_BR")]
			public const string PtBr = (string) "br.belnonia.example";
			/// <java-name>TH</java-name>
			[global::Android.Runtime.Register ("TH")]
			public const string Th = (string) "th.belnonia.example";
			/// <java-name>TL</java-name>
			[global::Android.Runtime.Register ("TL")]
			public const string Tl = (string) "ph.belnonia.example";
			/// <java-name>TR</java-name>
			[global::Android.Runtime.Register ("TR")]
			public const string Tr = (string) "tr.belnonia.example";
			/// <java-name>VI</java-name>
			[global::Android.Runtime.Register ("VI")]
			public const string Vi = (string) "vn.belnonia.example";
			/// <java-name>ZH_CN</java-name>
			[global::Android.Runtime.Register ("ZH_CN")]
			public const string ZhCn = (string) "cn.belnonia.example";
			/// <java-name>ZH_TW</java-name>
			[global::Android.Runtime.Register ("ZH_TW")]
			public const string ZhTw = (string) "tw.belnonia.example";

			/// <summary>
			/// Hosts$JR has its own class cache, independent of Hosts and the other nested classes.
			/// </summary>
			internal new static IntPtr java_class_handle;

			/// <summary>
			/// Resolves Hosts$JR once and then returns the cached reference.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("ru/selnelin/core/locale/Hosts$JR", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (JR); }
			}

			/// <summary>
			/// Wraps an existing Java Hosts$JR object; transfer decides who owns the reference.
			/// </summary>
			protected JR (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Holds the cached ID of the constructor taking the outer Hosts; it stays zero until
			/// first used.
			/// </summary>
			static IntPtr id_ctor_Lru_selnelin_core_locale_Hosts_;

			/// <java-name>ru/selnelin/core/locale/Hosts$JR.JR</java-name>
			[global::Android.Runtime.Register (".ctor", "(Lru/selnelin/core/locale/Hosts;)V", "")]
			public unsafe JR (global::RU.Selnelin.Core.Locale.Hosts p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// An attached peer means no new Java object is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// A single JNI argument slot holds the outer Hosts.
					JValue* __jsargs = stackalloc JValue [1];
					__jsargs [0] = new JValue (p0);

					// A managed subclass gets a signature built from its declaring type, as in AS.
					if (GetType () != typeof (JR)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __jsargs),
								JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __jsargs);
						// Prevents the direct path from creating a second object.
						return;
					}

					// The ID is looked up once and then reused.
					if (id_ctor_Lru_selnelin_core_locale_Hosts_ == IntPtr.Zero)
						id_ctor_Lru_selnelin_core_locale_Hosts_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/selnelin/core/locale/Hosts;)V");
					// Allocates and binds the Hosts$JR object before its constructor runs.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_selnelin_core_locale_Hosts_, __jsargs),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_selnelin_core_locale_Hosts_, __jsargs);
				} finally {
					// p0 must stay alive while its raw handle sits in __jsargs.
					global::System.GC.KeepAlive (p0);
				}
			}
		}

		/// <java-name>ru/selnelin/core/locale/Hosts$SDK</java-name>
		[global::Android.Runtime.Register ("ru/selnelin/core/locale/Hosts$SDK", DoNotGenerateAcw=true)]
		public class SDK : global::Java.Lang.Object {


			/// <java-name>RU</java-name>
			[global::Android.Runtime.Register ("RU")]
			public const string Ru = (string) "android.sdk.selnelin.example";

			/// <summary>
			/// Hosts$SDK has its own class cache, separate from the other classes.
			/// </summary>
			internal new static IntPtr java_class_handle;

			/// <summary>
			/// Resolves Hosts$SDK once and returns the cached reference afterwards.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("ru/selnelin/core/locale/Hosts$SDK", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (SDK); }
			}

			/// <summary>
			/// Wraps an existing Java Hosts$SDK object.
			/// </summary>
			protected SDK (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Holds the constructor ID for the outer-Hosts signature, filled on first use.
			/// </summary>
			static IntPtr id_ctor_Lru_selnelin_core_locale_Hosts_;

			/// <java-name>ru/selnelin/core/locale/Hosts$SDK.SDK</java-name>
			[global::Android.Runtime.Register (".ctor", "(Lru/selnelin/core/locale/Hosts;)V", "")]
			public unsafe SDK (global::RU.Selnelin.Core.Locale.Hosts p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Nothing is created when a peer is already attached.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JValue* __jsargs = stackalloc JValue [1];
					// The outer Hosts peer is the only constructor argument.
					__jsargs [0] = new JValue (p0);

					// A managed subclass takes the signature path built from its declaring type.
					if (GetType () != typeof (SDK)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __jsargs),
								JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __jsargs);
						// Stops the direct path from running after a subclass is created.
						return;
					}

					if (id_ctor_Lru_selnelin_core_locale_Hosts_ == IntPtr.Zero)
						id_ctor_Lru_selnelin_core_locale_Hosts_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/selnelin/core/locale/Hosts;)V");
					// Allocates and binds, then the next line runs the constructor with the outer
					// object.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_selnelin_core_locale_Hosts_, __jsargs),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_selnelin_core_locale_Hosts_, __jsargs);
				} finally {
					// Keeps p0 alive until its handle is no longer needed by the JNI calls.
					global::System.GC.KeepAlive (p0);
				}
			}
		}
	}
}
