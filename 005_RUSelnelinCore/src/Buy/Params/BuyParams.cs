/*
 * Exposes a Java parameter object to C# through JNI. Each property and method looks up its Java
 * method ID on first use, caches it in a static field, and invokes it on the Java instance behind
 * Handle. Calls from Java go the other way: the static n_* callbacks are reached through the
 * Get*Handler delegates named in each Register attribute, and they forward into the C# virtual
 * members, so overrides in subclasses are honoured. Strings cross the boundary as Java string
 * references, created with JNIEnv.NewString and read back with JNIEnv.GetString. When the runtime
 * type is a subclass, outgoing calls take the nonvirtual path on ThresholdClass, so an override
 * that calls its base reaches the Java implementation instead of re-entering itself.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Buy.Params
{
	/// <summary>
	/// Register ties this type to the Java class name. DoNotGenerateAcw tells the build not to
	/// create a Java wrapper class for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register("ru/selnelin/core/buy/params/BuyParams", DoNotGenerateAcw=true)]
	public class BuyParams : global::RU.Selnelin.Core.Http.Api.ApiParams
	{

		/// <summary>
		/// Callers compile the value in directly. Register only records the name of the Java field
		/// that this constant mirrors.
		/// </summary>
		[global::Android.Runtime.Register ("NOT_UNIQUE_GATE_TODAY")]
		public const int NotUniqueGateToday = (int) 0;

		[global::Android.Runtime.Register ("UNIQUE_GATE_TODAY")]
		public const int UniqueGateToday = (int) 1;

		/// <summary>
		/// Holds the Java class reference. FindClass fills it through the ref argument on first use
		/// and returns the stored value after that. The new modifier hides the base class field of
		/// the same name, so this class keeps a reference of its own.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup in this class is made against this reference, so the IDs belong
		/// to the BuyParams Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/buy/params/BuyParams", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this decides whether a call is made on an exact BuyParams
		/// or on a subclass, which chooses between virtual and nonvirtual dispatch below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BuyParams); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object. The transfer argument
		/// states whether this wrapper takes ownership of the given reference.
		/// </summary>
		protected BuyParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the ID of the no-argument Java constructor and is filled on the first plain
		/// construction.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public BuyParams () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be attached, for example when a subclass or the runtime
			// supplied the Java object. In that case no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a subclass, the Java object is created from the subclass's own type, so that
				// its Java counterpart backs the instance instead of a plain BuyParams.
				if (GetType () != typeof (BuyParams)) {
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					// Start allocates the object and sets the handle before the Java constructor
					// runs, so callbacks made during construction can already find this wrapper.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Lazy cache, so the JNI lookup runs once per process and not on each
				// construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Holds one delegate that serves every Java call to getOrderUrl, so the wrapper is created
		/// only once.
		/// </summary>
		static Delegate cb_getOrderUrl;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the OrderUrl getter; the runtime calls it to get the
		/// delegate that Java invokes.
		/// </summary>
		static Delegate GetGetOrderUrlHandler ()
		{
			if (cb_getOrderUrl == null)
				cb_getOrderUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOrderUrl);
			return cb_getOrderUrl;
		}

		/// <summary>
		/// Resolves the C# wrapper for the Java object without taking ownership of the borrowed
		/// reference. It then reads OrderUrl, which may be overridden, and returns it to Java as a
		/// new string reference.
		/// </summary>
		static IntPtr n_GetOrderUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Buy.Params.BuyParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Params.BuyParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.OrderUrl);
		}
#pragma warning restore 0169

		static Delegate cb_setOrderUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetOrderUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setOrderUrl_Ljava_lang_String_ == null)
				cb_setOrderUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOrderUrl_Ljava_lang_String_);
			return cb_setOrderUrl_Ljava_lang_String_;
		}

		static void n_SetOrderUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_orderUrl)
		{
			global::RU.Selnelin.Core.Buy.Params.BuyParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Params.BuyParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the argument reference belongs to the Java caller and must not
			// be released here.
			string orderUrl = JNIEnv.GetString (native_orderUrl, JniHandleOwnership.DoNotTransfer);
			__this.OrderUrl = orderUrl;
		}
#pragma warning restore 0169

		static IntPtr id_getOrderUrl;
		static IntPtr id_setOrderUrl_Ljava_lang_String_;
		/// <summary>
		/// Backed entirely by the Java object; no value is stored on the C# side.
		/// </summary>
		public virtual unsafe string OrderUrl {
			[Register ("getOrderUrl", "()Ljava/lang/String;", "GetGetOrderUrlHandler")]
			get {
				if (id_getOrderUrl == IntPtr.Zero)
					id_getOrderUrl = JNIEnv.GetMethodID (class_ref, "getOrderUrl", "()Ljava/lang/String;");
				try {

					// An exact BuyParams uses the cached ID and a virtual call. A subclass looks
					// the method up on ThresholdClass on every call and invokes it nonvirtually,
					// so that path is not cached.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getOrderUrl), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOrderUrl", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setOrderUrl", "(Ljava/lang/String;)V", "GetSetOrderUrl_Ljava_lang_String_Handler")]
			set {
				if (id_setOrderUrl_Ljava_lang_String_ == IntPtr.Zero)
					id_setOrderUrl_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setOrderUrl", "(Ljava/lang/String;)V");
				// The Java copy of value is a local reference. The finally block deletes it even
				// when the call throws, so repeated sets do not pile up local references.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// A single-slot argument buffer on the stack; it is only valid during this
					// call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setOrderUrl_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOrderUrl", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Released only after the Java call has returned, because Java reads the
					// string through this reference during the call.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getSearchId;
#pragma warning disable 0169
		static Delegate GetGetSearchIdHandler ()
		{
			if (cb_getSearchId == null)
				cb_getSearchId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSearchId);
			return cb_getSearchId;
		}

		/// <summary>
		/// Same round trip as n_GetOrderUrl, but for SearchId: the value comes from the possibly
		/// overridden C# property.
		/// </summary>
		static IntPtr n_GetSearchId (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Buy.Params.BuyParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Params.BuyParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SearchId);
		}
#pragma warning restore 0169

		static Delegate cb_setSearchId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSearchId_Ljava_lang_String_Handler ()
		{
			if (cb_setSearchId_Ljava_lang_String_ == null)
				cb_setSearchId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSearchId_Ljava_lang_String_);
			return cb_setSearchId_Ljava_lang_String_;
		}

		static void n_SetSearchId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchId)
		{
			global::RU.Selnelin.Core.Buy.Params.BuyParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Params.BuyParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming string reference is borrowed from Java, so it is read without being
			// released.
			string searchId = JNIEnv.GetString (native_searchId, JniHandleOwnership.DoNotTransfer);
			__this.SearchId = searchId;
		}
#pragma warning restore 0169

		static IntPtr id_getSearchId;
		static IntPtr id_setSearchId_Ljava_lang_String_;
		public virtual unsafe string SearchId {
			[Register ("getSearchId", "()Ljava/lang/String;", "GetGetSearchIdHandler")]
			get {
				if (id_getSearchId == IntPtr.Zero)
					id_getSearchId = JNIEnv.GetMethodID (class_ref, "getSearchId", "()Ljava/lang/String;");
				try {

					// Same dispatch choice as OrderUrl: a cached virtual call for an exact
					// BuyParams, a fresh lookup and nonvirtual call for subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSearchId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSearchId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setSearchId", "(Ljava/lang/String;)V", "GetSetSearchId_Ljava_lang_String_Handler")]
			set {
				if (id_setSearchId_Ljava_lang_String_ == IntPtr.Zero)
					id_setSearchId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSearchId", "(Ljava/lang/String;)V");
				// Converted and freed the same way as in the OrderUrl setter.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSearchId_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSearchId", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getUnique;
#pragma warning disable 0169
		static Delegate GetGetUniqueHandler ()
		{
			if (cb_getUnique == null)
				cb_getUnique = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnique);
			return cb_getUnique;
		}

		/// <summary>
		/// The int result goes back to Java directly; unlike the string members, it needs no
		/// reference conversion.
		/// </summary>
		static int n_GetUnique (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Buy.Params.BuyParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Params.BuyParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Unique;
		}
#pragma warning restore 0169

		static IntPtr id_getUnique;
		/// <summary>
		/// Only a getter is bound, so this value cannot be set through this property from C#.
		/// </summary>
		public virtual unsafe int Unique {
			[Register ("getUnique", "()I", "GetGetUniqueHandler")]
			get {
				if (id_getUnique == IntPtr.Zero)
					id_getUnique = JNIEnv.GetMethodID (class_ref, "getUnique", "()I");
				try {

					// Returns the Java int as it is, with no conversion.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getUnique);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnique", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_generateUrl_Lru_selnelin_core_search_params_SearchParams_;
#pragma warning disable 0169
		static Delegate GetGenerateUrl_Lru_selnelin_core_search_params_SearchParams_Handler ()
		{
			if (cb_generateUrl_Lru_selnelin_core_search_params_SearchParams_ == null)
				cb_generateUrl_Lru_selnelin_core_search_params_SearchParams_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GenerateUrl_Lru_selnelin_core_search_params_SearchParams_);
			return cb_generateUrl_Lru_selnelin_core_search_params_SearchParams_;
		}

		/// <summary>
		/// Converts both object references to their C# wrappers, calls the possibly overridden
		/// GenerateUrl, and hands back its string as a new Java reference.
		/// </summary>
		static IntPtr n_GenerateUrl_Lru_selnelin_core_search_params_SearchParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::RU.Selnelin.Core.Buy.Params.BuyParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Params.BuyParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This overload is called without jnienv, unlike the lookup for __this just above.
			global::RU.Selnelin.Core.Search.Params.SearchParams _params = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (native__params, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GenerateUrl (_params));
		}
#pragma warning restore 0169

		static IntPtr id_generateUrl_Lru_selnelin_core_search_params_SearchParams_;
		[Register ("generateUrl", "(Lru/selnelin/core/search/params/SearchParams;)Ljava/lang/String;", "GetGenerateUrl_Lru_selnelin_core_search_params_SearchParams_Handler")]
		public virtual unsafe string GenerateUrl (global::RU.Selnelin.Core.Search.Params.SearchParams @params)
		{
			if (id_generateUrl_Lru_selnelin_core_search_params_SearchParams_ == IntPtr.Zero)
				id_generateUrl_Lru_selnelin_core_search_params_SearchParams_ = JNIEnv.GetMethodID (class_ref, "generateUrl", "(Lru/selnelin/core/search/params/SearchParams;)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The argument slot carries the Java handle of params, so the Java method receives
				// the same object that the C# wrapper stands for.
				__args [0] = new JValue (@params);
				string __ret;
					if (GetType () == ThresholdType)
						__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_generateUrl_Lru_selnelin_core_search_params_SearchParams_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "generateUrl", "(Lru/selnelin/core/search/params/SearchParams;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Keeps params reachable until the Java call has finished, so collecting the
				// wrapper cannot release its Java object while Java is still using it.
				global::System.GC.KeepAlive (@params);
			}
		}

		static Delegate cb_getUrlEncodedMarkerWithSource_Lru_selnelin_core_search_params_SearchParams_;
#pragma warning disable 0169
		static Delegate GetGetUrlEncodedMarkerWithSource_Lru_selnelin_core_search_params_SearchParams_Handler ()
		{
			if (cb_getUrlEncodedMarkerWithSource_Lru_selnelin_core_search_params_SearchParams_ == null)
				cb_getUrlEncodedMarkerWithSource_Lru_selnelin_core_search_params_SearchParams_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetUrlEncodedMarkerWithSource_Lru_selnelin_core_search_params_SearchParams_);
			return cb_getUrlEncodedMarkerWithSource_Lru_selnelin_core_search_params_SearchParams_;
		}

		/// <summary>
		/// Same bridge as the GenerateUrl callback, forwarding to GetUrlEncodedMarkerWithSource.
		/// </summary>
		static IntPtr n_GetUrlEncodedMarkerWithSource_Lru_selnelin_core_search_params_SearchParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::RU.Selnelin.Core.Buy.Params.BuyParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Params.BuyParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Selnelin.Core.Search.Params.SearchParams _params = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (native__params, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetUrlEncodedMarkerWithSource (_params));
		}
#pragma warning restore 0169

		static IntPtr id_getUrlEncodedMarkerWithSource_Lru_selnelin_core_search_params_SearchParams_;
		[Register ("getUrlEncodedMarkerWithSource", "(Lru/selnelin/core/search/params/SearchParams;)Ljava/lang/String;", "GetGetUrlEncodedMarkerWithSource_Lru_selnelin_core_search_params_SearchParams_Handler")]
		public virtual unsafe string GetUrlEncodedMarkerWithSource (global::RU.Selnelin.Core.Search.Params.SearchParams @params)
		{
			if (id_getUrlEncodedMarkerWithSource_Lru_selnelin_core_search_params_SearchParams_ == IntPtr.Zero)
				id_getUrlEncodedMarkerWithSource_Lru_selnelin_core_search_params_SearchParams_ = JNIEnv.GetMethodID (class_ref, "getUrlEncodedMarkerWithSource", "(Lru/selnelin/core/search/params/SearchParams;)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (@params);
				string __ret;
					// The result comes back as a local reference. GetString takes it over through
					// TransferLocalRef and releases it after copying the text.
					if (GetType () == ThresholdType)
						__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUrlEncodedMarkerWithSource_Lru_selnelin_core_search_params_SearchParams_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUrlEncodedMarkerWithSource", "(Lru/selnelin/core/search/params/SearchParams;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// The same keep-alive as in GenerateUrl, for the same reason.
				global::System.GC.KeepAlive (@params);
			}
		}

		static Delegate cb_setUniqueness_Z;
#pragma warning disable 0169
		static Delegate GetSetUniqueness_ZHandler ()
		{
			if (cb_setUniqueness_Z == null)
				cb_setUniqueness_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUniqueness_Z);
			return cb_setUniqueness_Z;
		}

		/// <summary>
		/// The boolean arrives already converted from the Java value, so it is forwarded unchanged.
		/// </summary>
		static void n_SetUniqueness_Z (IntPtr jnienv, IntPtr native__this, bool unique)
		{
			global::RU.Selnelin.Core.Buy.Params.BuyParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Buy.Params.BuyParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUniqueness (unique);
		}
#pragma warning restore 0169

		static IntPtr id_setUniqueness_Z;
		/// <summary>
		/// No matching getter is bound. What this call does to the object's state is decided on the
		/// Java side.
		/// </summary>
		[Register ("setUniqueness", "(Z)V", "GetSetUniqueness_ZHandler")]
		public virtual unsafe void SetUniqueness (bool unique)
		{
			if (id_setUniqueness_Z == IntPtr.Zero)
				id_setUniqueness_Z = JNIEnv.GetMethodID (class_ref, "setUniqueness", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// Passed to Java as a boolean argument, matching the (Z)V signature.
				__args [0] = new JValue (unique);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setUniqueness_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUniqueness", "(Z)V"), __args);
			} finally {
			}
		}

	}
}
