/*
 * Exposes a Java class to .NET through JNI. The constants repeat the Java static fields of the
 * same names, so reading them needs no JNI call. The default constructor creates a Java peer or
 * adopts one that already exists, and CloseConnection forwards to the Java method closeConnection.
 * class_ref resolves the Java class on first use and caches it. Method IDs are looked up lazily
 * and kept in static fields. Java calls reach a .NET override through n_CloseConnection.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Legacy.Search {
	/// <java-name>
	/// ru/selnelin/core/legacy/search/OldSearchApi
	/// </java-name>
	[global::Android.Runtime.Register ("ru/selnelin/core/legacy/search/OldSearchApi", DoNotGenerateAcw=true)]
	[global::System.ObsoleteAttribute(@"This class is obsoleted in this android platform")]
	public class OldSearchApi : global::Java.Lang.Object {

		/// <java-name>
		/// AIRLINES_PARSING_EXCEPTION
		/// </java-name>
		[global::Android.Runtime.Register ("AIRLINES_PARSING_EXCEPTION")]
		public const int AirlinesParsingException = (int) 1003;
		/// <java-name>
		/// AIRPORTS_PARSING_EXCEPTION
		/// </java-name>
		[global::Android.Runtime.Register ("AIRPORTS_PARSING_EXCEPTION")]
		public const int AirportsParsingException = (int) 1004;
		/// <java-name>
		/// CURRENCY_RATES_PARSING_EXCEPTION
		/// </java-name>
		[global::Android.Runtime.Register ("CURRENCY_RATES_PARSING_EXCEPTION")]
		public const int CurrencyRatesParsingException = (int) 1006;
		/// <java-name>
		/// DEFAULT_SEARCH_CACHE_TIME
		/// </java-name>
		[global::Android.Runtime.Register ("DEFAULT_SEARCH_CACHE_TIME")]
		public const int DefaultSearchCacheTime = (int) 15;
		/// <java-name>
		/// DEFAULT_SEARCH_DURATION_SEC
		/// </java-name>
		[global::Android.Runtime.Register ("DEFAULT_SEARCH_DURATION_SEC")]
		public const int DefaultSearchDurationSec = (int) 30;
		/// <java-name>
		/// GATES_PARSING_EXCEPTION
		/// </java-name>
		[global::Android.Runtime.Register ("GATES_PARSING_EXCEPTION")]
		public const int GatesParsingException = (int) 1005;
		/// <java-name>
		/// SEARCH_ID_PARSING_EXCEPTION
		/// </java-name>
		[global::Android.Runtime.Register ("SEARCH_ID_PARSING_EXCEPTION")]
		public const int SearchIdParsingException = (int) 1001;
		/// <java-name>
		/// TICKETS_PARSING_EXCEPTION
		/// </java-name>
		[global::Android.Runtime.Register ("TICKETS_PARSING_EXCEPTION")]
		public const int TicketsParsingException = (int) 1002;

		/// <summary>
		/// Cache for the Java class reference. It is zero until class_ref is first read, and
		/// FindClass fills it through the ref parameter so later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/legacy/search/OldSearchApi", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the class this wrapper binds. CloseConnection
		/// compares them with the runtime type to choose virtual or non-virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OldSearchApi); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object. The transfer argument
		/// says whether the wrapper takes ownership of the reference.
		/// </summary>
		protected OldSearchApi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.legacy.search']/class[@name='OldSearchApi']/constructor[@name='OldSearchApi' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe OldSearchApi () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java instance exists for this peer, so a second
			// one must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a .NET subclass, the instance is created from the managed type. The Java
				// side then gets the subclass's own class rather than the base class.
				if (GetType () != typeof (OldSearchApi)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once and reused by every later construction of
				// this exact type.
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
		/// Built once by GetCloseConnectionHandler and reused. The Register attribute on
		/// CloseConnection names that handler so Java calls can reach a managed override.
		/// </summary>
		static Delegate cb_closeConnection;
#pragma warning disable 0169
		static Delegate GetCloseConnectionHandler ()
		{
			if (cb_closeConnection == null)
				cb_closeConnection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CloseConnection);
			return cb_closeConnection;
		}

		/// <summary>
		/// Entry point for Java calls to closeConnection. It finds the managed peer without taking
		/// ownership of native__this, then calls the virtual CloseConnection so that any .NET
		/// override runs.
		/// </summary>
		static void n_CloseConnection (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.OldSearchApi __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.OldSearchApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CloseConnection ();
		}
#pragma warning restore 0169

		static IntPtr id_closeConnection;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search']/class[@name='OldSearchApi']/method[@name='closeConnection' and count(parameter)=0]"
		[global::Android.Runtime.Register ("closeConnection", "()V", "GetCloseConnectionHandler")]
		public virtual unsafe void CloseConnection ()
		{
			// The method ID is cached after the first lookup and shared by all instances.
			if (id_closeConnection == IntPtr.Zero)
				id_closeConnection = JNIEnv.GetMethodID (class_ref, "closeConnection", "()V");
			try {

				// For the exact type, this is a normal virtual call. For a subclass calling
				// base.CloseConnection, the non-virtual call runs this class's Java
				// implementation. A virtual call would dispatch back into the override and recurse
				// without end.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_closeConnection);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closeConnection", "()V"));
			} finally {
			}
		}

	}
}
