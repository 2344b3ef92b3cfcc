/*
 * Wraps a Java search-parameters object so managed code can read and change it, and lets Java call
 * back into managed subclasses that override its members. Each member looks up a JNI method ID on
 * first use and caches it in a static field, then calls the Java method on the wrapped handle.
 * Strings, lists and objects are converted across the boundary, and temporary local references are
 * released afterwards. Calls dispatch virtually when the instance is exactly this type and
 * non-virtually on the Java class when it is a managed subclass. The string constants hold
 * form-field keys, some containing a segment placeholder token, plus a date format and trip class
 * codes.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace RU.Selnelin.Core.Search.Params {


	/// <summary>
	/// <para>Параметры поиска.</para>
	/// </summary>
	/// <java-name>
	/// ru/selnelin/core/search/params/SearchParams
	/// </java-name>
	[global::Android.Runtime.Register ("ru/selnelin/core/search/params/SearchParams", DoNotGenerateAcw=true)]
	public class SearchParams : global::RU.Selnelin.Core.Http.Api.MApiParams {
		/// <java-name>
		/// SEARCH_PARAMS_DATE_FORMAT
		/// </java-name>
		[global::Android.Runtime.Register ("SEARCH_PARAMS_DATE_FORMAT")]
		public const string SearchParamsDateFormat = (string) "yyyy-MM-dd";

		/// <java-name>
		/// SEARCH_PARAM_ADULTS
		/// </java-name>
		[global::Android.Runtime.Register ("SEARCH_PARAM_ADULTS")]
		public const string SearchParamAdults = (string) "search[params_attributes][passengers][adults]";

		/// <java-name>
		/// SEARCH_PARAM_CHILDREN
		/// </java-name>
		[global::Android.Runtime.Register ("SEARCH_PARAM_CHILDREN")]
		public const string SearchParamChildren = (string) "search[params_attributes][passengers][children]";

		/// <java-name>
		/// SEARCH_PARAM_CURRENCY
		/// </java-name>
		[global::Android.Runtime.Register ("SEARCH_PARAM_CURRENCY")]
		public const string SearchParamCurrency = (string) "search[params_attributes][currency]";

		/// <java-name>
		/// SEARCH_PARAM_DATE
		/// </java-name>
		[global::Android.Runtime.Register ("SEARCH_PARAM_DATE")]
		public const string SearchParamDate = (string) "search[params_attributes][segment_<SEGMENT_NUMBER>][date]";

		/// <java-name>
		/// SEARCH_PARAM_DESTINATION_IATA
		/// </java-name>
		[global::Android.Runtime.Register ("SEARCH_PARAM_DESTINATION_IATA")]
		public const string SearchParamDestinationIata = (string) "search[params_attributes][segment_<SEGMENT_NUMBER>][destination_iata]";

		/// <java-name>
		/// SEARCH_PARAM_HOST
		/// </java-name>
		[global::Android.Runtime.Register ("SEARCH_PARAM_HOST")]
		public const string SearchParamHost = (string) "search[params_attributes][host]";

		/// <java-name>
		/// SEARCH_PARAM_INFANTS
		/// </java-name>
		[global::Android.Runtime.Register ("SEARCH_PARAM_INFANTS")]
		public const string SearchParamInfants = (string) "search[params_attributes][passengers][infants]";

		/// <java-name>
		/// SEARCH_PARAM_KNOW_ENGLISH
		/// </java-name>
		[global::Android.Runtime.Register ("SEARCH_PARAM_KNOW_ENGLISH")]
		public const string SearchParamKnowEnglish = (string) "search[params_attributes][know_english]";

		/// <java-name>
		/// SEARCH_PARAM_LOCALE
		/// </java-name>
		[global::Android.Runtime.Register ("SEARCH_PARAM_LOCALE")]
		public const string SearchParamLocale = (string) "search[params_attributes][locale]";

		/// <java-name>
		/// SEARCH_PARAM_MARKER
		/// </java-name>
		[global::Android.Runtime.Register ("SEARCH_PARAM_MARKER")]
		public const string SearchParamMarker = (string) "search[params_attributes][markerWithSource]";

		/// <java-name>
		/// SEARCH_PARAM_ORIGIN_IATA
		/// </java-name>
		[global::Android.Runtime.Register ("SEARCH_PARAM_ORIGIN_IATA")]
		public const string SearchParamOriginIata = (string) "search[params_attributes][segment_<SEGMENT_NUMBER>][origin_iata]";

		/// <java-name>
		/// SEARCH_PARAM_RANGE
		/// </java-name>
		[global::Android.Runtime.Register ("SEARCH_PARAM_RANGE")]
		public const string SearchParamRange = (string) "search[params_attributes][range]";

		/// <java-name>
		/// SEARCH_PARAM_TRIP_CLASS
		/// </java-name>
		[global::Android.Runtime.Register ("SEARCH_PARAM_TRIP_CLASS")]
		public const string SearchParamTripClass = (string) "search[params_attributes][trip_class]";

		/// <java-name>
		/// SEGMENT_NUMBER
		/// </java-name>
		[global::Android.Runtime.Register ("SEGMENT_NUMBER")]
		public const string SegmentNumber = (string) "<SEGMENT_NUMBER>";

		/// <java-name>
		/// TRIP_CLASS_BUSINESS
		/// </java-name>
		[global::Android.Runtime.Register ("TRIP_CLASS_BUSINESS")]
		public const string TripClassBusiness = (string) "C";

		/// <java-name>
		/// TRIP_CLASS_ECONOMY
		/// </java-name>
		[global::Android.Runtime.Register ("TRIP_CLASS_ECONOMY")]
		public const string TripClassEconomy = (string) "Y";

		/// <java-name>
		/// TRIP_CLASS_PREMIUM_ECONOMY_VALUE
		/// </java-name>
		[global::Android.Runtime.Register ("TRIP_CLASS_PREMIUM_ECONOMY_VALUE")]
		public const string TripClassPremiumEconomyValue = (string) "W";
		/// <summary>
		/// Cached reference to the Java class. It stays zero until class_ref first resolves it, and
		/// every method-ID lookup and constructor call below starts from it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle through the ref argument on the first read and returns
		/// the stored value on later reads, so the class lookup is done once and then reused.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/selnelin/core/search/params/SearchParams", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class the runtime treats as this type's own. Non-virtual calls from managed
		/// subclasses target it, so they reach the Java implementation rather than a Java-side
		/// override that would lead back into managed code.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every member compares this with GetType(). Equality means the object is exactly
		/// SearchParams, and then a plain virtual JNI call through the cached method ID is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SearchParams); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer argument
		/// says whether this wrapper takes over the given reference or must leave it to its owner.
		/// </summary>
		protected SearchParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the no-argument Java constructor, cached the first time an exact
		/// SearchParams is constructed from managed code.
		/// </summary>
		static IntPtr id_ctor;
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SearchParams () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object already backs this peer. Returning here keeps
			// the constructor from creating a second Java object and replacing the handle.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object must be of that subclass's own Java type, so
			// it is created from the runtime type rather than from class_ref. Otherwise calls made
			// on the Java side would never reach the subclass overrides.
			if (((object) this).GetType () != typeof (SearchParams)) {
				// StartCreateInstance allocates the Java object, and SetHandle takes ownership of
				// the returned local reference.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "()V", new JValue[0]),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance then runs the no-argument constructor on the allocated
				// object. The two steps must run in this order, since the handle has to be set
				// before the constructor runs.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V", new JValue [0]);
				return;
			}

			// On the exact-type path, the constructor ID is resolved once and reused. The object
			// is then created in the same two steps, against the SearchParams class itself.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue[0]),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle,
					class_ref, id_ctor, new JValue [0]);
		}

		/// <summary>
		/// Delegate used for Java-to-managed calls of getCopy. It stays null until the runtime asks
		/// GetGetCopyHandler for it.
		/// </summary>
		static Delegate cb_getCopy;
		/// <summary>
		/// Method ID for managed-to-Java calls of getCopy. It is zero until the first read of Copy.
		/// </summary>
		static IntPtr id_getCopy;
		/// <java-name>
		/// getCopy
		/// </java-name>
		public virtual unsafe global::RU.Selnelin.Core.Search.Params.SearchParams Copy {
			// The third Register argument names the handler method that supplies the callback
			// delegate when a managed subclass overrides this getter.
			[global::Android.Runtime.Register ("getCopy", "()Lru/selnelin/core/search/params/SearchParams;", "GetGetCopyHandler")]
			get {
				// The ID is resolved on class_ref only once. Only the exact-type branch uses it;
				// the subclass branch resolves an ID on ThresholdClass on every call.
				if (id_getCopy == IntPtr.Zero)
					id_getCopy = JNIEnv.GetMethodID (class_ref, "getCopy", "()Lru/selnelin/core/search/params/SearchParams;");

				// For a subclass, a virtual call would run the Java-side override, which calls the
				// managed override; if that override calls base, it lands back here and loops
				// without end, so this branch calls non-virtually. GetObject with TransferLocalRef
				// releases the returned local reference once it has found or built the managed
				// peer.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (JNIEnv.CallObjectMethod (Handle, id_getCopy), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCopy", "()Lru/selnelin/core/search/params/SearchParams;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	
		/// <summary>
		/// Builds the delegate to n_GetCopy on first request and keeps it in a static field, so it
		/// stays reachable for as long as Java may call through it.
		/// </summary>
		private static Delegate GetGetCopyHandler ()
		{
			if (cb_getCopy == null)
				cb_getCopy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCopy);
			return cb_getCopy;
		}

		/// <summary>
		/// Entry point when Java calls getCopy on an object whose managed type overrides Copy. It
		/// dispatches to the managed property and hands its result back to Java.
		/// </summary>
		static IntPtr n_GetCopy (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the this reference belongs to the JNI caller. Reading
			// Copy through the virtual property runs the managed override.
			global::RU.Selnelin.Core.Search.Params.SearchParams __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Copy;
			// ToLocalJniHandle gives Java a new local reference to the result's Java object, which
			// becomes the Java method's return value.
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		/// <summary>
		/// Currency has both a getter and a setter, so it keeps a delegate and a method ID for each
		/// direction.
		/// </summary>
		static Delegate cb_getCurrency;
		static IntPtr id_getCurrency;
		static Delegate cb_setCurrency_Ljava_lang_String_;
		static IntPtr id_setCurrency_Ljava_lang_String_;
		/// <java-name>
		/// currency
		/// </java-name>
		public virtual unsafe string Currency {
			[global::Android.Runtime.Register ("getCurrency", "()Ljava/lang/String;", "GetGetCurrencyHandler")]
			get {
				// The getter's method ID is cached here, separately from the setter's, because the
				// two Java methods have different signatures.
				if (id_getCurrency == IntPtr.Zero)
					id_getCurrency = JNIEnv.GetMethodID (class_ref, "getCurrency", "()Ljava/lang/String;");

				// GetString with TransferLocalRef converts the returned Java string to a managed
				// string and deletes its local reference. A null Java string comes back as null.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCurrency), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrency", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// The handler named in this Register attribute lets Java reach a managed override of
			// the setter.
			[global::Android.Runtime.Register ("setCurrency", "(Ljava/lang/String;)V", "GetSetCurrency_Ljava_lang_String_Handler")]
			set {
				// The setter ID is resolved against the one-string, void-returning signature.
				if (id_setCurrency_Ljava_lang_String_ == IntPtr.Zero)
					id_setCurrency_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCurrency", "(Ljava/lang/String;)V");
				// NewString creates a Java string local reference that the Java call only borrows.
				// The finally block below deletes it even if the call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// The argument array is allocated on the stack, with one JValue per Java
					// parameter in declaration order.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Uses the same dispatch rule as the getters: virtual for the exact type,
					// non-virtual on ThresholdClass for subclasses, so that an override calling
					// base does not recurse.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setCurrency_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCurrency", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deleting the temporary string reference here keeps repeated setter calls
					// from piling up local references in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Caches the getter callback delegate. The _JniMarshal_PP_L shape takes the JNI
		/// environment and this, and returns an object reference.
		/// </summary>
		private static Delegate GetGetCurrencyHandler ()
		{
			if (cb_getCurrency == null)
				cb_getCurrency = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrency);
			return cb_getCurrency;
		}

		/// <summary>
		/// Runs when Java calls getCurrency on a subclassed instance. It reads the managed
		/// property, which may be overridden.
		/// </summary>
		static IntPtr n_GetCurrency (IntPtr jnienv, IntPtr native__this)
		{
			string __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Currency;
			// NewString creates a fresh local reference that Java receives as the return value; a
			// null managed string gives a null reference.
			return JNIEnv.NewString (__ret);
		}

		/// <summary>
		/// Caches the setter callback. The _JniMarshal_PPL_V shape takes the environment, this and
		/// one object reference, and returns nothing.
		/// </summary>
		private static Delegate GetSetCurrency_Ljava_lang_String_Handler ()
		{
			if (cb_setCurrency_Ljava_lang_String_ == null)
				cb_setCurrency_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCurrency_Ljava_lang_String_);
			return cb_setCurrency_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls setCurrency on a subclassed instance.
		/// </summary>
		static void n_SetCurrency_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_currency)
		{
			global::RU.Selnelin.Core.Search.Params.SearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming string is converted with DoNotTransfer because the reference belongs to
			// the JNI caller and must not be deleted here.
			string currency = JNIEnv.GetString (native_currency, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property means a managed override of the setter runs.
			__this.Currency = currency;
		}

		/// <summary>
		/// Host is read-only from managed code; only a getter is bound, so there is a single
		/// delegate and method ID.
		/// </summary>
		static Delegate cb_getHost;
		static IntPtr id_getHost;
		/// <java-name>
		/// host
		/// </java-name>
		public virtual unsafe string Host {
			[global::Android.Runtime.Register ("getHost", "()Ljava/lang/String;", "GetGetHostHandler")]
			get {
				if (id_getHost == IntPtr.Zero)
					id_getHost = JNIEnv.GetMethodID (class_ref, "getHost", "()Ljava/lang/String;");

				// Same string conversion and dispatch rule as the Currency getter.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getHost), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHost", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	
		/// <summary>
		/// Lazily builds and keeps the callback delegate for getHost.
		/// </summary>
		private static Delegate GetGetHostHandler ()
		{
			if (cb_getHost == null)
				cb_getHost = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHost);
			return cb_getHost;
		}

		/// <summary>
		/// Lets Java read an overridden Host; the managed string is returned to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetHost (IntPtr jnienv, IntPtr native__this)
		{
			string __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Host;
			return JNIEnv.NewString (__ret);
		}

		/// <summary>
		/// Iatas has only a getter, so only the read direction needs a delegate and method ID.
		/// </summary>
		static Delegate cb_getIatas;
		static IntPtr id_getIatas;
		/// <java-name>
		/// iatas
		/// </java-name>
		public virtual unsafe global::System.Collections.Generic.IList<string> Iatas {
			[global::Android.Runtime.Register ("getIatas", "()Ljava/util/List;", "GetGetIatasHandler")]
			get {
				if (id_getIatas == IntPtr.Zero)
					id_getIatas = JNIEnv.GetMethodID (class_ref, "getIatas", "()Ljava/util/List;");

				// FromJniHandle wraps the returned java.util.List as a managed IList<string> and
				// takes over the local reference. A null Java list yields null.
				if (((object) this).GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getIatas), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIatas", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	
		/// <summary>
		/// Caches the delegate that lets Java read an overridden Iatas list.
		/// </summary>
		private static Delegate GetGetIatasHandler ()
		{
			if (cb_getIatas == null)
				cb_getIatas = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIatas);
			return cb_getIatas;
		}

		/// <summary>
		/// Called from Java for subclassed instances.
		/// </summary>
		static IntPtr n_GetIatas (IntPtr jnienv, IntPtr native__this)
		{
			global::System.Collections.Generic.IList<string> __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Iatas;
			// ToLocalJniHandle turns the managed list into a Java list local reference for the
			// caller to receive.
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__ret);
		}

		/// <summary>
		/// IsComplexSearch is read-only and returns a Java boolean.
		/// </summary>
		static Delegate cb_isComplexSearch;
		static IntPtr id_isComplexSearch;
		/// <java-name>
		/// isComplexSearch
		/// </java-name>
		public virtual unsafe bool IsComplexSearch {
			[global::Android.Runtime.Register ("isComplexSearch", "()Z", "GetIsComplexSearchHandler")]
			get {
				if (id_isComplexSearch == IntPtr.Zero)
					id_isComplexSearch = JNIEnv.GetMethodID (class_ref, "isComplexSearch", "()Z");

				// CallBooleanMethod returns the Java boolean directly, so no local reference is
				// created and none needs releasing.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isComplexSearch);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isComplexSearch", "()Z"));
			}
		}
	
		/// <summary>
		/// Uses the _JniMarshal_PP_Z shape, which returns a boolean instead of a reference.
		/// </summary>
		private static Delegate GetIsComplexSearchHandler ()
		{
			if (cb_isComplexSearch == null)
				cb_isComplexSearch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsComplexSearch);
			return cb_isComplexSearch;
		}

		/// <summary>
		/// The managed bool goes straight back to Java with no conversion step.
		/// </summary>
		static bool n_IsComplexSearch (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsComplexSearch;
		}

		/// <summary>
		/// KnowEnglish is the one read-write boolean property; its Java getter is named
		/// isKnowEnglish.
		/// </summary>
		static Delegate cb_isKnowEnglish;
		static Delegate cb_setKnowEnglish_Z;
		static IntPtr id_isKnowEnglish;
		static IntPtr id_setKnowEnglish_Z;
		/// <java-name>
		/// knowEnglish
		/// </java-name>
		public virtual unsafe bool KnowEnglish {
			[global::Android.Runtime.Register ("isKnowEnglish", "()Z", "GetIsKnowEnglishHandler")]
			get {
				if (id_isKnowEnglish == IntPtr.Zero)
					id_isKnowEnglish = JNIEnv.GetMethodID (class_ref, "isKnowEnglish", "()Z");

				// Dispatch rule as above; the result is a plain boolean.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isKnowEnglish);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isKnowEnglish", "()Z"));
			}
			[global::Android.Runtime.Register ("setKnowEnglish", "(Z)V", "GetSetKnowEnglish_ZHandler")]
			set {
				if (id_setKnowEnglish_Z == IntPtr.Zero)
					id_setKnowEnglish_Z = JNIEnv.GetMethodID (class_ref, "setKnowEnglish", "(Z)V");
				// A bool is packed directly into the JValue, so there is no reference to release
				// and no try/finally is needed.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setKnowEnglish_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setKnowEnglish", "(Z)V"), __args);
			}
		}
	
		/// <summary>
		/// Caches the delegate through which Java reads an overridden KnowEnglish.
		/// </summary>
		private static Delegate GetIsKnowEnglishHandler ()
		{
			if (cb_isKnowEnglish == null)
				cb_isKnowEnglish = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsKnowEnglish);
			return cb_isKnowEnglish;
		}

		static bool n_IsKnowEnglish (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).KnowEnglish;
		}

		/// <summary>
		/// Caches the delegate for setKnowEnglish; _JniMarshal_PPZ_V takes a boolean argument and
		/// returns nothing.
		/// </summary>
		private static Delegate GetSetKnowEnglish_ZHandler ()
		{
			if (cb_setKnowEnglish_Z == null)
				cb_setKnowEnglish_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetKnowEnglish_Z);
			return cb_setKnowEnglish_Z;
		}

		/// <summary>
		/// The boolean arrives already converted, so only the this reference needs to be looked up.
		/// </summary>
		static void n_SetKnowEnglish_Z (IntPtr jnienv, IntPtr native__this, bool knowEnglish)
		{
			global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).KnowEnglish = knowEnglish;
		}

		/// <summary>
		/// Locale is read-write and follows the same string marshalling as Currency.
		/// </summary>
		static Delegate cb_getLocale;
		static IntPtr id_getLocale;
		static Delegate cb_setLocale_Ljava_lang_String_;
		static IntPtr id_setLocale_Ljava_lang_String_;
		/// <java-name>
		/// locale
		/// </java-name>
		public virtual unsafe string Locale {
			[global::Android.Runtime.Register ("getLocale", "()Ljava/lang/String;", "GetGetLocaleHandler")]
			get {
				if (id_getLocale == IntPtr.Zero)
					id_getLocale = JNIEnv.GetMethodID (class_ref, "getLocale", "()Ljava/lang/String;");

				// The returned Java string is converted and its local reference deleted in one
				// step.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLocale), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLocale", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setLocale", "(Ljava/lang/String;)V", "GetSetLocale_Ljava_lang_String_Handler")]
			set {
				if (id_setLocale_Ljava_lang_String_ == IntPtr.Zero)
					id_setLocale_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLocale", "(Ljava/lang/String;)V");
				// The temporary Java copy of the new locale is released in the finally block
				// below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setLocale_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLocale", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Runs whether or not the Java setter threw.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		private static Delegate GetGetLocaleHandler ()
		{
			if (cb_getLocale == null)
				cb_getLocale = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocale);
			return cb_getLocale;
		}

		/// <summary>
		/// Returns an overridden Locale to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetLocale (IntPtr jnienv, IntPtr native__this)
		{
			string __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Locale;
			return JNIEnv.NewString (__ret);
		}

		private static Delegate GetSetLocale_Ljava_lang_String_Handler ()
		{
			if (cb_setLocale_Ljava_lang_String_ == null)
				cb_setLocale_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLocale_Ljava_lang_String_);
			return cb_setLocale_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed Java string without taking ownership, then assigns through the
		/// virtual property.
		/// </summary>
		static void n_SetLocale_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_locale)
		{
			global::RU.Selnelin.Core.Search.Params.SearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string locale = JNIEnv.GetString (native_locale, JniHandleOwnership.DoNotTransfer);
			__this.Locale = locale;
		}

		/// <summary>
		/// MarkerWithSource is read-write; the SearchParamMarker key constant above is spelled with
		/// the same markerWithSource name.
		/// </summary>
		static Delegate cb_getMarkerWithSource;
		static IntPtr id_getMarkerWithSource;
		static Delegate cb_setMarkerWithSource_Ljava_lang_String_;
		static IntPtr id_setMarkerWithSource_Ljava_lang_String_;
		/// <java-name>
		/// markerWithSource
		/// </java-name>
		public virtual unsafe string MarkerWithSource {
			[global::Android.Runtime.Register ("getMarkerWithSource", "()Ljava/lang/String;", "GetGetMarkerWithSourceHandler")]
			get {
				if (id_getMarkerWithSource == IntPtr.Zero)
					id_getMarkerWithSource = JNIEnv.GetMethodID (class_ref, "getMarkerWithSource", "()Ljava/lang/String;");

				// String getter with the usual dispatch rule and local-reference release.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMarkerWithSource), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarkerWithSource", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setMarkerWithSource", "(Ljava/lang/String;)V", "GetSetMarkerWithSource_Ljava_lang_String_Handler")]
			set {
				if (id_setMarkerWithSource_Ljava_lang_String_ == IntPtr.Zero)
					id_setMarkerWithSource_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMarkerWithSource", "(Ljava/lang/String;)V");
				// A new local reference is created for the value and freed after the call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setMarkerWithSource_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMarkerWithSource", "(Ljava/lang/String;)V"), __args);
				} finally {
					// This cleanup is the reason the call sits inside try.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		private static Delegate GetGetMarkerWithSourceHandler ()
		{
			if (cb_getMarkerWithSource == null)
				cb_getMarkerWithSource = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMarkerWithSource);
			return cb_getMarkerWithSource;
		}

		/// <summary>
		/// Java-side read of an overridden MarkerWithSource.
		/// </summary>
		static IntPtr n_GetMarkerWithSource (IntPtr jnienv, IntPtr native__this)
		{
			string __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MarkerWithSource;
			return JNIEnv.NewString (__ret);
		}

		private static Delegate GetSetMarkerWithSource_Ljava_lang_String_Handler ()
		{
			if (cb_setMarkerWithSource_Ljava_lang_String_ == null)
				cb_setMarkerWithSource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMarkerWithSource_Ljava_lang_String_);
			return cb_setMarkerWithSource_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side write; the property assignment reaches any managed override.
		/// </summary>
		static void n_SetMarkerWithSource_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_markerWithSource)
		{
			global::RU.Selnelin.Core.Search.Params.SearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string markerWithSource = JNIEnv.GetString (native_markerWithSource, JniHandleOwnership.DoNotTransfer);
			__this.MarkerWithSource = markerWithSource;
		}

		/// <summary>
		/// Passengers holds a Java object rather than a string, so values are exchanged as object
		/// peers.
		/// </summary>
		static Delegate cb_getPassengers;
		static IntPtr id_getPassengers;
		static Delegate cb_setPassengers_Lru_selnelin_core_search_params_Passengers_;
		static IntPtr id_setPassengers_Lru_selnelin_core_search_params_Passengers_;
		/// <java-name>
		/// passengers
		/// </java-name>
		public virtual unsafe global::RU.Selnelin.Core.Search.Params.Passengers Passengers {
			[global::Android.Runtime.Register ("getPassengers", "()Lru/selnelin/core/search/params/Passengers;", "GetGetPassengersHandler")]
			get {
				if (id_getPassengers == IntPtr.Zero)
					id_getPassengers = JNIEnv.GetMethodID (class_ref, "getPassengers", "()Lru/selnelin/core/search/params/Passengers;");

				// GetObject looks up or creates the managed Passengers peer for the returned
				// reference and releases the local reference.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.Passengers> (JNIEnv.CallObjectMethod (Handle, id_getPassengers), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.Passengers> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPassengers", "()Lru/selnelin/core/search/params/Passengers;")), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setPassengers", "(Lru/selnelin/core/search/params/Passengers;)V", "GetSetPassengers_Lru_selnelin_core_search_params_Passengers_Handler")]
			set {
				if (id_setPassengers_Lru_selnelin_core_search_params_Passengers_ == IntPtr.Zero)
					id_setPassengers_Lru_selnelin_core_search_params_Passengers_ = JNIEnv.GetMethodID (class_ref, "setPassengers", "(Lru/selnelin/core/search/params/Passengers;)V");
				// JValue carries the peer's existing Java handle. No new reference is created, so
				// there is nothing to delete afterwards.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setPassengers_Lru_selnelin_core_search_params_Passengers_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPassengers", "(Lru/selnelin/core/search/params/Passengers;)V"), __args);
				// GC.KeepAlive keeps the Passengers peer reachable until the Java call returns, so
				// it cannot be finalized and its handle released while Java is still using it.
				global::System.GC.KeepAlive (value);
			}
		}
	
		private static Delegate GetGetPassengersHandler ()
		{
			if (cb_getPassengers == null)
				cb_getPassengers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPassengers);
			return cb_getPassengers;
		}

		/// <summary>
		/// Returns an overridden Passengers value to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetPassengers (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Search.Params.Passengers __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Passengers;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
	
		private static Delegate GetSetPassengers_Lru_selnelin_core_search_params_Passengers_Handler ()
		{
			if (cb_setPassengers_Lru_selnelin_core_search_params_Passengers_ == null)
				cb_setPassengers_Lru_selnelin_core_search_params_Passengers_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPassengers_Lru_selnelin_core_search_params_Passengers_);
			return cb_setPassengers_Lru_selnelin_core_search_params_Passengers_;
		}

		/// <summary>
		/// Called from Java for subclassed instances.
		/// </summary>
		static void n_SetPassengers_Lru_selnelin_core_search_params_Passengers_ (IntPtr jnienv, IntPtr native__this, IntPtr native_passengers)
		{
			global::RU.Selnelin.Core.Search.Params.SearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument's managed peer is found without taking over the borrowed reference.
			global::RU.Selnelin.Core.Search.Params.Passengers value = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.Passengers> (native_passengers, JniHandleOwnership.DoNotTransfer);
			__this.Passengers = value;
		}

		/// <summary>
		/// SearchCacheTime uses a boxed Java Integer, so a null Java value reaches managed code as
		/// null.
		/// </summary>
		static Delegate cb_getSearchCacheTime;
		static IntPtr id_getSearchCacheTime;
		static Delegate cb_setSearchCacheTime_Ljava_lang_Integer_;
		static IntPtr id_setSearchCacheTime_Ljava_lang_Integer_;
		/// <java-name>
		/// searchCacheTime
		/// </java-name>
		public virtual unsafe global::Java.Lang.Integer SearchCacheTime {
			[global::Android.Runtime.Register ("getSearchCacheTime", "()Ljava/lang/Integer;", "GetGetSearchCacheTimeHandler")]
			get {
				if (id_getSearchCacheTime == IntPtr.Zero)
					id_getSearchCacheTime = JNIEnv.GetMethodID (class_ref, "getSearchCacheTime", "()Ljava/lang/Integer;");

				// GetObject builds or finds the Java.Lang.Integer peer and frees the local
				// reference.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod (Handle, id_getSearchCacheTime), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSearchCacheTime", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setSearchCacheTime", "(Ljava/lang/Integer;)V", "GetSetSearchCacheTime_Ljava_lang_Integer_Handler")]
			set {
				if (id_setSearchCacheTime_Ljava_lang_Integer_ == IntPtr.Zero)
					id_setSearchCacheTime_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setSearchCacheTime", "(Ljava/lang/Integer;)V");
				JValue* __args = stackalloc JValue [1];
				// The Integer peer's handle is passed directly, and KeepAlive below holds the peer
				// until the call is done.
				__args [0] = new JValue (value);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setSearchCacheTime_Ljava_lang_Integer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSearchCacheTime", "(Ljava/lang/Integer;)V"), __args);
				// Without this call, value could become unreachable right after its handle is
				// read, before Java uses it.
				global::System.GC.KeepAlive (value);
			}
		}
	
		private static Delegate GetGetSearchCacheTimeHandler ()
		{
			if (cb_getSearchCacheTime == null)
				cb_getSearchCacheTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchCacheTime);
			return cb_getSearchCacheTime;
		}

		/// <summary>
		/// Returns an overridden SearchCacheTime to Java.
		/// </summary>
		static IntPtr n_GetSearchCacheTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Integer __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SearchCacheTime;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
	
		private static Delegate GetSetSearchCacheTime_Ljava_lang_Integer_Handler ()
		{
			if (cb_setSearchCacheTime_Ljava_lang_Integer_ == null)
				cb_setSearchCacheTime_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSearchCacheTime_Ljava_lang_Integer_);
			return cb_setSearchCacheTime_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Wraps the borrowed Integer reference and assigns it through the property.
		/// </summary>
		static void n_SetSearchCacheTime_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_search_cache_time)
		{
			global::RU.Selnelin.Core.Search.Params.SearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Integer search_cache_time = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_search_cache_time, JniHandleOwnership.DoNotTransfer);
			__this.SearchCacheTime = search_cache_time;
		}

		/// <summary>
		/// Segments is a read-write list of Segment objects.
		/// </summary>
		static Delegate cb_getSegments;
		static IntPtr id_getSegments;
		static Delegate cb_setSegments_Ljava_util_List_;
		static IntPtr id_setSegments_Ljava_util_List_;
		/// <java-name>
		/// segments
		/// </java-name>
		public virtual unsafe global::System.Collections.Generic.IList<global::RU.Selnelin.Core.Search.Params.Segment> Segments {
			[global::Android.Runtime.Register ("getSegments", "()Ljava/util/List;", "GetGetSegmentsHandler")]
			get {
				if (id_getSegments == IntPtr.Zero)
					id_getSegments = JNIEnv.GetMethodID (class_ref, "getSegments", "()Ljava/util/List;");

				// FromJniHandle wraps the returned Java list as an IList<Segment> and takes over
				// its local reference.
				if (((object) this).GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Search.Params.Segment>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSegments), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Search.Params.Segment>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSegments", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setSegments", "(Ljava/util/List;)V", "GetSetSegments_Ljava_util_List_Handler")]
			set {
				if (id_setSegments_Ljava_util_List_ == IntPtr.Zero)
					id_setSegments_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setSegments", "(Ljava/util/List;)V");
				// ToLocalJniHandle produces a Java list local reference for the managed list. That
				// reference is freed in the finally block, after the setter has been called.
				IntPtr native_value = global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Search.Params.Segment>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setSegments_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSegments", "(Ljava/util/List;)V"), __args);
				} finally {
					// Releases the list reference created above.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list reachable until after the Java call and cleanup.
					global::System.GC.KeepAlive (value);
				}
			}
		}
	
		private static Delegate GetGetSegmentsHandler ()
		{
			if (cb_getSegments == null)
				cb_getSegments = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSegments);
			return cb_getSegments;
		}

		/// <summary>
		/// Gives Java an overridden Segments list as a Java list local reference.
		/// </summary>
		static IntPtr n_GetSegments (IntPtr jnienv, IntPtr native__this)
		{
			global::System.Collections.Generic.IList<global::RU.Selnelin.Core.Search.Params.Segment> __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Segments;
			return global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Search.Params.Segment>.ToLocalJniHandle (__ret);
		}
	
		private static Delegate GetSetSegments_Ljava_util_List_Handler ()
		{
			if (cb_setSegments_Ljava_util_List_ == null)
				cb_setSegments_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSegments_Ljava_util_List_);
			return cb_setSegments_Ljava_util_List_;
		}

		static void n_SetSegments_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_segments)
		{
			global::RU.Selnelin.Core.Search.Params.SearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed Java list without taking ownership before assigning it through
			// the property.
			global::System.Collections.Generic.IList<global::RU.Selnelin.Core.Search.Params.Segment> value = global::Android.Runtime.JavaList<global::RU.Selnelin.Core.Search.Params.Segment>.FromJniHandle (native_segments, JniHandleOwnership.DoNotTransfer);
			__this.Segments = value;
		}

		/// <summary>
		/// Signature is read-only from managed code; SetupSignature further down is the other
		/// member that bears this name.
		/// </summary>
		static Delegate cb_getSignature;
		static IntPtr id_getSignature;
		/// <java-name>
		/// signature
		/// </java-name>
		public virtual unsafe string Signature {
			[global::Android.Runtime.Register ("getSignature", "()Ljava/lang/String;", "GetGetSignatureHandler")]
			get {
				if (id_getSignature == IntPtr.Zero)
					id_getSignature = JNIEnv.GetMethodID (class_ref, "getSignature", "()Ljava/lang/String;");

				// String getter with the usual conversion and local-reference release.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSignature), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSignature", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	
		private static Delegate GetGetSignatureHandler ()
		{
			if (cb_getSignature == null)
				cb_getSignature = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSignature);
			return cb_getSignature;
		}

		/// <summary>
		/// Returns an overridden Signature to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetSignature (IntPtr jnienv, IntPtr native__this)
		{
			string __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Signature;
			return JNIEnv.NewString (__ret);
		}

		/// <summary>
		/// Source is a read-write string property, marshalled like Currency.
		/// </summary>
		static Delegate cb_getSource;
		static IntPtr id_getSource;
		static Delegate cb_setSource_Ljava_lang_String_;
		static IntPtr id_setSource_Ljava_lang_String_;
		/// <java-name>
		/// source
		/// </java-name>
		public virtual unsafe string Source {
			[global::Android.Runtime.Register ("getSource", "()Ljava/lang/String;", "GetGetSourceHandler")]
			get {
				if (id_getSource == IntPtr.Zero)
					id_getSource = JNIEnv.GetMethodID (class_ref, "getSource", "()Ljava/lang/String;");

				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSource), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSource", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setSource", "(Ljava/lang/String;)V", "GetSetSource_Ljava_lang_String_Handler")]
			set {
				if (id_setSource_Ljava_lang_String_ == IntPtr.Zero)
					id_setSource_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSource", "(Ljava/lang/String;)V");
				// Temporary Java string for the new value.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setSource_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSource", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Freed whether or not setSource threw.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		private static Delegate GetGetSourceHandler ()
		{
			if (cb_getSource == null)
				cb_getSource = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSource);
			return cb_getSource;
		}

		/// <summary>
		/// Java-side read of an overridden Source.
		/// </summary>
		static IntPtr n_GetSource (IntPtr jnienv, IntPtr native__this)
		{
			string __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Source;
			return JNIEnv.NewString (__ret);
		}

		private static Delegate GetSetSource_Ljava_lang_String_Handler ()
		{
			if (cb_setSource_Ljava_lang_String_ == null)
				cb_setSource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSource_Ljava_lang_String_);
			return cb_setSource_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side write; conversion with DoNotTransfer leaves the caller's reference untouched.
		/// </summary>
		static void n_SetSource_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_source)
		{
			global::RU.Selnelin.Core.Search.Params.SearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string source = JNIEnv.GetString (native_source, JniHandleOwnership.DoNotTransfer);
			__this.Source = source;
		}

		/// <summary>
		/// TripClass is read-write; the TripClass constants above hold code values, and this
		/// property itself passes any string through without checking it.
		/// </summary>
		static Delegate cb_getTripClass;
		static IntPtr id_getTripClass;
		static Delegate cb_setTripClass_Ljava_lang_String_;
		static IntPtr id_setTripClass_Ljava_lang_String_;
		/// <java-name>
		/// tripClass
		/// </java-name>
		public virtual unsafe string TripClass {
			[global::Android.Runtime.Register ("getTripClass", "()Ljava/lang/String;", "GetGetTripClassHandler")]
			get {
				if (id_getTripClass == IntPtr.Zero)
					id_getTripClass = JNIEnv.GetMethodID (class_ref, "getTripClass", "()Ljava/lang/String;");

				// The returned string is converted and its reference deleted.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTripClass), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTripClass", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setTripClass", "(Ljava/lang/String;)V", "GetSetTripClass_Ljava_lang_String_Handler")]
			set {
				if (id_setTripClass_Ljava_lang_String_ == IntPtr.Zero)
					id_setTripClass_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTripClass", "(Ljava/lang/String;)V");
				// The Java copy of the value is deleted in the finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setTripClass_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTripClass", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		private static Delegate GetGetTripClassHandler ()
		{
			if (cb_getTripClass == null)
				cb_getTripClass = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTripClass);
			return cb_getTripClass;
		}

		/// <summary>
		/// Returns an overridden TripClass to Java.
		/// </summary>
		static IntPtr n_GetTripClass (IntPtr jnienv, IntPtr native__this)
		{
			string __ret = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TripClass;
			return JNIEnv.NewString (__ret);
		}

		private static Delegate GetSetTripClass_Ljava_lang_String_Handler ()
		{
			if (cb_setTripClass_Ljava_lang_String_ == null)
				cb_setTripClass_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTripClass_Ljava_lang_String_);
			return cb_setTripClass_Ljava_lang_String_;
		}

		/// <summary>
		/// Assigns the incoming Java string through the property so an override runs.
		/// </summary>
		static void n_SetTripClass_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tripClass)
		{
			global::RU.Selnelin.Core.Search.Params.SearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string tripClass = JNIEnv.GetString (native_tripClass, JniHandleOwnership.DoNotTransfer);
			__this.TripClass = tripClass;
		}

		/// <summary>
		/// This overload of AddSegment takes a position as well as three strings; each Java
		/// overload keeps its own delegate and method ID, keyed by signature.
		/// </summary>
		static Delegate cb_addSegment_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_addSegment_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		/// <java-name>
		/// addSegment
		/// </java-name>
		[global::Android.Runtime.Register ("addSegment", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetAddSegment_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void AddSegment (int position, string origin, string destination, string date)
		{
			if (id_addSegment_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_addSegment_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addSegment", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// All three strings are converted before the call, and each local reference is deleted
			// in the finally block, null inputs included.
			IntPtr native_origin = JNIEnv.NewString (origin);
			IntPtr native_destination = JNIEnv.NewString (destination);
			IntPtr native_date = JNIEnv.NewString (date);
			try {
				// Four slots: the int position first, then origin, destination and date, in the
				// order the Java signature lists them.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (position);
				__args [1] = new JValue (native_origin);
				__args [2] = new JValue (native_destination);
				__args [3] = new JValue (native_date);
				// Dispatch rule as elsewhere; the ID chosen must match this four-argument
				// signature, not the other addSegment overloads.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_addSegment_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addSegment", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				// Each of the three temporary strings is freed, whether or not the call succeeded.
				JNIEnv.DeleteLocalRef (native_origin);
				JNIEnv.DeleteLocalRef (native_destination);
				JNIEnv.DeleteLocalRef (native_date);
			}
		}
	
		/// <summary>
		/// The marshal shape _JniMarshal_PPILLL_V matches one int followed by three object
		/// references.
		/// </summary>
		private static Delegate GetAddSegment_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addSegment_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addSegment_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLL_V) n_AddSegment_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_addSegment_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The position arrives as a plain int, while the strings are borrowed references converted
		/// without taking ownership.
		/// </summary>
		static void n_AddSegment_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int position, IntPtr native_origin, IntPtr native_destination, IntPtr native_date)
		{
			global::RU.Selnelin.Core.Search.Params.SearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string origin = JNIEnv.GetString (native_origin, JniHandleOwnership.DoNotTransfer);
			string destination = JNIEnv.GetString (native_destination, JniHandleOwnership.DoNotTransfer);
			string date = JNIEnv.GetString (native_date, JniHandleOwnership.DoNotTransfer);
			__this.AddSegment (position, origin, destination, date);
		}
	
		/// <summary>
		/// The overload without a position shares the Java name addSegment, but has its own cached
		/// ID because its signature differs.
		/// </summary>
		static Delegate cb_addSegment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_addSegment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		/// <java-name>
		/// addSegment
		/// </java-name>
		[global::Android.Runtime.Register ("addSegment", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetAddSegment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void AddSegment (string origin, string destination, string date)
		{
			if (id_addSegment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_addSegment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addSegment", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_origin = JNIEnv.NewString (origin);
			IntPtr native_destination = JNIEnv.NewString (destination);
			IntPtr native_date = JNIEnv.NewString (date);
			try {
				// Three slots, holding origin, destination and date.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_origin);
				__args [1] = new JValue (native_destination);
				__args [2] = new JValue (native_date);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_addSegment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addSegment", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				// Frees the three temporary strings after the call.
				JNIEnv.DeleteLocalRef (native_origin);
				JNIEnv.DeleteLocalRef (native_destination);
				JNIEnv.DeleteLocalRef (native_date);
			}
		}
	
		private static Delegate GetAddSegment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addSegment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addSegment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_AddSegment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_addSegment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side call into an overridden three-string AddSegment.
		/// </summary>
		static void n_AddSegment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_origin, IntPtr native_destination, IntPtr native_date)
		{
			global::RU.Selnelin.Core.Search.Params.SearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string origin = JNIEnv.GetString (native_origin, JniHandleOwnership.DoNotTransfer);
			string destination = JNIEnv.GetString (native_destination, JniHandleOwnership.DoNotTransfer);
			string date = JNIEnv.GetString (native_date, JniHandleOwnership.DoNotTransfer);
			__this.AddSegment (origin, destination, date);
		}
	
		/// <summary>
		/// The overload that takes a ready-made Segment object.
		/// </summary>
		static Delegate cb_addSegment_Lru_selnelin_core_search_params_Segment_;
		static IntPtr id_addSegment_Lru_selnelin_core_search_params_Segment_;
		/// <java-name>
		/// addSegment
		/// </java-name>
		[global::Android.Runtime.Register ("addSegment", "(Lru/selnelin/core/search/params/Segment;)V", "GetAddSegment_Lru_selnelin_core_search_params_Segment_Handler")]
		public virtual unsafe void AddSegment (global::RU.Selnelin.Core.Search.Params.Segment segment)
		{
			if (id_addSegment_Lru_selnelin_core_search_params_Segment_ == IntPtr.Zero)
				id_addSegment_Lru_selnelin_core_search_params_Segment_ = JNIEnv.GetMethodID (class_ref, "addSegment", "(Lru/selnelin/core/search/params/Segment;)V");
			JValue* __args = stackalloc JValue [1];
			// The segment's existing handle is passed directly, so only KeepAlive is needed
			// afterwards, not a reference deletion.
			__args [0] = new JValue (segment);
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_addSegment_Lru_selnelin_core_search_params_Segment_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addSegment", "(Lru/selnelin/core/search/params/Segment;)V"), __args);
			// Keeps the segment peer alive until Java has finished with its handle.
			global::System.GC.KeepAlive (segment);
		}
	
		private static Delegate GetAddSegment_Lru_selnelin_core_search_params_Segment_Handler ()
		{
			if (cb_addSegment_Lru_selnelin_core_search_params_Segment_ == null)
				cb_addSegment_Lru_selnelin_core_search_params_Segment_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddSegment_Lru_selnelin_core_search_params_Segment_);
			return cb_addSegment_Lru_selnelin_core_search_params_Segment_;
		}

		static void n_AddSegment_Lru_selnelin_core_search_params_Segment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_segment)
		{
			global::RU.Selnelin.Core.Search.Params.SearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Finds or builds the managed Segment peer for the borrowed argument.
			global::RU.Selnelin.Core.Search.Params.Segment segment = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.Segment> (native_segment, JniHandleOwnership.DoNotTransfer);
			__this.AddSegment (segment);
		}

		/// <summary>
		/// A static method has no virtual dispatch and no override callback, so only the method ID
		/// is cached and the Register attribute names no handler.
		/// </summary>
		static IntPtr id_convertToNewTripClass_I;
		/// <java-name>
		/// convertToNewTripClass
		/// </java-name>
		[global::Android.Runtime.Register ("convertToNewTripClass", "(I)Ljava/lang/String;", "")]
		public static unsafe string ConvertToNewTripClass (int oldTripClass)
		{
			// GetStaticMethodID is required here because the Java method is static; an instance
			// method ID would not resolve.
			if (id_convertToNewTripClass_I == IntPtr.Zero)
				id_convertToNewTripClass_I = JNIEnv.GetStaticMethodID (class_ref, "convertToNewTripClass", "(I)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (oldTripClass);
			// The call targets class_ref instead of an instance. The returned string is converted
			// and its local reference deleted.
			return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_convertToNewTripClass_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// KidsSearch is a boolean-returning method rather than a property, but it is bound the
		/// same way.
		/// </summary>
		static Delegate cb_kidsSearch;
		static IntPtr id_kidsSearch;
		/// <java-name>
		/// kidsSearch
		/// </java-name>
		[global::Android.Runtime.Register ("kidsSearch", "()Z", "GetKidsSearchHandler")]
		public virtual unsafe bool KidsSearch ()
		{
			if (id_kidsSearch == IntPtr.Zero)
				id_kidsSearch = JNIEnv.GetMethodID (class_ref, "kidsSearch", "()Z");

			// No arguments are passed, so no JValue array is built.
			if (((object) this).GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_kidsSearch);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "kidsSearch", "()Z"));
		}
	
		private static Delegate GetKidsSearchHandler ()
		{
			if (cb_kidsSearch == null)
				cb_kidsSearch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_KidsSearch);
			return cb_kidsSearch;
		}

		/// <summary>
		/// Returns the result of a managed override straight back to Java.
		/// </summary>
		static bool n_KidsSearch (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).KidsSearch ();
		}

		/// <summary>
		/// SetupMarker takes no arguments and returns nothing, so the call needs no marshalling or
		/// cleanup.
		/// </summary>
		static Delegate cb_setupMarker;
		static IntPtr id_setupMarker;
		/// <java-name>
		/// setupMarker
		/// </java-name>
		[global::Android.Runtime.Register ("setupMarker", "()V", "GetSetupMarkerHandler")]
		public virtual unsafe void SetupMarker ()
		{
			if (id_setupMarker == IntPtr.Zero)
				id_setupMarker = JNIEnv.GetMethodID (class_ref, "setupMarker", "()V");

			// Virtual call for the exact type; for subclasses, a non-virtual call on
			// ThresholdClass, to avoid recursing through an override.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setupMarker);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setupMarker", "()V"));
		}
	
		private static Delegate GetSetupMarkerHandler ()
		{
			if (cb_setupMarker == null)
				cb_setupMarker = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetupMarker);
			return cb_setupMarker;
		}

		/// <summary>
		/// Lets Java invoke an overridden SetupMarker on a subclassed instance.
		/// </summary>
		static void n_SetupMarker (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetupMarker ();
		}

		/// <summary>
		/// SetupSignature is likewise a void call with no arguments.
		/// </summary>
		static Delegate cb_setupSignature;
		static IntPtr id_setupSignature;
		/// <java-name>
		/// setupSignature
		/// </java-name>
		[global::Android.Runtime.Register ("setupSignature", "()V", "GetSetupSignatureHandler")]
		public virtual unsafe void SetupSignature ()
		{
			if (id_setupSignature == IntPtr.Zero)
				id_setupSignature = JNIEnv.GetMethodID (class_ref, "setupSignature", "()V");

			// Same dispatch choice as SetupMarker.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setupSignature);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setupSignature", "()V"));
		}
	
		private static Delegate GetSetupSignatureHandler ()
		{
			if (cb_setupSignature == null)
				cb_setupSignature = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetupSignature);
			return cb_setupSignature;
		}

		/// <summary>
		/// Java-side entry into an overridden SetupSignature.
		/// </summary>
		static void n_SetupSignature (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Search.Params.SearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetupSignature ();
		}

	}
}
