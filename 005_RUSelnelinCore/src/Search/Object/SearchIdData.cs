/*
 * Exposes a Java search-data object to managed code: a map of currency rates, an open-jaw flag, a
 * search id and a user IP, each read and written through JNI calls on the Java instance behind
 * Handle. Each property accessor looks up its Java method ID once, caches it in a static field,
 * and converts values across the boundary: strings through NewString and GetString, the map
 * through JavaDictionary. The static n_ methods carry calls the other way. Java reaches them
 * through delegates returned by the handler methods named in the Register attributes, and they
 * forward to the managed properties, so overrides in a managed subclass are seen from Java. Every
 * lookup depends on class_ref, which resolves the Java class on first use.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Object {
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchIdData']"
	[global::Android.Runtime.Register ("ru/selnelin/core/search/object/SearchIdData", DoNotGenerateAcw=true)]
	public partial class SearchIdData : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI class reference. It stays zero until class_ref first calls FindClass, which
		/// stores the resolved reference here for later lookups to reuse.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass with the ref field resolves the Java class on first access and returns
				// the cached reference afterwards. Every method ID lookup below depends on it.
				return JNIEnv.FindClass ("ru/selnelin/core/search/object/SearchIdData", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose own method implementations are reached by the nonvirtual calls in
		/// each accessor.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each accessor. A different result means the instance is a
		/// managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SearchIdData); }
		}

		/// <summary>
		/// Wraps an existing Java instance without running any Java constructor. The transfer
		/// argument says whether this wrapper takes over the JNI reference it is given.
		/// </summary>
		protected SearchIdData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up on the first direct
		/// construction and reused after that.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchIdData']/constructor[@name='SearchIdData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SearchIdData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java instance is already bound to this wrapper, no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object must be an instance of the subclass's
				// own Java class rather than SearchIdData, so creation is keyed on GetType(). The
				// new local reference is handed to the wrapper with TransferLocalRef.
				if (GetType () != typeof (SearchIdData)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Direct instances use the cached <init> ID. The start step binds the new object
				// to Handle before the finish step runs the Java constructor.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to getCurrencyRates. The handler below builds it lazily, and it
		/// is kept static so one instance serves every call.
		/// </summary>
		static Delegate cb_getCurrencyRates;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the getter. The runtime calls it to obtain the
		/// delegate it binds as the native implementation of getCurrencyRates.
		/// </summary>
		static Delegate GetGetCurrencyRatesHandler ()
		{
			if (cb_getCurrencyRates == null)
				cb_getCurrencyRates = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrencyRates);
			return cb_getCurrencyRates;
		}

		/// <summary>
		/// Entry point from Java. It maps the Java receiver to its managed wrapper without taking
		/// over the caller's reference, reads the property (which may be overridden), and returns a
		/// fresh local reference to a Java map.
		/// </summary>
		static IntPtr n_GetCurrencyRates (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.SearchIdData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchIdData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.ToLocalJniHandle (__this.CurrencyRates);
		}
#pragma warning restore 0169

		static Delegate cb_setCurrencyRates_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetCurrencyRates_Ljava_util_Map_Handler ()
		{
			if (cb_setCurrencyRates_Ljava_util_Map_ == null)
				cb_setCurrencyRates_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCurrencyRates_Ljava_util_Map_);
			return cb_setCurrencyRates_Ljava_util_Map_;
		}

		static void n_SetCurrencyRates_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_currencyRates)
		{
			global::RU.Selnelin.Core.Search.Object.SearchIdData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchIdData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming map reference belongs to the Java caller, so it is wrapped with
			// DoNotTransfer and not freed here.
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double> value = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.FromJniHandle (native_currencyRates, JniHandleOwnership.DoNotTransfer);
			__this.CurrencyRates = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the Java accessors. Each stays zero until the matching getter or setter
		/// first runs.
		/// </summary>
		static IntPtr id_getCurrencyRates;
		static IntPtr id_setCurrencyRates_Ljava_util_Map_;
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double> CurrencyRates {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchIdData']/method[@name='getCurrencyRates' and count(parameter)=0]"
			[Register ("getCurrencyRates", "()Ljava/util/Map;", "GetGetCurrencyRatesHandler")]
			get {
				if (id_getCurrencyRates == IntPtr.Zero)
					id_getCurrencyRates = JNIEnv.GetMethodID (class_ref, "getCurrencyRates", "()Ljava/util/Map;");
				// The map comes back from Java as a local reference. FromJniHandle with
				// TransferLocalRef takes ownership of it, so the wrapper is responsible for
				// releasing it.
				try {

					// When the runtime type is exactly SearchIdData, a normal virtual call is
					// made. For a subclass, a nonvirtual call on ThresholdClass reaches the Java
					// base implementation, because a virtual call would dispatch back into the
					// managed override and recurse. The nonvirtual method ID is looked up on every
					// such call and is not cached.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getCurrencyRates), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrencyRates", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchIdData']/method[@name='setCurrencyRates' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Double&gt;']]"
			[Register ("setCurrencyRates", "(Ljava/util/Map;)V", "GetSetCurrencyRates_Ljava_util_Map_Handler")]
			set {
				if (id_setCurrencyRates_Ljava_util_Map_ == IntPtr.Zero)
					id_setCurrencyRates_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setCurrencyRates", "(Ljava/util/Map;)V");
				// Converts the managed dictionary into a local reference to a Java map before the
				// call. The finally block deletes that reference whether or not the call throws.
				IntPtr native_value = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.ToLocalJniHandle (value);
				try {
					// A one-element argument array on the stack, matching the single Map parameter
					// in the Java signature.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setCurrencyRates_Ljava_util_Map_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCurrencyRates", "(Ljava/util/Map;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps value reachable until the native call has finished, so it cannot be
					// collected while Java may still be using the map made from it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_isOpenJaw;
#pragma warning disable 0169
		static Delegate GetIsOpenJawHandler ()
		{
			if (cb_isOpenJaw == null)
				cb_isOpenJaw = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOpenJaw);
			return cb_isOpenJaw;
		}

		/// <summary>
		/// Boolean path from Java. The flag arrives as a C# bool and the managed result goes back
		/// directly, with no references to manage.
		/// </summary>
		static bool n_IsOpenJaw (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.SearchIdData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchIdData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OpenJaw;
		}
#pragma warning restore 0169

		static Delegate cb_setOpenJaw_Z;
#pragma warning disable 0169
		static Delegate GetSetOpenJaw_ZHandler ()
		{
			if (cb_setOpenJaw_Z == null)
				cb_setOpenJaw_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetOpenJaw_Z);
			return cb_setOpenJaw_Z;
		}

		/// <summary>
		/// Java passes the new flag value and the managed OpenJaw setter runs. For a plain
		/// instance, that setter writes the value back to Java through setOpenJaw.
		/// </summary>
		static void n_SetOpenJaw_Z (IntPtr jnienv, IntPtr native__this, bool openJaw)
		{
			global::RU.Selnelin.Core.Search.Object.SearchIdData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchIdData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpenJaw = openJaw;
		}
#pragma warning restore 0169

		static IntPtr id_isOpenJaw;
		static IntPtr id_setOpenJaw_Z;
		public virtual unsafe bool OpenJaw {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchIdData']/method[@name='isOpenJaw' and count(parameter)=0]"
			[Register ("isOpenJaw", "()Z", "GetIsOpenJawHandler")]
			get {
				if (id_isOpenJaw == IntPtr.Zero)
					id_isOpenJaw = JNIEnv.GetMethodID (class_ref, "isOpenJaw", "()Z");
				try {

					// Same exact-type check as CurrencyRates. Subclasses use a nonvirtual call so
					// the Java isOpenJaw runs instead of recursing into a managed override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isOpenJaw);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isOpenJaw", "()Z"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchIdData']/method[@name='setOpenJaw' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setOpenJaw", "(Z)V", "GetSetOpenJaw_ZHandler")]
			set {
				if (id_setOpenJaw_Z == IntPtr.Zero)
					id_setOpenJaw_Z = JNIEnv.GetMethodID (class_ref, "setOpenJaw", "(Z)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// A bool JValue carries the primitive itself, so unlike the string and map
					// setters there is no local reference to delete afterwards.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setOpenJaw_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOpenJaw", "(Z)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getSearchId;
#pragma warning disable 0169
		static Delegate GetGetSearchIdHandler ()
		{
			if (cb_getSearchId == null)
				cb_getSearchId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchId);
			return cb_getSearchId;
		}

		static IntPtr n_GetSearchId (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.SearchIdData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchIdData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is copied into a new Java string, and its local reference is
			// returned to the Java caller.
			return JNIEnv.NewString (__this.SearchId);
		}
#pragma warning restore 0169

		static Delegate cb_setSearchId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSearchId_Ljava_lang_String_Handler ()
		{
			if (cb_setSearchId_Ljava_lang_String_ == null)
				cb_setSearchId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSearchId_Ljava_lang_String_);
			return cb_setSearchId_Ljava_lang_String_;
		}

		static void n_SetSearchId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchId)
		{
			global::RU.Selnelin.Core.Search.Object.SearchIdData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchIdData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string belongs to the caller, so it is copied into a managed string without
			// its reference being deleted.
			string value = JNIEnv.GetString (native_searchId, JniHandleOwnership.DoNotTransfer);
			__this.SearchId = value;
		}
#pragma warning restore 0169

		static IntPtr id_getSearchId;
		static IntPtr id_setSearchId_Ljava_lang_String_;
		public virtual unsafe string SearchId {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchIdData']/method[@name='getSearchId' and count(parameter)=0]"
			[Register ("getSearchId", "()Ljava/lang/String;", "GetGetSearchIdHandler")]
			get {
				if (id_getSearchId == IntPtr.Zero)
					id_getSearchId = JNIEnv.GetMethodID (class_ref, "getSearchId", "()Ljava/lang/String;");
				try {

					// GetString with TransferLocalRef copies the Java result into a managed string
					// and releases the local reference the call returned.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSearchId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSearchId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchIdData']/method[@name='setSearchId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setSearchId", "(Ljava/lang/String;)V", "GetSetSearchId_Ljava_lang_String_Handler")]
			set {
				if (id_setSearchId_Ljava_lang_String_ == IntPtr.Zero)
					id_setSearchId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSearchId", "(Ljava/lang/String;)V");
				// A new Java string is created on every assignment and deleted in the finally
				// block once setSearchId returns, so repeated sets do not accumulate local
				// references.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setSearchId_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSearchId", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getUserIp;
#pragma warning disable 0169
		static Delegate GetGetUserIpHandler ()
		{
			if (cb_getUserIp == null)
				cb_getUserIp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserIp);
			return cb_getUserIp;
		}

		/// <summary>
		/// Same shape as n_GetSearchId. It reads the managed UserIp and hands Java a new local
		/// string reference.
		/// </summary>
		static IntPtr n_GetUserIp (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Object.SearchIdData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchIdData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.UserIp);
		}
#pragma warning restore 0169

		static Delegate cb_setUserIp_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetUserIp_Ljava_lang_String_Handler ()
		{
			if (cb_setUserIp_Ljava_lang_String_ == null)
				cb_setUserIp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserIp_Ljava_lang_String_);
			return cb_setUserIp_Ljava_lang_String_;
		}

		static void n_SetUserIp_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userIp)
		{
			global::RU.Selnelin.Core.Search.Object.SearchIdData __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Object.SearchIdData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_userIp, JniHandleOwnership.DoNotTransfer);
			__this.UserIp = value;
		}
#pragma warning restore 0169

		static IntPtr id_getUserIp;
		static IntPtr id_setUserIp_Ljava_lang_String_;
		/// <summary>
		/// Mirrors SearchId: cached method IDs, an exact-type check that chooses virtual or
		/// nonvirtual dispatch, and string conversion on each call.
		/// </summary>
		public virtual unsafe string UserIp {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchIdData']/method[@name='getUserIp' and count(parameter)=0]"
			[Register ("getUserIp", "()Ljava/lang/String;", "GetGetUserIpHandler")]
			get {
				if (id_getUserIp == IntPtr.Zero)
					id_getUserIp = JNIEnv.GetMethodID (class_ref, "getUserIp", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getUserIp), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUserIp", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.search.object']/class[@name='SearchIdData']/method[@name='setUserIp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setUserIp", "(Ljava/lang/String;)V", "GetSetUserIp_Ljava_lang_String_Handler")]
			set {
				if (id_setUserIp_Ljava_lang_String_ == IntPtr.Zero)
					id_setUserIp_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setUserIp", "(Ljava/lang/String;)V");
				// Local reference owned by this setter. It is released after the Java call even if
				// that call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setUserIp_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUserIp", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
