/*
 * Exposes a Java class over JNI so managed code can read and write the search parameters held by a
 * Java object: origin and destination codes, depart and return dates, passenger counts, trip
 * class, direct and range flags, locale, source, and several derived strings, maps and date
 * objects. Each getter, setter or method looks up its JNI method ID on first use, caches it in a
 * static field, and calls the Java method on Handle. When the runtime type is a managed subclass,
 * the call instead goes non-virtually to this class's Java code through ThresholdClass. The static
 * n_ methods, reached through delegates that the Get…Handler methods create once and cache, carry
 * calls the other way: Java calls an overridden method, and they find the managed peer and forward
 * to its virtual member. A constructor must bind Handle before any member is used, because every
 * call passes Handle to JNI.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;

namespace RU.Selnelin.Core.Legacy.Search.Params {
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']"
	[global::Android.Runtime.Register ("ru/selnelin/core/legacy/search/params/OldSearchParams", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("This class is obsoleted in this android platform")]
	public class OldSearchParams : global::RU.Selnelin.Core.Http.Api.MApiParams {

		/// <summary>
		/// Holds the standard HTTP header name "Accept-Language", which carries a client's
		/// preferred languages. Register binds the constant to the Java static field
		/// ACCEPT_LANGUAGE_KEY, so both sides use the same spelling.
		/// </summary>
		[Register ("ACCEPT_LANGUAGE_KEY")]
		public const string AcceptLanguageKey = "Accept-Language";

		/// <summary>
		/// DirectNonstop is 1 and DirectStopOver is 0; the two constants give the two integer codes
		/// of the DIRECT_ pair. The Integer-typed properties here take Java.Lang.Integer, so a code
		/// has to be wrapped before it can be assigned to one.
		/// </summary>
		[Register ("DIRECT_NONSTOP")]
		public const int DirectNonstop = 1;

		/// <summary>
		/// Zero in the DIRECT_ pair; the other member of the pair, DirectNonstop, is 1.
		/// </summary>
		[Register ("DIRECT_STOP_OVER")]
		public const int DirectStopOver = 0;

		/// <summary>
		/// RangeExact is 0 and RangeNearest is 1, the two codes under the RANGE_ prefix. As C#
		/// const ints they are compiled into callers, so a change on the Java side is not seen
		/// until this binding is rebuilt.
		/// </summary>
		[Register ("RANGE_EXACT")]
		public const int RangeExact = 0;

		/// <summary>
		/// The non-zero member of the RANGE_ pair; RangeExact holds 0.
		/// </summary>
		[Register ("RANGE_NEAREST")]
		public const int RangeNearest = 1;

		/// <summary>
		/// The SimpleDateFormat pattern "yyyy-MM-dd": a four-digit year, a two-digit month and a
		/// two-digit day, joined by hyphens. Because MM is upper case it means month; lower-case mm
		/// would mean minutes. A formatter built from this pattern can be passed to GetDepartDate
		/// or GetReturnDate.
		/// </summary>
		[Register ("SEARCH_PARAMS_DATE_FORMAT")]
		public const string SearchParamsDateFormat = "yyyy-MM-dd";

		/// <summary>
		/// The pattern "HH:mm": HH is the 24-hour hour from 00 to 23, and mm is minutes from 00 to
		/// 59. Upper-case HH differs from hh, which would give a 12-hour clock that needs an AM/PM
		/// marker to be unambiguous.
		/// </summary>
		[Register ("SEARCH_PARAMS_TIME_FORMAT")]
		public const string SearchParamsTimeFormat = "HH:mm";

		/// <summary>
		/// Form-style keys are nested under search[params_attributes]; the bracketed segments show
		/// the nesting level by level, with adults as the leaf.
		/// </summary>
		[Register ("SEARCH_PARAM_ADULTS")]
		public const string SearchParamAdults = "search[params_attributes][adults]";

		/// <summary>
		/// The same nesting as the adults key, with children as the leaf segment.
		/// </summary>
		[Register ("SEARCH_PARAM_CHILDREN")]
		public const string SearchParamChildren = "search[params_attributes][children]";

		/// <summary>
		/// A nested key whose leaf is depart_date. It sits with SearchParamsDateFormat, whose
		/// pattern gives text such as four digits, hyphen, two digits, hyphen, two digits.
		/// </summary>
		[Register ("SEARCH_PARAM_DEPART_DATE")]
		public const string SearchParamDepartDate = "search[params_attributes][depart_date]";

		/// <summary>
		/// Despite the Name suffix in its identifier, this constant holds the key whose leaf
		/// segment is destination_iata. Code that builds a request from it sends that exact key.
		/// </summary>
		[Register ("SEARCH_PARAM_DESTINATION_NAME")]
		public const string SearchParamDestinationName = "search[params_attributes][destination_iata]";

		/// <summary>
		/// Nested key whose leaf is infants, alongside the adults and children keys.
		/// </summary>
		[Register ("SEARCH_PARAM_INFANTS")]
		public const string SearchParamInfants = "search[params_attributes][infants]";

		/// <summary>
		/// Like the destination constant, the identifier says Name but the value ends in
		/// origin_iata.
		/// </summary>
		[Register ("SEARCH_PARAM_ORIGIN_NAME")]
		public const string SearchParamOriginName = "search[params_attributes][origin_iata]";

		/// <summary>
		/// Nested key whose leaf is return_date, the counterpart of the depart_date key.
		/// </summary>
		[Register ("SEARCH_PARAM_RETURN_DATE")]
		public const string SearchParamReturnDate = "search[params_attributes][return_date]";

		/// <summary>
		/// Nested key whose leaf is trip_class; the TRIP_CLASS_ constants that follow define the
		/// integer codes 1, 0 and -1 and one string value.
		/// </summary>
		[Register ("SEARCH_PARAM_TRIP_CLASS")]
		public const string SearchParamTripClass = "search[params_attributes][trip_class]";

		/// <summary>
		/// TRIP_CLASS_ codes: business is 1, economy 0 and premium economy -1, so the set is not a
		/// run of non-negative numbers and code that indexes an array by these values would need an
		/// offset.
		/// </summary>
		[Register ("TRIP_CLASS_BUSINESS")]
		public const int TripClassBusiness = 1;

		/// <summary>
		/// Economy is 0, which is also the default value of a C# int that has not been set.
		/// </summary>
		[Register ("TRIP_CLASS_ECONOMY")]
		public const int TripClassEconomy = 0;

		/// <summary>
		/// The only negative code in the class. It is paired with TripClassPremiumEconomyValue,
		/// which holds a string instead of a number.
		/// </summary>
		[Register ("TRIP_CLASS_PREMIUM_ECONOMY")]
		public const int TripClassPremiumEconomy = -1;

		/// <summary>
		/// A single-letter string kept next to the -1 premium economy code; it is a string
		/// constant, while every other TRIP_CLASS_ constant is an int.
		/// </summary>
		[Register ("TRIP_CLASS_PREMIUM_ECONOMY_VALUE")]
		public const string TripClassPremiumEconomyValue = "W";

		/// <summary>
		/// Holds the JNI class handle that FindClass fills through its ref parameter. It starts at
		/// IntPtr.Zero and, being static, is shared by every instance.
		/// </summary>
		static IntPtr java_class_handle;

		/// <summary>
		/// Every method ID lookup on the exact-type path below uses this class reference, so it
		/// must resolve before any getter, setter or constructor can run.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// Passing the cache field by ref lets FindClass look the class up on the first
				// read and return the stored handle on later reads, instead of searching the class
				// path each time.
				return JNIEnv.FindClass ("ru/selnelin/core/legacy/search/params/OldSearchParams", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class that non-virtual calls target when the runtime type is a managed
		/// subclass. Pointing it at class_ref makes those calls run this class's Java
		/// implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member compares GetType() against this type to pick its dispatch. Only an exact
		/// OldSearchParams instance takes the virtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (OldSearchParams); }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. transfer says whether
		/// this wrapper takes over javaReference or leaves its release to the caller.
		/// </summary>
		protected OldSearchParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor. It is filled on first use and reused by
		/// later constructions of the exact type.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/constructor[@name='OldSearchParams' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public OldSearchParams () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so a non-zero Handle here means a Java object is
			// already bound to this peer. Creating a second one would leave the first without a
			// managed wrapper, so the constructor returns early.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java type to create is the subclass's own wrapper
				// type, so the object is allocated from GetType() and the constructor is found by
				// its JNI signature rather than through the cached id_ctor.
				if (GetType () != typeof (OldSearchParams)) {
					// TransferLocalRef hands the local reference from StartCreateInstance to this
					// wrapper, which then owns it and releases it; nothing else must delete it.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Start allocates the Java object and Finish runs its constructor. Binding
					// Handle between the two steps means that if the Java constructor calls an
					// overridden method, the call finds this managed peer rather than an unbound
					// one.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					// Returning here keeps the subclass path from also running the exact-type
					// construction below, which would create a second Java object.
					return;
				}

				// On the exact-type path the constructor is the JNI method named "<init>" with
				// signature "()V", meaning no arguments and a void return; the lookup happens
				// once.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocates an instance of class_ref itself and binds it, taking ownership of the
				// local reference just as the subclass path does.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Runs the cached constructor on the object just allocated, completing
				// construction.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached method ID for the constructor that takes a SearchParams; it is distinct from
		/// id_ctor because JNI tells overloads apart by signature.
		/// </summary>
		static IntPtr id_ctor_Lru_selnelin_core_search_params_SearchParams_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/constructor[@name='OldSearchParams' and count(parameter)=1 and parameter[1][@type='ru.selnelin.core.search.params.SearchParams']]"
		[Register (".ctor", "(Lru/selnelin/core/search/params/SearchParams;)V", "")]
		public unsafe OldSearchParams (global::RU.Selnelin.Core.Search.Params.SearchParams searchParams) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the no-argument constructor: an already bound Handle means the
			// Java object exists and must not be created again.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One JValue slot on the stack holds the single constructor argument. It lives
				// only for this call, so no heap allocation is needed and nothing has to be freed.
				JValue* __args = stackalloc JValue [1];
				// The JValue carries the JNI handle of searchParams, not a copy of its data, so
				// the Java constructor receives a reference to the same Java object.
				__args [0] = new JValue (searchParams);
				// The subclass/exact-type split is the same as in the no-argument constructor, but
				// here the argument array goes with every call.
				if (GetType () != typeof (OldSearchParams)) {
					// The signature string names the SearchParams parameter type, which JNI needs
					// in order to pick this overload of the subclass's Java constructor.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lru/selnelin/core/search/params/SearchParams;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// The arguments must reach the constructor call itself; allocation alone does
					// not use them.
					JNIEnv.FinishCreateInstance (Handle, "(Lru/selnelin/core/search/params/SearchParams;)V", __args);
					// Leaves before the exact-type path so only one Java object is created.
					return;
				}

				// Lazy lookup of the overload by its full JNI signature; the result is stored so
				// later constructions skip the search.
				if (id_ctor_Lru_selnelin_core_search_params_SearchParams_ == IntPtr.Zero)
					id_ctor_Lru_selnelin_core_search_params_SearchParams_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/selnelin/core/search/params/SearchParams;)V");
				// Allocates the exact Java type and binds the handle before the constructor runs,
				// as in the no-argument case.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_selnelin_core_search_params_SearchParams_, __args),
						JniHandleOwnership.TransferLocalRef);
				// Passes the same argument array to the Java constructor found above.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_selnelin_core_search_params_SearchParams_, __args);
			} finally {
				// Keeps the searchParams wrapper reachable until the JNI calls are done, so its
				// handle is not released while Java still reads it. Placing it in finally keeps
				// this true when construction throws.
				global::System.GC.KeepAlive (searchParams);
			}
		}

		/// <summary>
		/// Caches the delegate that Java reaches when a managed subclass overrides Adults. It stays
		/// null until the runtime first asks for the handler.
		/// </summary>
		static Delegate cb_getAdults;
#pragma warning disable 0169
		/// <summary>
		/// Register on the Adults getter names this method as the connector. The runtime calls it
		/// while registering native methods for a managed subclass, and the delegate it returns is
		/// bound to the Java getAdults.
		/// </summary>
		static Delegate GetGetAdultsHandler ()
		{
			// CreateDelegate wraps n_GetAdults so that a managed exception raised inside it is
			// handled at the JNI boundary rather than passing into Java frames; building the
			// wrapper once avoids creating it on every registration.
			if (cb_getAdults == null)
				cb_getAdults = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdults);
			return cb_getAdults;
		}

		/// <summary>
		/// Runs when Java code calls getAdults on an object whose managed type overrides Adults.
		/// jnienv is the calling thread's JNI environment and native__this is the Java object being
		/// called.
		/// </summary>
		static IntPtr n_GetAdults (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the Java caller for the duration of
			// the call; the managed lookup must not take over or delete it.
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property runs the subclass override. ToLocalJniHandle turns the
			// managed result into a new local reference that Java receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.Adults);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setAdults callback; like the getter's cache it is created once
		/// and then reused.
		/// </summary>
		static Delegate cb_setAdults_Ljava_lang_Integer_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the setter's Register attribute; it is used only when a managed
		/// subclass overrides the Adults setter.
		/// </summary>
		static Delegate GetSetAdults_Ljava_lang_Integer_Handler ()
		{
			// The delegate type Action with three IntPtr parameters matches the JNI call:
			// environment, target object and the Integer argument, with no return value.
			if (cb_setAdults_Ljava_lang_Integer_ == null)
				cb_setAdults_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAdults_Ljava_lang_Integer_);
			return cb_setAdults_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Java calls this when setAdults is invoked on an overriding managed subclass;
		/// native_adults is the Integer argument.
		/// </summary>
		static void n_SetAdults_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adults)
		{
			// Finds the managed peer for the Java object without taking ownership of the caller's
			// reference.
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Integer reference without owning it, since the argument reference
			// belongs to the Java caller.
			global::Java.Lang.Integer adults = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_adults, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property runs the subclass's setter override, which is
			// the reason the callback exists.
			__this.Adults = adults;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the exact-type getter, cached after the first read of Adults.
		/// </summary>
		static IntPtr id_getAdults;
		/// <summary>
		/// Separate cache for the setter, because getAdults and setAdults are different Java
		/// methods with different signatures.
		/// </summary>
		static IntPtr id_setAdults_Ljava_lang_Integer_;
		/// <summary>
		/// Typed as the boxed Java.Lang.Integer rather than int, matching the Java signature
		/// Ljava/lang/Integer;, so a value has to be wrapped in that type before it is assigned.
		/// </summary>
		public unsafe virtual global::Java.Lang.Integer Adults {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getAdults' and count(parameter)=0]"
			[Register ("getAdults", "()Ljava/lang/Integer;", "GetGetAdultsHandler")]
			get {
				// Looks the getter up on class_ref once; later reads use the stored ID.
				if (id_getAdults == IntPtr.Zero)
					id_getAdults = JNIEnv.GetMethodID (class_ref, "getAdults", "()Ljava/lang/Integer;");

				// For an exact OldSearchParams, CallObjectMethod dispatches virtually in Java. For
				// a managed subclass that overrides Adults, a virtual call would reach the Java
				// override, come back through n_GetAdults into the managed override, and recurse
				// when that override calls base; the non-virtual call through ThresholdClass runs
				// this class's Java getAdults directly. Its method ID is looked up on every such
				// call rather than cached.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod (Handle, id_getAdults), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdults", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='setAdults' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
			[Register ("setAdults", "(Ljava/lang/Integer;)V", "GetSetAdults_Ljava_lang_Integer_Handler")]
			set {
				// The setter ID is cached separately from the getter ID and looked up the first
				// time a value is assigned.
				if (id_setAdults_Ljava_lang_Integer_ == IntPtr.Zero)
					id_setAdults_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setAdults", "(Ljava/lang/Integer;)V");

				// Single stack-allocated argument slot, valid only within this setter call.
				JValue* __args = stackalloc JValue [1];
				// Packs the handle of the Integer wrapper; Java receives a reference to that same
				// object.
				__args [0] = new JValue (value);
				// The same dispatch choice as the getter: a virtual call for the exact type, and a
				// non-virtual call into this class's Java setAdults for subclasses, so that it
				// does not loop back into the override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setAdults_Ljava_lang_Integer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAdults", "(Ljava/lang/Integer;)V"), __args);
				// Keeps the value wrapper alive until the JNI call has returned, so its handle
				// stays valid while Java uses it.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for the read-only AdultsString callback; there is no setter counterpart.
		/// </summary>
		static Delegate cb_getAdultsString;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getAdultsString, called when registering natives for a subclass that
		/// overrides AdultsString.
		/// </summary>
		static Delegate GetGetAdultsStringHandler ()
		{
			if (cb_getAdultsString == null)
				cb_getAdultsString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdultsString);
			return cb_getAdultsString;
		}

		/// <summary>
		/// Java-to-managed entry point for getAdultsString on an overriding managed subclass.
		/// </summary>
		static IntPtr n_GetAdultsString (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString converts the managed string into a new Java string local reference, which
			// becomes the JNI return value.
			return JNIEnv.NewString (__this.AdultsString);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getAdultsString, whose JNI signature is ()Ljava/lang/String;.
		/// </summary>
		static IntPtr id_getAdultsString;
		/// <summary>
		/// Read-only text form kept alongside the Adults Integer; the text comes from the Java
		/// method, not from any conversion on the managed side.
		/// </summary>
		public virtual unsafe string AdultsString {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getAdultsString' and count(parameter)=0]"
			[Register ("getAdultsString", "()Ljava/lang/String;", "GetGetAdultsStringHandler")]
			get {
				// Looked up on the first read only.
				if (id_getAdultsString == IntPtr.Zero)
					id_getAdultsString = JNIEnv.GetMethodID (class_ref, "getAdultsString", "()Ljava/lang/String;");

				// GetString copies the Java string into a managed string and, because of
				// TransferLocalRef, releases the local reference the call returned, so repeated
				// reads do not fill the local reference table.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAdultsString), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdultsString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the Children getter callback.
		/// </summary>
		static Delegate cb_getChildren;
#pragma warning disable 0169
		/// <summary>
		/// Register connector used when a managed subclass overrides the Children getter.
		/// </summary>
		static Delegate GetGetChildrenHandler ()
		{
			if (cb_getChildren == null)
				cb_getChildren = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChildren);
			return cb_getChildren;
		}

		/// <summary>
		/// Called from Java for getChildren on an overriding subclass; it returns the managed value
		/// as a new local reference.
		/// </summary>
		static IntPtr n_GetChildren (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's result is turned into a local handle Java can receive as the return
			// value.
			return JNIEnv.ToLocalJniHandle (__this.Children);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the Children setter callback.
		/// </summary>
		static Delegate cb_setChildren_Ljava_lang_Integer_;
#pragma warning disable 0169
		/// <summary>
		/// Connector used when a subclass overrides the Children setter.
		/// </summary>
		static Delegate GetSetChildren_Ljava_lang_Integer_Handler ()
		{
			if (cb_setChildren_Ljava_lang_Integer_ == null)
				cb_setChildren_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetChildren_Ljava_lang_Integer_);
			return cb_setChildren_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Called from Java with the new Integer in native_children.
		/// </summary>
		static void n_SetChildren_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_children)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference stays owned by Java; the wrapper only borrows it for this
			// call.
			global::Java.Lang.Integer children = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_children, JniHandleOwnership.DoNotTransfer);
			// Routed through the virtual setter so the subclass override receives the value.
			__this.Children = children;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter ID cache for Children, filled on first read.
		/// </summary>
		static IntPtr id_getChildren;
		/// <summary>
		/// Setter ID cache for Children, kept apart from the getter's.
		/// </summary>
		static IntPtr id_setChildren_Ljava_lang_Integer_;
		/// <summary>
		/// Boxed Java Integer, like Adults and Infants, matching the ()Ljava/lang/Integer;
		/// signature.
		/// </summary>
		public unsafe virtual global::Java.Lang.Integer Children {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getChildren' and count(parameter)=0]"
			[Register ("getChildren", "()Ljava/lang/Integer;", "GetGetChildrenHandler")]
			get {
				// First read resolves getChildren on class_ref.
				if (id_getChildren == IntPtr.Zero)
					id_getChildren = JNIEnv.GetMethodID (class_ref, "getChildren", "()Ljava/lang/Integer;");

				// The exact type calls virtually; a subclass calls this class's Java getChildren
				// non-virtually to avoid re-entering its own override.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod (Handle, id_getChildren), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChildren", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='setChildren' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
			[Register ("setChildren", "(Ljava/lang/Integer;)V", "GetSetChildren_Ljava_lang_Integer_Handler")]
			set {
				// First assignment resolves setChildren.
				if (id_setChildren_Ljava_lang_Integer_ == IntPtr.Zero)
					id_setChildren_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setChildren", "(Ljava/lang/Integer;)V");

				// One-element argument array on the stack, scoped to this call.
				JValue* __args = stackalloc JValue [1];
				// The Java Integer handle is passed by reference, not copied.
				__args [0] = new JValue (value);
				// The same virtual/non-virtual split as the getter.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setChildren_Ljava_lang_Integer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChildren", "(Ljava/lang/Integer;)V"), __args);
				// Prevents collection of the value wrapper before the Java setter has finished
				// with its handle.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for the ChildrenString callback.
		/// </summary>
		static Delegate cb_getChildrenString;
#pragma warning disable 0169
		/// <summary>
		/// Connector for a subclass override of ChildrenString.
		/// </summary>
		static Delegate GetGetChildrenStringHandler ()
		{
			if (cb_getChildrenString == null)
				cb_getChildrenString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChildrenString);
			return cb_getChildrenString;
		}

		/// <summary>
		/// Entry from Java; returns the override's string as a new Java string.
		/// </summary>
		static IntPtr n_GetChildrenString (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is converted by NewString; Java takes the resulting local
			// reference as the return value.
			return JNIEnv.NewString (__this.ChildrenString);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getChildrenString.
		/// </summary>
		static IntPtr id_getChildrenString;
		/// <summary>
		/// Read-only string form next to the Children Integer; the Java method produces the text.
		/// </summary>
		public virtual unsafe string ChildrenString {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getChildrenString' and count(parameter)=0]"
			[Register ("getChildrenString", "()Ljava/lang/String;", "GetGetChildrenStringHandler")]
			get {
				// Resolved on the first read.
				if (id_getChildrenString == IntPtr.Zero)
					id_getChildrenString = JNIEnv.GetMethodID (class_ref, "getChildrenString", "()Ljava/lang/String;");

				// The Java string is copied into managed memory and its local reference released,
				// because TransferLocalRef is passed.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getChildrenString), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChildrenString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the Copy callback.
		/// </summary>
		static Delegate cb_getCopy;
#pragma warning disable 0169
		/// <summary>
		/// Connector used when a subclass overrides Copy.
		/// </summary>
		static Delegate GetGetCopyHandler ()
		{
			if (cb_getCopy == null)
				cb_getCopy = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCopy);
			return cb_getCopy;
		}

		/// <summary>
		/// Entry from Java for getCopy; it hands back the managed peer's handle as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetCopy (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual Copy on the peer runs the override, and its result's handle is
			// returned to Java.
			return JNIEnv.ToLocalJniHandle (__this.Copy);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getCopy, whose signature returns this same Java class.
		/// </summary>
		static IntPtr id_getCopy;
		/// <summary>
		/// Each read calls the Java getCopy again, so two reads give whatever that method returns
		/// each time; the property itself keeps no value on the managed side.
		/// </summary>
		public virtual unsafe global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams Copy {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getCopy' and count(parameter)=0]"
			[Register ("getCopy", "()Lru/selnelin/core/legacy/search/params/OldSearchParams;", "GetGetCopyHandler")]
			get {
				// First read resolves getCopy against class_ref.
				if (id_getCopy == IntPtr.Zero)
					id_getCopy = JNIEnv.GetMethodID (class_ref, "getCopy", "()Lru/selnelin/core/legacy/search/params/OldSearchParams;");

				// GetObject takes ownership of the returned local reference and gives back an
				// OldSearchParams wrapper for it; the subclass branch runs this class's Java
				// getCopy non-virtually.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (JNIEnv.CallObjectMethod  (Handle, id_getCopy), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCopy", "()Lru/selnelin/core/legacy/search/params/OldSearchParams;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the DepartCalendarObject callback.
		/// </summary>
		static Delegate cb_getDepartCalendarObject;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of DepartCalendarObject.
		/// </summary>
		static Delegate GetGetDepartCalendarObjectHandler ()
		{
			if (cb_getDepartCalendarObject == null)
				cb_getDepartCalendarObject = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDepartCalendarObject);
			return cb_getDepartCalendarObject;
		}

		/// <summary>
		/// Entry from Java for getDepartCalendarObject; returns the override's Calendar as a local
		/// reference.
		/// </summary>
		static IntPtr n_GetDepartCalendarObject (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Calendar wrapper's handle is returned as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.DepartCalendarObject);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getDepartCalendarObject.
		/// </summary>
		static IntPtr id_getDepartCalendarObject;
		/// <summary>
		/// Returns a java.util.Calendar wrapper from the Java side; there is no setter, so the
		/// depart date is changed through DepartDate.
		/// </summary>
		public virtual unsafe global::Java.Util.Calendar DepartCalendarObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getDepartCalendarObject' and count(parameter)=0]"
			[Register ("getDepartCalendarObject", "()Ljava/util/Calendar;", "GetGetDepartCalendarObjectHandler")]
			get {
				// Resolved on first read.
				if (id_getDepartCalendarObject == IntPtr.Zero)
					id_getDepartCalendarObject = JNIEnv.GetMethodID (class_ref, "getDepartCalendarObject", "()Ljava/util/Calendar;");

				// The returned Calendar reference is taken over by the wrapper through
				// TransferLocalRef; the subclass branch runs the base Java method non-virtually.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallObjectMethod  (Handle, id_getDepartCalendarObject), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDepartCalendarObject", "()Ljava/util/Calendar;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the DepartDate getter callback.
		/// </summary>
		static Delegate cb_getDepartDate;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the DepartDate getter.
		/// </summary>
		static Delegate GetGetDepartDateHandler ()
		{
			if (cb_getDepartDate == null)
				cb_getDepartDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDepartDate);
			return cb_getDepartDate;
		}

		/// <summary>
		/// Entry from Java for the no-argument getDepartDate. It is separate from the overload that
		/// takes a SimpleDateFormat, which has its own callback.
		/// </summary>
		static IntPtr n_GetDepartDate (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's string is converted to a new Java string for the return.
			return JNIEnv.NewString (__this.DepartDate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the DepartDate setter callback.
		/// </summary>
		static Delegate cb_setDepartDate_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the DepartDate setter.
		/// </summary>
		static Delegate GetSetDepartDate_Ljava_lang_String_Handler ()
		{
			if (cb_setDepartDate_Ljava_lang_String_ == null)
				cb_setDepartDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDepartDate_Ljava_lang_String_);
			return cb_setDepartDate_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java with the new date text in native_departDate.
		/// </summary>
		static void n_SetDepartDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_departDate)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking ownership of the
			// caller's reference.
			string departDate = JNIEnv.GetString (native_departDate, JniHandleOwnership.DoNotTransfer);
			// The virtual setter runs the subclass override with the copied text.
			__this.DepartDate = departDate;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter ID cache for the no-argument getDepartDate.
		/// </summary>
		static IntPtr id_getDepartDate;
		/// <summary>
		/// Setter ID cache; setDepartDate takes a java.lang.String.
		/// </summary>
		static IntPtr id_setDepartDate_Ljava_lang_String_;
		/// <summary>
		/// Date carried as text. The setter sends the string as given and does no parsing or format
		/// check on the managed side.
		/// </summary>
		public unsafe virtual string DepartDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getDepartDate' and count(parameter)=0]"
			[Register ("getDepartDate", "()Ljava/lang/String;", "GetGetDepartDateHandler")]
			get {
				// First read resolves the no-argument overload by its exact signature, which tells
				// it apart from getDepartDate(SimpleDateFormat).
				if (id_getDepartDate == IntPtr.Zero)
					id_getDepartDate = JNIEnv.GetMethodID (class_ref, "getDepartDate", "()Ljava/lang/String;");

				// The subclass branch calls the base Java getter non-virtually; in both branches
				// the returned local reference is released after it is copied.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDepartDate), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDepartDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='setDepartDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDepartDate", "(Ljava/lang/String;)V", "GetSetDepartDate_Ljava_lang_String_Handler")]
			set {
				// Resolved on first assignment.
				if (id_setDepartDate_Ljava_lang_String_ == IntPtr.Zero)
					id_setDepartDate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDepartDate", "(Ljava/lang/String;)V");
				// Creates a new Java string local reference from value; this setter owns it and
				// must delete it.
				IntPtr native_value = JNIEnv.NewString (value);
				// Stack slot for the one string argument.
				JValue* __args = stackalloc JValue [1];
				// Carries the new Java string's handle.
				__args [0] = new JValue (native_value);
				// The try guarantees the string reference is released even if the Java setter
				// throws.
				try {
					// The exact type calls virtually; a subclass goes non-virtually to this
					// class's Java setDepartDate.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDepartDate_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDepartDate", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deletes the local reference from NewString. Without this, each assignment on
					// a thread that stays in managed code would leave a reference until the JNI
					// frame ends, and the local reference table has a limited size.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the DepartDateObj callback.
		/// </summary>
		static Delegate cb_getDepartDateObj;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of DepartDateObj.
		/// </summary>
		static Delegate GetGetDepartDateObjHandler ()
		{
			if (cb_getDepartDateObj == null)
				cb_getDepartDateObj = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDepartDateObj);
			return cb_getDepartDateObj;
		}

		/// <summary>
		/// Entry from Java for getDepartDateObj.
		/// </summary>
		static IntPtr n_GetDepartDateObj (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's java.util.Date as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.DepartDateObj);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getDepartDateObj.
		/// </summary>
		static IntPtr id_getDepartDateObj;
		/// <summary>
		/// A java.util.Date view on the Java side; like DepartCalendarObject it is read-only here.
		/// </summary>
		public virtual unsafe global::Java.Util.Date DepartDateObj {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getDepartDateObj' and count(parameter)=0]"
			[Register ("getDepartDateObj", "()Ljava/util/Date;", "GetGetDepartDateObjHandler")]
			get {
				// Resolved on first read.
				if (id_getDepartDateObj == IntPtr.Zero)
					id_getDepartDateObj = JNIEnv.GetMethodID (class_ref, "getDepartDateObj", "()Ljava/util/Date;");

				// The Date wrapper takes ownership of the returned reference; the subclass branch
				// avoids re-entering its override.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod  (Handle, id_getDepartDateObj), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDepartDateObj", "()Ljava/util/Date;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the DestinationIata getter callback.
		/// </summary>
		static Delegate cb_getDestinationIata;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the DestinationIata getter.
		/// </summary>
		static Delegate GetGetDestinationIataHandler ()
		{
			if (cb_getDestinationIata == null)
				cb_getDestinationIata = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDestinationIata);
			return cb_getDestinationIata;
		}

		/// <summary>
		/// Entry from Java for getDestinationIata.
		/// </summary>
		static IntPtr n_GetDestinationIata (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a new string reference.
			return JNIEnv.NewString (__this.DestinationIata);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the DestinationIata setter callback.
		/// </summary>
		static Delegate cb_setDestinationIata_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the DestinationIata setter.
		/// </summary>
		static Delegate GetSetDestinationIata_Ljava_lang_String_Handler ()
		{
			if (cb_setDestinationIata_Ljava_lang_String_ == null)
				cb_setDestinationIata_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDestinationIata_Ljava_lang_String_);
			return cb_setDestinationIata_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java with the new code in native_destinationIata.
		/// </summary>
		static void n_SetDestinationIata_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_destinationIata)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copied to a managed string; the Java reference stays owned by the caller.
			string destinationIata = JNIEnv.GetString (native_destinationIata, JniHandleOwnership.DoNotTransfer);
			// The virtual setter runs the subclass override.
			__this.DestinationIata = destinationIata;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter ID cache for getDestinationIata.
		/// </summary>
		static IntPtr id_getDestinationIata;
		/// <summary>
		/// Setter ID cache for setDestinationIata.
		/// </summary>
		static IntPtr id_setDestinationIata_Ljava_lang_String_;
		/// <summary>
		/// Destination code as a string. The setter passes the text through unchanged, so any case
		/// or length rules are up to the Java side.
		/// </summary>
		public unsafe virtual string DestinationIata {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getDestinationIata' and count(parameter)=0]"
			[Register ("getDestinationIata", "()Ljava/lang/String;", "GetGetDestinationIataHandler")]
			get {
				// Resolved on first read.
				if (id_getDestinationIata == IntPtr.Zero)
					id_getDestinationIata = JNIEnv.GetMethodID (class_ref, "getDestinationIata", "()Ljava/lang/String;");

				// The returned string reference is copied and released; subclasses call the base
				// Java getter non-virtually.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDestinationIata), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDestinationIata", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='setDestinationIata' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDestinationIata", "(Ljava/lang/String;)V", "GetSetDestinationIata_Ljava_lang_String_Handler")]
			set {
				// Resolved on first assignment.
				if (id_setDestinationIata_Ljava_lang_String_ == IntPtr.Zero)
					id_setDestinationIata_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDestinationIata", "(Ljava/lang/String;)V");
				// New Java string owned by this call and freed in the finally below.
				IntPtr native_value = JNIEnv.NewString (value);
				// Single stack argument slot.
				JValue* __args = stackalloc JValue [1];
				// Holds the new string's handle.
				__args [0] = new JValue (native_value);
				// The try keeps the cleanup below running if the Java call fails.
				try {
					// Same dispatch split as the other setters.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDestinationIata_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDestinationIata", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Releases the string local reference created above; it runs even after an
					// exception.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the Direct getter callback.
		/// </summary>
		static Delegate cb_getDirect;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the Direct getter.
		/// </summary>
		static Delegate GetGetDirectHandler ()
		{
			if (cb_getDirect == null)
				cb_getDirect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDirect);
			return cb_getDirect;
		}

		/// <summary>
		/// Entry from Java for getDirect.
		/// </summary>
		static IntPtr n_GetDirect (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's Integer is returned as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Direct);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the Direct setter callback.
		/// </summary>
		static Delegate cb_setDirect_Ljava_lang_Integer_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the Direct setter.
		/// </summary>
		static Delegate GetSetDirect_Ljava_lang_Integer_Handler ()
		{
			if (cb_setDirect_Ljava_lang_Integer_ == null)
				cb_setDirect_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDirect_Ljava_lang_Integer_);
			return cb_setDirect_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Called from Java with the new Integer in native_direct.
		/// </summary>
		static void n_SetDirect_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_direct)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrowed wrapper over the caller's Integer reference.
			global::Java.Lang.Integer direct = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_direct, JniHandleOwnership.DoNotTransfer);
			// Forwarded through the virtual setter.
			__this.Direct = direct;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter ID cache for getDirect.
		/// </summary>
		static IntPtr id_getDirect;
		/// <summary>
		/// Setter ID cache for setDirect.
		/// </summary>
		static IntPtr id_setDirect_Ljava_lang_Integer_;
		/// <summary>
		/// Boxed Integer property. The DIRECT_ constants are plain ints, so DirectNonstop (1) has
		/// to be wrapped in a Java.Lang.Integer to be assigned here.
		/// </summary>
		public unsafe virtual global::Java.Lang.Integer Direct {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getDirect' and count(parameter)=0]"
			[Register ("getDirect", "()Ljava/lang/Integer;", "GetGetDirectHandler")]
			get {
				// Resolved on first read.
				if (id_getDirect == IntPtr.Zero)
					id_getDirect = JNIEnv.GetMethodID (class_ref, "getDirect", "()Ljava/lang/Integer;");

				// The exact type dispatches virtually; a subclass calls the base Java getDirect so
				// it does not recurse into its own override.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod  (Handle, id_getDirect), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDirect", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='setDirect' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
			[Register ("setDirect", "(Ljava/lang/Integer;)V", "GetSetDirect_Ljava_lang_Integer_Handler")]
			set {
				// Resolved on first assignment.
				if (id_setDirect_Ljava_lang_Integer_ == IntPtr.Zero)
					id_setDirect_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setDirect", "(Ljava/lang/Integer;)V");

				// Stack argument slot for this call only.
				JValue* __args = stackalloc JValue [1];
				// Passes the Integer wrapper's handle.
				__args [0] = new JValue (value);
				// Virtual for the exact type, non-virtual into this class's setDirect for
				// subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setDirect_Ljava_lang_Integer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDirect", "(Ljava/lang/Integer;)V"), __args);
				// Keeps the value wrapper reachable until the Java setter has returned.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for the DirectString callback.
		/// </summary>
		static Delegate cb_getDirectString;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of DirectString.
		/// </summary>
		static Delegate GetGetDirectStringHandler ()
		{
			if (cb_getDirectString == null)
				cb_getDirectString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDirectString);
			return cb_getDirectString;
		}

		/// <summary>
		/// Entry from Java for getDirectString.
		/// </summary>
		static IntPtr n_GetDirectString (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's text as a new Java string.
			return JNIEnv.NewString (__this.DirectString);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getDirectString.
		/// </summary>
		static IntPtr id_getDirectString;
		/// <summary>
		/// Read-only string form kept alongside the Direct Integer; the Java method produces it.
		/// </summary>
		public virtual unsafe string DirectString {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getDirectString' and count(parameter)=0]"
			[Register ("getDirectString", "()Ljava/lang/String;", "GetGetDirectStringHandler")]
			get {
				// Resolved on first read.
				if (id_getDirectString == IntPtr.Zero)
					id_getDirectString = JNIEnv.GetMethodID (class_ref, "getDirectString", "()Ljava/lang/String;");

				// The string is copied into managed memory and its local reference released.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDirectString), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDirectString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the EnableApiAuth getter callback.
		/// </summary>
		static Delegate cb_getEnableApiAuth;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the EnableApiAuth getter.
		/// </summary>
		static Delegate GetGetEnableApiAuthHandler ()
		{
			if (cb_getEnableApiAuth == null)
				cb_getEnableApiAuth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEnableApiAuth);
			return cb_getEnableApiAuth;
		}

		/// <summary>
		/// Entry from Java for getEnableApiAuth.
		/// </summary>
		static IntPtr n_GetEnableApiAuth (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's Boolean is returned as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.EnableApiAuth);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the EnableApiAuth setter callback, whose parameter is a
		/// java.lang.Boolean.
		/// </summary>
		static Delegate cb_setEnableApiAuth_Ljava_lang_Boolean_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the EnableApiAuth setter.
		/// </summary>
		static Delegate GetSetEnableApiAuth_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setEnableApiAuth_Ljava_lang_Boolean_ == null)
				cb_setEnableApiAuth_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEnableApiAuth_Ljava_lang_Boolean_);
			return cb_setEnableApiAuth_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Called from Java with the Boolean argument in native_enableApiAuth.
		/// </summary>
		static void n_SetEnableApiAuth_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_enableApiAuth)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the argument as Java.Lang.Boolean without taking ownership.
			global::Java.Lang.Boolean enableApiAuth = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_enableApiAuth, JniHandleOwnership.DoNotTransfer);
			// Forwarded through the virtual setter.
			__this.EnableApiAuth = enableApiAuth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter ID cache for getEnableApiAuth.
		/// </summary>
		static IntPtr id_getEnableApiAuth;
		/// <summary>
		/// Setter ID cache for setEnableApiAuth.
		/// </summary>
		static IntPtr id_setEnableApiAuth_Ljava_lang_Boolean_;
		/// <summary>
		/// Boxed Java Boolean rather than bool, matching Ljava/lang/Boolean;, so a C# bool has to
		/// be wrapped before assignment.
		/// </summary>
		public unsafe virtual global::Java.Lang.Boolean EnableApiAuth {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getEnableApiAuth' and count(parameter)=0]"
			[Register ("getEnableApiAuth", "()Ljava/lang/Boolean;", "GetGetEnableApiAuthHandler")]
			get {
				// Resolved on first read.
				if (id_getEnableApiAuth == IntPtr.Zero)
					id_getEnableApiAuth = JNIEnv.GetMethodID (class_ref, "getEnableApiAuth", "()Ljava/lang/Boolean;");

				// The returned Boolean reference is owned by the new wrapper; subclasses use
				// non-virtual dispatch.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_getEnableApiAuth), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEnableApiAuth", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='setEnableApiAuth' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[Register ("setEnableApiAuth", "(Ljava/lang/Boolean;)V", "GetSetEnableApiAuth_Ljava_lang_Boolean_Handler")]
			set {
				// Resolved on first assignment.
				if (id_setEnableApiAuth_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setEnableApiAuth_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setEnableApiAuth", "(Ljava/lang/Boolean;)V");

				// One stack slot for the Boolean argument.
				JValue* __args = stackalloc JValue [1];
				// Carries the Boolean wrapper's handle.
				__args [0] = new JValue (value);
				// The same virtual/non-virtual choice as every other setter.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setEnableApiAuth_Ljava_lang_Boolean_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnableApiAuth", "(Ljava/lang/Boolean;)V"), __args);
				// Keeps the Boolean wrapper alive through the JNI call.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for the EnableApiAuthString callback.
		/// </summary>
		static Delegate cb_getEnableApiAuthString;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of EnableApiAuthString.
		/// </summary>
		static Delegate GetGetEnableApiAuthStringHandler ()
		{
			if (cb_getEnableApiAuthString == null)
				cb_getEnableApiAuthString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEnableApiAuthString);
			return cb_getEnableApiAuthString;
		}

		/// <summary>
		/// Entry from Java for getEnableApiAuthString.
		/// </summary>
		static IntPtr n_GetEnableApiAuthString (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's text is returned as a new Java string.
			return JNIEnv.NewString (__this.EnableApiAuthString);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getEnableApiAuthString.
		/// </summary>
		static IntPtr id_getEnableApiAuthString;
		/// <summary>
		/// Read-only text form next to the EnableApiAuth Boolean.
		/// </summary>
		public virtual unsafe string EnableApiAuthString {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getEnableApiAuthString' and count(parameter)=0]"
			[Register ("getEnableApiAuthString", "()Ljava/lang/String;", "GetGetEnableApiAuthStringHandler")]
			get {
				// Resolved on first read.
				if (id_getEnableApiAuthString == IntPtr.Zero)
					id_getEnableApiAuthString = JNIEnv.GetMethodID (class_ref, "getEnableApiAuthString", "()Ljava/lang/String;");

				// The string reference is copied and released on both branches.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getEnableApiAuthString), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEnableApiAuthString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the HashMap callback.
		/// </summary>
		static Delegate cb_getHashMap;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of HashMap.
		/// </summary>
		static Delegate GetGetHashMapHandler ()
		{
			if (cb_getHashMap == null)
				cb_getHashMap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHashMap);
			return cb_getHashMap;
		}

		/// <summary>
		/// Entry from Java for getHashMap; the managed dictionary has to be turned back into a Java
		/// map.
		/// </summary>
		static IntPtr n_GetHashMap (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaDictionary.ToLocalJniHandle produces a Java-side map reference from the managed
			// IDictionary so Java can receive it as the return value.
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.HashMap);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getHashMap. Its signature returns java.util.HashMap, while KeyValueParams
		/// returns the java.util.Map interface.
		/// </summary>
		static IntPtr id_getHashMap;
		/// <summary>
		/// The Java HashMap is exposed as IDictionary&lt;string,string&gt; through a JavaDictionary
		/// wrapper, so its keys and values are read as strings.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> HashMap {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getHashMap' and count(parameter)=0]"
			[Register ("getHashMap", "()Ljava/util/HashMap;", "GetGetHashMapHandler")]
			get {
				// Resolved on first read.
				if (id_getHashMap == IntPtr.Zero)
					id_getHashMap = JNIEnv.GetMethodID (class_ref, "getHashMap", "()Ljava/util/HashMap;");

				// FromJniHandle takes over the returned map reference and wraps it as a
				// dictionary; subclasses call the base Java getHashMap non-virtually.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getHashMap), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHashMap", "()Ljava/util/HashMap;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the Infants getter callback.
		/// </summary>
		static Delegate cb_getInfants;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the Infants getter.
		/// </summary>
		static Delegate GetGetInfantsHandler ()
		{
			if (cb_getInfants == null)
				cb_getInfants = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInfants);
			return cb_getInfants;
		}

		/// <summary>
		/// Entry from Java for getInfants.
		/// </summary>
		static IntPtr n_GetInfants (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's Integer as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Infants);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the Infants setter callback.
		/// </summary>
		static Delegate cb_setInfants_Ljava_lang_Integer_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the Infants setter.
		/// </summary>
		static Delegate GetSetInfants_Ljava_lang_Integer_Handler ()
		{
			if (cb_setInfants_Ljava_lang_Integer_ == null)
				cb_setInfants_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetInfants_Ljava_lang_Integer_);
			return cb_setInfants_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Called from Java with the new Integer in native_infants.
		/// </summary>
		static void n_SetInfants_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_infants)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrowed wrapper over the caller's reference.
			global::Java.Lang.Integer infants = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_infants, JniHandleOwnership.DoNotTransfer);
			// Forwarded through the virtual setter to the override.
			__this.Infants = infants;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter ID cache for getInfants.
		/// </summary>
		static IntPtr id_getInfants;
		/// <summary>
		/// Setter ID cache for setInfants.
		/// </summary>
		static IntPtr id_setInfants_Ljava_lang_Integer_;
		/// <summary>
		/// Third passenger count beside Adults and Children, with the same boxed Integer type and
		/// the same dispatch pattern.
		/// </summary>
		public unsafe virtual global::Java.Lang.Integer Infants {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getInfants' and count(parameter)=0]"
			[Register ("getInfants", "()Ljava/lang/Integer;", "GetGetInfantsHandler")]
			get {
				// Resolved on first read.
				if (id_getInfants == IntPtr.Zero)
					id_getInfants = JNIEnv.GetMethodID (class_ref, "getInfants", "()Ljava/lang/Integer;");

				// Virtual for the exact type; subclasses call the base Java getInfants directly.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod  (Handle, id_getInfants), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInfants", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='setInfants' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
			[Register ("setInfants", "(Ljava/lang/Integer;)V", "GetSetInfants_Ljava_lang_Integer_Handler")]
			set {
				// Resolved on first assignment.
				if (id_setInfants_Ljava_lang_Integer_ == IntPtr.Zero)
					id_setInfants_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setInfants", "(Ljava/lang/Integer;)V");

				// Stack argument slot for this call.
				JValue* __args = stackalloc JValue [1];
				// Passes the Integer wrapper's handle.
				__args [0] = new JValue (value);
				// The same dispatch split as the getter.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setInfants_Ljava_lang_Integer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInfants", "(Ljava/lang/Integer;)V"), __args);
				// Keeps the value reachable until Java has used it.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for the InfantsString callback.
		/// </summary>
		static Delegate cb_getInfantsString;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of InfantsString.
		/// </summary>
		static Delegate GetGetInfantsStringHandler ()
		{
			if (cb_getInfantsString == null)
				cb_getInfantsString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInfantsString);
			return cb_getInfantsString;
		}

		/// <summary>
		/// Entry from Java for getInfantsString.
		/// </summary>
		static IntPtr n_GetInfantsString (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's text as a new Java string.
			return JNIEnv.NewString (__this.InfantsString);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getInfantsString.
		/// </summary>
		static IntPtr id_getInfantsString;
		/// <summary>
		/// Read-only string counterpart of Infants.
		/// </summary>
		public virtual unsafe string InfantsString {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getInfantsString' and count(parameter)=0]"
			[Register ("getInfantsString", "()Ljava/lang/String;", "GetGetInfantsStringHandler")]
			get {
				// Resolved on first read.
				if (id_getInfantsString == IntPtr.Zero)
					id_getInfantsString = JNIEnv.GetMethodID (class_ref, "getInfantsString", "()Ljava/lang/String;");

				// Copies the Java string and releases its local reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getInfantsString), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInfantsString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the KeyValueParams callback.
		/// </summary>
		static Delegate cb_getKeyValueParams;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of KeyValueParams.
		/// </summary>
		static Delegate GetGetKeyValueParamsHandler ()
		{
			if (cb_getKeyValueParams == null)
				cb_getKeyValueParams = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKeyValueParams);
			return cb_getKeyValueParams;
		}

		/// <summary>
		/// Entry from Java for getKeyValueParams.
		/// </summary>
		static IntPtr n_GetKeyValueParams (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed dictionary back into a Java map reference for the return.
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.KeyValueParams);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getKeyValueParams, whose return type is the java.util.Map interface.
		/// </summary>
		static IntPtr id_getKeyValueParams;
		/// <summary>
		/// Same managed shape as HashMap, but backed by the Java method that returns Map rather
		/// than HashMap; each read calls that method again.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> KeyValueParams {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getKeyValueParams' and count(parameter)=0]"
			[Register ("getKeyValueParams", "()Ljava/util/Map;", "GetGetKeyValueParamsHandler")]
			get {
				// Resolved on first read.
				if (id_getKeyValueParams == IntPtr.Zero)
					id_getKeyValueParams = JNIEnv.GetMethodID (class_ref, "getKeyValueParams", "()Ljava/util/Map;");

				// The dictionary wrapper takes over the returned map reference; the subclass
				// branch is non-virtual.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getKeyValueParams), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKeyValueParams", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the Locale getter callback.
		/// </summary>
		static Delegate cb_getLocale;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the Locale getter.
		/// </summary>
		static Delegate GetGetLocaleHandler ()
		{
			if (cb_getLocale == null)
				cb_getLocale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocale);
			return cb_getLocale;
		}

		/// <summary>
		/// Entry from Java for getLocale.
		/// </summary>
		static IntPtr n_GetLocale (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's string as a new Java string.
			return JNIEnv.NewString (__this.Locale);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the Locale setter callback.
		/// </summary>
		static Delegate cb_setLocale_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the Locale setter.
		/// </summary>
		static Delegate GetSetLocale_Ljava_lang_String_Handler ()
		{
			if (cb_setLocale_Ljava_lang_String_ == null)
				cb_setLocale_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLocale_Ljava_lang_String_);
			return cb_setLocale_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java with the new locale text in native_locale.
		/// </summary>
		static void n_SetLocale_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_locale)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string without taking ownership of it.
			string locale = JNIEnv.GetString (native_locale, JniHandleOwnership.DoNotTransfer);
			// Forwarded through the virtual setter.
			__this.Locale = locale;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter ID cache for getLocale.
		/// </summary>
		static IntPtr id_getLocale;
		/// <summary>
		/// Setter ID cache for setLocale.
		/// </summary>
		static IntPtr id_setLocale_Ljava_lang_String_;
		/// <summary>
		/// Locale as a plain string, not a java.util.Locale; the text goes to Java unchanged.
		/// </summary>
		public unsafe virtual string Locale {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getLocale' and count(parameter)=0]"
			[Register ("getLocale", "()Ljava/lang/String;", "GetGetLocaleHandler")]
			get {
				// Resolved on first read.
				if (id_getLocale == IntPtr.Zero)
					id_getLocale = JNIEnv.GetMethodID (class_ref, "getLocale", "()Ljava/lang/String;");

				// The string reference is copied and released; subclasses call the base method
				// non-virtually.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLocale), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLocale", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='setLocale' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setLocale", "(Ljava/lang/String;)V", "GetSetLocale_Ljava_lang_String_Handler")]
			set {
				// Resolved on first assignment.
				if (id_setLocale_Ljava_lang_String_ == IntPtr.Zero)
					id_setLocale_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLocale", "(Ljava/lang/String;)V");
				// New Java string owned by this call.
				IntPtr native_value = JNIEnv.NewString (value);
				// Stack slot for the one argument.
				JValue* __args = stackalloc JValue [1];
				// Carries the string handle.
				__args [0] = new JValue (native_value);
				// The try makes sure the string is released whatever the Java call does.
				try {
					// Virtual dispatch for the exact type, non-virtual for subclasses.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setLocale_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLocale", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deletes the local string reference created for the argument.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the OriginIata getter callback.
		/// </summary>
		static Delegate cb_getOriginIata;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the OriginIata getter.
		/// </summary>
		static Delegate GetGetOriginIataHandler ()
		{
			if (cb_getOriginIata == null)
				cb_getOriginIata = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOriginIata);
			return cb_getOriginIata;
		}

		/// <summary>
		/// Entry from Java for getOriginIata.
		/// </summary>
		static IntPtr n_GetOriginIata (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's value as a new Java string.
			return JNIEnv.NewString (__this.OriginIata);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the OriginIata setter callback.
		/// </summary>
		static Delegate cb_setOriginIata_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the OriginIata setter.
		/// </summary>
		static Delegate GetSetOriginIata_Ljava_lang_String_Handler ()
		{
			if (cb_setOriginIata_Ljava_lang_String_ == null)
				cb_setOriginIata_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOriginIata_Ljava_lang_String_);
			return cb_setOriginIata_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java with the new code in native_originIata.
		/// </summary>
		static void n_SetOriginIata_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_originIata)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copied into a managed string; the caller keeps ownership of the reference.
			string originIata = JNIEnv.GetString (native_originIata, JniHandleOwnership.DoNotTransfer);
			// Forwarded through the virtual setter.
			__this.OriginIata = originIata;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter ID cache for getOriginIata.
		/// </summary>
		static IntPtr id_getOriginIata;
		/// <summary>
		/// Setter ID cache for setOriginIata.
		/// </summary>
		static IntPtr id_setOriginIata_Ljava_lang_String_;
		/// <summary>
		/// Origin code as text, the counterpart of DestinationIata, handled the same way.
		/// </summary>
		public unsafe virtual string OriginIata {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getOriginIata' and count(parameter)=0]"
			[Register ("getOriginIata", "()Ljava/lang/String;", "GetGetOriginIataHandler")]
			get {
				// Resolved on first read.
				if (id_getOriginIata == IntPtr.Zero)
					id_getOriginIata = JNIEnv.GetMethodID (class_ref, "getOriginIata", "()Ljava/lang/String;");

				// Copies and releases the returned string on either branch.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getOriginIata), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOriginIata", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='setOriginIata' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setOriginIata", "(Ljava/lang/String;)V", "GetSetOriginIata_Ljava_lang_String_Handler")]
			set {
				// Resolved on first assignment.
				if (id_setOriginIata_Ljava_lang_String_ == IntPtr.Zero)
					id_setOriginIata_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setOriginIata", "(Ljava/lang/String;)V");
				// New Java string, released in the finally below.
				IntPtr native_value = JNIEnv.NewString (value);
				// Stack argument slot.
				JValue* __args = stackalloc JValue [1];
				// Holds the string handle.
				__args [0] = new JValue (native_value);
				// Guards the cleanup against a failing Java call.
				try {
					// The same dispatch split as the other string setters.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setOriginIata_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOriginIata", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the argument's local reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the PreinitializeFilters getter callback.
		/// </summary>
		static Delegate cb_getPreinitializeFilters;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the PreinitializeFilters getter.
		/// </summary>
		static Delegate GetGetPreinitializeFiltersHandler ()
		{
			if (cb_getPreinitializeFilters == null)
				cb_getPreinitializeFilters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreinitializeFilters);
			return cb_getPreinitializeFilters;
		}

		/// <summary>
		/// Entry from Java for getPreinitializeFilters.
		/// </summary>
		static IntPtr n_GetPreinitializeFilters (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's Boolean as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.PreinitializeFilters);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the PreinitializeFilters setter callback.
		/// </summary>
		static Delegate cb_setPreinitializeFilters_Ljava_lang_Boolean_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the PreinitializeFilters setter.
		/// </summary>
		static Delegate GetSetPreinitializeFilters_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setPreinitializeFilters_Ljava_lang_Boolean_ == null)
				cb_setPreinitializeFilters_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPreinitializeFilters_Ljava_lang_Boolean_);
			return cb_setPreinitializeFilters_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Called from Java with the Boolean argument.
		/// </summary>
		static void n_SetPreinitializeFilters_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_preinitializeFilters)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrowed Boolean wrapper over the caller's reference.
			global::Java.Lang.Boolean preinitializeFilters = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_preinitializeFilters, JniHandleOwnership.DoNotTransfer);
			// Forwarded through the virtual setter.
			__this.PreinitializeFilters = preinitializeFilters;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter ID cache for getPreinitializeFilters.
		/// </summary>
		static IntPtr id_getPreinitializeFilters;
		/// <summary>
		/// Setter ID cache for setPreinitializeFilters.
		/// </summary>
		static IntPtr id_setPreinitializeFilters_Ljava_lang_Boolean_;
		/// <summary>
		/// Boxed Java Boolean, like EnableApiAuth.
		/// </summary>
		public unsafe virtual global::Java.Lang.Boolean PreinitializeFilters {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getPreinitializeFilters' and count(parameter)=0]"
			[Register ("getPreinitializeFilters", "()Ljava/lang/Boolean;", "GetGetPreinitializeFiltersHandler")]
			get {
				// Resolved on first read.
				if (id_getPreinitializeFilters == IntPtr.Zero)
					id_getPreinitializeFilters = JNIEnv.GetMethodID (class_ref, "getPreinitializeFilters", "()Ljava/lang/Boolean;");

				// The wrapper takes the returned reference; subclasses call the base Java getter
				// directly.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallObjectMethod  (Handle, id_getPreinitializeFilters), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreinitializeFilters", "()Ljava/lang/Boolean;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='setPreinitializeFilters' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[Register ("setPreinitializeFilters", "(Ljava/lang/Boolean;)V", "GetSetPreinitializeFilters_Ljava_lang_Boolean_Handler")]
			set {
				// Resolved on first assignment.
				if (id_setPreinitializeFilters_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setPreinitializeFilters_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setPreinitializeFilters", "(Ljava/lang/Boolean;)V");

				// Stack slot for the Boolean argument.
				JValue* __args = stackalloc JValue [1];
				// Passes the wrapper's handle.
				__args [0] = new JValue (value);
				// Virtual for the exact type, otherwise non-virtual into this class's Java setter.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setPreinitializeFilters_Ljava_lang_Boolean_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPreinitializeFilters", "(Ljava/lang/Boolean;)V"), __args);
				// Keeps the Boolean wrapper alive until the call returns.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for the PreinitializeFiltersString callback.
		/// </summary>
		static Delegate cb_getPreinitializeFiltersString;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of PreinitializeFiltersString.
		/// </summary>
		static Delegate GetGetPreinitializeFiltersStringHandler ()
		{
			if (cb_getPreinitializeFiltersString == null)
				cb_getPreinitializeFiltersString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreinitializeFiltersString);
			return cb_getPreinitializeFiltersString;
		}

		/// <summary>
		/// Entry from Java for getPreinitializeFiltersString.
		/// </summary>
		static IntPtr n_GetPreinitializeFiltersString (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's text as a new Java string.
			return JNIEnv.NewString (__this.PreinitializeFiltersString);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getPreinitializeFiltersString.
		/// </summary>
		static IntPtr id_getPreinitializeFiltersString;
		/// <summary>
		/// Read-only string counterpart of PreinitializeFilters.
		/// </summary>
		public virtual unsafe string PreinitializeFiltersString {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getPreinitializeFiltersString' and count(parameter)=0]"
			[Register ("getPreinitializeFiltersString", "()Ljava/lang/String;", "GetGetPreinitializeFiltersStringHandler")]
			get {
				// Resolved on first read.
				if (id_getPreinitializeFiltersString == IntPtr.Zero)
					id_getPreinitializeFiltersString = JNIEnv.GetMethodID (class_ref, "getPreinitializeFiltersString", "()Ljava/lang/String;");

				// Copies the Java string and releases its local reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPreinitializeFiltersString), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreinitializeFiltersString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the Range getter callback.
		/// </summary>
		static Delegate cb_getRange;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the Range getter.
		/// </summary>
		static Delegate GetGetRangeHandler ()
		{
			if (cb_getRange == null)
				cb_getRange = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRange);
			return cb_getRange;
		}

		/// <summary>
		/// Entry from Java for getRange.
		/// </summary>
		static IntPtr n_GetRange (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's Integer as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.Range);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the Range setter callback.
		/// </summary>
		static Delegate cb_setRange_Ljava_lang_Integer_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the Range setter.
		/// </summary>
		static Delegate GetSetRange_Ljava_lang_Integer_Handler ()
		{
			if (cb_setRange_Ljava_lang_Integer_ == null)
				cb_setRange_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRange_Ljava_lang_Integer_);
			return cb_setRange_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Called from Java with the Integer argument in native_range.
		/// </summary>
		static void n_SetRange_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_range)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrowed wrapper over the caller's Integer.
			global::Java.Lang.Integer range = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_range, JniHandleOwnership.DoNotTransfer);
			// Forwarded through the virtual setter.
			__this.Range = range;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter ID cache for getRange.
		/// </summary>
		static IntPtr id_getRange;
		/// <summary>
		/// Setter ID cache for setRange.
		/// </summary>
		static IntPtr id_setRange_Ljava_lang_Integer_;
		/// <summary>
		/// Boxed Integer property; the RANGE_ constants are C# ints and need wrapping before they
		/// can be assigned here.
		/// </summary>
		public unsafe virtual global::Java.Lang.Integer Range {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getRange' and count(parameter)=0]"
			[Register ("getRange", "()Ljava/lang/Integer;", "GetGetRangeHandler")]
			get {
				// Resolved on first read.
				if (id_getRange == IntPtr.Zero)
					id_getRange = JNIEnv.GetMethodID (class_ref, "getRange", "()Ljava/lang/Integer;");

				// Virtual for the exact type; subclasses call the base getRange non-virtually.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod  (Handle, id_getRange), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRange", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='setRange' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
			[Register ("setRange", "(Ljava/lang/Integer;)V", "GetSetRange_Ljava_lang_Integer_Handler")]
			set {
				// Resolved on first assignment.
				if (id_setRange_Ljava_lang_Integer_ == IntPtr.Zero)
					id_setRange_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setRange", "(Ljava/lang/Integer;)V");

				// Stack argument slot.
				JValue* __args = stackalloc JValue [1];
				// Carries the Integer handle.
				__args [0] = new JValue (value);
				// The same dispatch choice as the getter.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setRange_Ljava_lang_Integer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRange", "(Ljava/lang/Integer;)V"), __args);
				// Keeps the value wrapper reachable through the JNI call.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for the RangeString callback.
		/// </summary>
		static Delegate cb_getRangeString;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of RangeString.
		/// </summary>
		static Delegate GetGetRangeStringHandler ()
		{
			if (cb_getRangeString == null)
				cb_getRangeString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRangeString);
			return cb_getRangeString;
		}

		/// <summary>
		/// Entry from Java for getRangeString.
		/// </summary>
		static IntPtr n_GetRangeString (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's text as a new Java string.
			return JNIEnv.NewString (__this.RangeString);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getRangeString.
		/// </summary>
		static IntPtr id_getRangeString;
		/// <summary>
		/// Read-only string counterpart of Range.
		/// </summary>
		public virtual unsafe string RangeString {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getRangeString' and count(parameter)=0]"
			[Register ("getRangeString", "()Ljava/lang/String;", "GetGetRangeStringHandler")]
			get {
				// Resolved on first read.
				if (id_getRangeString == IntPtr.Zero)
					id_getRangeString = JNIEnv.GetMethodID (class_ref, "getRangeString", "()Ljava/lang/String;");

				// Copies and releases the returned Java string.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRangeString), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRangeString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the ReturnCalendarObject callback.
		/// </summary>
		static Delegate cb_getReturnCalendarObject;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of ReturnCalendarObject.
		/// </summary>
		static Delegate GetGetReturnCalendarObjectHandler ()
		{
			if (cb_getReturnCalendarObject == null)
				cb_getReturnCalendarObject = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetReturnCalendarObject);
			return cb_getReturnCalendarObject;
		}

		/// <summary>
		/// Entry from Java for getReturnCalendarObject.
		/// </summary>
		static IntPtr n_GetReturnCalendarObject (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's Calendar handle as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.ReturnCalendarObject);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getReturnCalendarObject.
		/// </summary>
		static IntPtr id_getReturnCalendarObject;
		/// <summary>
		/// The return-side counterpart of DepartCalendarObject; it is read-only, and the return
		/// date is changed through ReturnDate.
		/// </summary>
		public virtual unsafe global::Java.Util.Calendar ReturnCalendarObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getReturnCalendarObject' and count(parameter)=0]"
			[Register ("getReturnCalendarObject", "()Ljava/util/Calendar;", "GetGetReturnCalendarObjectHandler")]
			get {
				// Resolved on first read.
				if (id_getReturnCalendarObject == IntPtr.Zero)
					id_getReturnCalendarObject = JNIEnv.GetMethodID (class_ref, "getReturnCalendarObject", "()Ljava/util/Calendar;");

				// The Calendar wrapper owns the returned reference; subclasses use non-virtual
				// dispatch.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallObjectMethod  (Handle, id_getReturnCalendarObject), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReturnCalendarObject", "()Ljava/util/Calendar;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the no-argument ReturnDate getter callback.
		/// </summary>
		static Delegate cb_getReturnDate;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the ReturnDate getter.
		/// </summary>
		static Delegate GetGetReturnDateHandler ()
		{
			if (cb_getReturnDate == null)
				cb_getReturnDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetReturnDate);
			return cb_getReturnDate;
		}

		/// <summary>
		/// Entry from Java for the no-argument getReturnDate; the formatter overload has its own
		/// callback further down.
		/// </summary>
		static IntPtr n_GetReturnDate (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's string as a new Java string.
			return JNIEnv.NewString (__this.ReturnDate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the ReturnDate setter callback.
		/// </summary>
		static Delegate cb_setReturnDate_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the ReturnDate setter.
		/// </summary>
		static Delegate GetSetReturnDate_Ljava_lang_String_Handler ()
		{
			if (cb_setReturnDate_Ljava_lang_String_ == null)
				cb_setReturnDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetReturnDate_Ljava_lang_String_);
			return cb_setReturnDate_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java with the new text in native_returnDate.
		/// </summary>
		static void n_SetReturnDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_returnDate)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copied into a managed string without taking ownership.
			string returnDate = JNIEnv.GetString (native_returnDate, JniHandleOwnership.DoNotTransfer);
			// Forwarded through the virtual setter.
			__this.ReturnDate = returnDate;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter ID cache for the no-argument getReturnDate.
		/// </summary>
		static IntPtr id_getReturnDate;
		/// <summary>
		/// Setter ID cache for setReturnDate.
		/// </summary>
		static IntPtr id_setReturnDate_Ljava_lang_String_;
		/// <summary>
		/// Return date as text, handled the same way as DepartDate: sent unchanged and read back
		/// from the Java getter.
		/// </summary>
		public unsafe virtual string ReturnDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getReturnDate' and count(parameter)=0]"
			[Register ("getReturnDate", "()Ljava/lang/String;", "GetGetReturnDateHandler")]
			get {
				// First read resolves the no-argument overload by its exact signature.
				if (id_getReturnDate == IntPtr.Zero)
					id_getReturnDate = JNIEnv.GetMethodID (class_ref, "getReturnDate", "()Ljava/lang/String;");

				// Copies and releases the returned string; subclasses call the base getter
				// directly.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getReturnDate), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReturnDate", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='setReturnDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setReturnDate", "(Ljava/lang/String;)V", "GetSetReturnDate_Ljava_lang_String_Handler")]
			set {
				// Resolved on first assignment.
				if (id_setReturnDate_Ljava_lang_String_ == IntPtr.Zero)
					id_setReturnDate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setReturnDate", "(Ljava/lang/String;)V");
				// New Java string that this setter must free.
				IntPtr native_value = JNIEnv.NewString (value);
				// Stack argument slot.
				JValue* __args = stackalloc JValue [1];
				// Holds the string handle.
				__args [0] = new JValue (native_value);
				// The try guarantees release of the string reference.
				try {
					// Virtual for the exact type, non-virtual for subclasses.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setReturnDate_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReturnDate", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deletes the argument's local reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the ReturnDateObj callback.
		/// </summary>
		static Delegate cb_getReturnDateObj;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of ReturnDateObj.
		/// </summary>
		static Delegate GetGetReturnDateObjHandler ()
		{
			if (cb_getReturnDateObj == null)
				cb_getReturnDateObj = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetReturnDateObj);
			return cb_getReturnDateObj;
		}

		/// <summary>
		/// Entry from Java for getReturnDateObj.
		/// </summary>
		static IntPtr n_GetReturnDateObj (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's Date as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.ReturnDateObj);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getReturnDateObj.
		/// </summary>
		static IntPtr id_getReturnDateObj;
		/// <summary>
		/// java.util.Date view of the return date, read-only like DepartDateObj.
		/// </summary>
		public virtual unsafe global::Java.Util.Date ReturnDateObj {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getReturnDateObj' and count(parameter)=0]"
			[Register ("getReturnDateObj", "()Ljava/util/Date;", "GetGetReturnDateObjHandler")]
			get {
				// Resolved on first read.
				if (id_getReturnDateObj == IntPtr.Zero)
					id_getReturnDateObj = JNIEnv.GetMethodID (class_ref, "getReturnDateObj", "()Ljava/util/Date;");

				// The Date wrapper takes the returned reference; subclasses call the base method
				// non-virtually.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod  (Handle, id_getReturnDateObj), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReturnDateObj", "()Ljava/util/Date;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the Source getter callback.
		/// </summary>
		static Delegate cb_getSource;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the Source getter.
		/// </summary>
		static Delegate GetGetSourceHandler ()
		{
			if (cb_getSource == null)
				cb_getSource = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSource);
			return cb_getSource;
		}

		/// <summary>
		/// Entry from Java for getSource.
		/// </summary>
		static IntPtr n_GetSource (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's value as a new Java string.
			return JNIEnv.NewString (__this.Source);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the Source setter callback.
		/// </summary>
		static Delegate cb_setSource_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the Source setter.
		/// </summary>
		static Delegate GetSetSource_Ljava_lang_String_Handler ()
		{
			if (cb_setSource_Ljava_lang_String_ == null)
				cb_setSource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSource_Ljava_lang_String_);
			return cb_setSource_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java with the new text in native_source.
		/// </summary>
		static void n_SetSource_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_source)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string; the caller keeps ownership of the reference.
			string source = JNIEnv.GetString (native_source, JniHandleOwnership.DoNotTransfer);
			// Forwarded through the virtual setter.
			__this.Source = source;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter ID cache for getSource.
		/// </summary>
		static IntPtr id_getSource;
		/// <summary>
		/// Setter ID cache for setSource.
		/// </summary>
		static IntPtr id_setSource_Ljava_lang_String_;
		/// <summary>
		/// Free-form string property with the same get/set pattern as Locale.
		/// </summary>
		public unsafe virtual string Source {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getSource' and count(parameter)=0]"
			[Register ("getSource", "()Ljava/lang/String;", "GetGetSourceHandler")]
			get {
				// Resolved on first read.
				if (id_getSource == IntPtr.Zero)
					id_getSource = JNIEnv.GetMethodID (class_ref, "getSource", "()Ljava/lang/String;");

				// Copies and releases the returned string on both branches.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSource), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSource", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='setSource' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setSource", "(Ljava/lang/String;)V", "GetSetSource_Ljava_lang_String_Handler")]
			set {
				// Resolved on first assignment.
				if (id_setSource_Ljava_lang_String_ == IntPtr.Zero)
					id_setSource_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSource", "(Ljava/lang/String;)V");
				// New Java string, freed below.
				IntPtr native_value = JNIEnv.NewString (value);
				// Stack argument slot.
				JValue* __args = stackalloc JValue [1];
				// Carries the string handle.
				__args [0] = new JValue (native_value);
				// Protects the cleanup if the Java setter throws.
				try {
					// The same dispatch split as the other setters.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setSource_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSource", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the local string reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the TripClass getter callback.
		/// </summary>
		static Delegate cb_getTripClass;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the TripClass getter.
		/// </summary>
		static Delegate GetGetTripClassHandler ()
		{
			if (cb_getTripClass == null)
				cb_getTripClass = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTripClass);
			return cb_getTripClass;
		}

		/// <summary>
		/// Entry from Java for getTripClass.
		/// </summary>
		static IntPtr n_GetTripClass (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's Integer as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.TripClass);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the TripClass setter callback.
		/// </summary>
		static Delegate cb_setTripClass_Ljava_lang_Integer_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of the TripClass setter.
		/// </summary>
		static Delegate GetSetTripClass_Ljava_lang_Integer_Handler ()
		{
			if (cb_setTripClass_Ljava_lang_Integer_ == null)
				cb_setTripClass_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTripClass_Ljava_lang_Integer_);
			return cb_setTripClass_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Called from Java with the Integer in native_tripClass.
		/// </summary>
		static void n_SetTripClass_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tripClass)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrowed wrapper over the caller's reference.
			global::Java.Lang.Integer tripClass = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_tripClass, JniHandleOwnership.DoNotTransfer);
			// Forwarded through the virtual setter.
			__this.TripClass = tripClass;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter ID cache for getTripClass.
		/// </summary>
		static IntPtr id_getTripClass;
		/// <summary>
		/// Setter ID cache for setTripClass.
		/// </summary>
		static IntPtr id_setTripClass_Ljava_lang_Integer_;
		/// <summary>
		/// Boxed Integer; the TRIP_CLASS_ ints 1, 0 and -1 need wrapping before assignment, and -1
		/// is passed as the negative value it is.
		/// </summary>
		public unsafe virtual global::Java.Lang.Integer TripClass {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getTripClass' and count(parameter)=0]"
			[Register ("getTripClass", "()Ljava/lang/Integer;", "GetGetTripClassHandler")]
			get {
				// Resolved on first read.
				if (id_getTripClass == IntPtr.Zero)
					id_getTripClass = JNIEnv.GetMethodID (class_ref, "getTripClass", "()Ljava/lang/Integer;");

				// Virtual for the exact type; subclasses call the base getTripClass non-virtually.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod  (Handle, id_getTripClass), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTripClass", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='setTripClass' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
			[Register ("setTripClass", "(Ljava/lang/Integer;)V", "GetSetTripClass_Ljava_lang_Integer_Handler")]
			set {
				// Resolved on first assignment.
				if (id_setTripClass_Ljava_lang_Integer_ == IntPtr.Zero)
					id_setTripClass_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setTripClass", "(Ljava/lang/Integer;)V");

				// Stack argument slot.
				JValue* __args = stackalloc JValue [1];
				// Carries the Integer handle.
				__args [0] = new JValue (value);
				// The same dispatch choice as the getter.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTripClass_Ljava_lang_Integer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTripClass", "(Ljava/lang/Integer;)V"), __args);
				// Keeps the value alive until the Java setter returns.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate cache for the TripClassString callback.
		/// </summary>
		static Delegate cb_getTripClassString;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of TripClassString.
		/// </summary>
		static Delegate GetGetTripClassStringHandler ()
		{
			if (cb_getTripClassString == null)
				cb_getTripClassString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTripClassString);
			return cb_getTripClassString;
		}

		/// <summary>
		/// Entry from Java for getTripClassString.
		/// </summary>
		static IntPtr n_GetTripClassString (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's text as a new Java string.
			return JNIEnv.NewString (__this.TripClassString);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getTripClassString.
		/// </summary>
		static IntPtr id_getTripClassString;
		/// <summary>
		/// Read-only string counterpart of TripClass; the Java method produces it, and this wrapper
		/// does no mapping of its own.
		/// </summary>
		public virtual unsafe string TripClassString {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getTripClassString' and count(parameter)=0]"
			[Register ("getTripClassString", "()Ljava/lang/String;", "GetGetTripClassStringHandler")]
			get {
				// Resolved on first read.
				if (id_getTripClassString == IntPtr.Zero)
					id_getTripClassString = JNIEnv.GetMethodID (class_ref, "getTripClassString", "()Ljava/lang/String;");

				// Copies and releases the returned Java string.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTripClassString), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTripClassString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the UrlParams callback.
		/// </summary>
		static Delegate cb_getUrlParams;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of UrlParams.
		/// </summary>
		static Delegate GetGetUrlParamsHandler ()
		{
			if (cb_getUrlParams == null)
				cb_getUrlParams = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUrlParams);
			return cb_getUrlParams;
		}

		/// <summary>
		/// Entry from Java for getUrlParams.
		/// </summary>
		static IntPtr n_GetUrlParams (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's string as a new Java string.
			return JNIEnv.NewString (__this.UrlParams);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getUrlParams.
		/// </summary>
		static IntPtr id_getUrlParams;
		/// <summary>
		/// Read-only string built on the Java side. Each read calls getUrlParams again, so it
		/// reflects whatever the Java object holds at that moment.
		/// </summary>
		public virtual unsafe string UrlParams {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getUrlParams' and count(parameter)=0]"
			[Register ("getUrlParams", "()Ljava/lang/String;", "GetGetUrlParamsHandler")]
			get {
				// Resolved on first read.
				if (id_getUrlParams == IntPtr.Zero)
					id_getUrlParams = JNIEnv.GetMethodID (class_ref, "getUrlParams", "()Ljava/lang/String;");

				// Copies and releases the returned string; subclasses use non-virtual dispatch.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUrlParams), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUrlParams", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the GenerateSearchParamsHash callback.
		/// </summary>
		static Delegate cb_generateSearchParamsHash;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of GenerateSearchParamsHash.
		/// </summary>
		static Delegate GetGenerateSearchParamsHashHandler ()
		{
			if (cb_generateSearchParamsHash == null)
				cb_generateSearchParamsHash = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GenerateSearchParamsHash);
			return cb_generateSearchParamsHash;
		}

		/// <summary>
		/// Entry from Java for generateSearchParamsHash on an overriding subclass.
		/// </summary>
		static IntPtr n_GenerateSearchParamsHash (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method on the peer, so the override runs, and returns its string
			// to Java.
			return JNIEnv.NewString (__this.GenerateSearchParamsHash ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for generateSearchParamsHash.
		/// </summary>
		static IntPtr id_generateSearchParamsHash;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='generateSearchParamsHash' and count(parameter)=0]"
		[Register ("generateSearchParamsHash", "()Ljava/lang/String;", "GetGenerateSearchParamsHashHandler")]
		public virtual unsafe string GenerateSearchParamsHash ()
		{
			// Resolved on the first call.
			if (id_generateSearchParamsHash == IntPtr.Zero)
				id_generateSearchParamsHash = JNIEnv.GetMethodID (class_ref, "generateSearchParamsHash", "()Ljava/lang/String;");

			// A method rather than a property, but the dispatch rule is the same: virtual for the
			// exact type, non-virtual to the base Java method for subclasses; the returned string
			// is copied and released.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_generateSearchParamsHash), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "generateSearchParamsHash", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the callback of the getDepartDate overload that takes a
		/// SimpleDateFormat.
		/// </summary>
		static Delegate cb_getDepartDate_Ljava_text_SimpleDateFormat_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of GetDepartDate(SimpleDateFormat); the Func takes a fourth
		/// IntPtr for the formatter argument.
		/// </summary>
		static Delegate GetGetDepartDate_Ljava_text_SimpleDateFormat_Handler ()
		{
			if (cb_getDepartDate_Ljava_text_SimpleDateFormat_ == null)
				cb_getDepartDate_Ljava_text_SimpleDateFormat_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDepartDate_Ljava_text_SimpleDateFormat_);
			return cb_getDepartDate_Ljava_text_SimpleDateFormat_;
		}

		/// <summary>
		/// Entry from Java when the formatter overload is called on an overriding subclass.
		/// </summary>
		static IntPtr n_GetDepartDate_Ljava_text_SimpleDateFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dfDate)
		{
			// Finds the managed peer without taking over the caller's reference.
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the formatter argument without owning it.
			global::Java.Text.SimpleDateFormat dfDate = global::Java.Lang.Object.GetObject<global::Java.Text.SimpleDateFormat> (native_dfDate, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual overload with the wrapped formatter and returns its string as a
			// new Java string.
			return JNIEnv.NewString (__this.GetDepartDate (dfDate));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getDepartDate(SimpleDateFormat). The Java name is the same as the
		/// no-argument getter, so only the signature tells the two apart.
		/// </summary>
		static IntPtr id_getDepartDate_Ljava_text_SimpleDateFormat_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getDepartDate' and count(parameter)=1 and parameter[1][@type='java.text.SimpleDateFormat']]"
		[Register ("getDepartDate", "(Ljava/text/SimpleDateFormat;)Ljava/lang/String;", "GetGetDepartDate_Ljava_text_SimpleDateFormat_Handler")]
		public virtual unsafe string GetDepartDate (global::Java.Text.SimpleDateFormat dfDate)
		{
			// Looked up by its full signature on the first call, which is what selects this
			// overload.
			if (id_getDepartDate_Ljava_text_SimpleDateFormat_ == IntPtr.Zero)
				id_getDepartDate_Ljava_text_SimpleDateFormat_ = JNIEnv.GetMethodID (class_ref, "getDepartDate", "(Ljava/text/SimpleDateFormat;)Ljava/lang/String;");
			// One stack slot for the formatter argument.
			JValue* __args = stackalloc JValue [1];
			// Passes the formatter's handle; Java uses that same object.
			__args [0] = new JValue (dfDate);
			// The result is held here so the formatter can be kept alive until after the call,
			// before returning.
			string __ret;
			// The exact type calls virtually; subclasses call this class's Java overload
			// non-virtually with the same argument.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDepartDate_Ljava_text_SimpleDateFormat_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDepartDate", "(Ljava/text/SimpleDateFormat;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			// Ensures the formatter wrapper stays reachable until Java has finished formatting,
			// which is why the result was stored first.
			global::System.GC.KeepAlive (dfDate);
			// Returns the managed copy of the Java string; its local reference was already
			// released by GetString.
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the callback of getReturnDate with a SimpleDateFormat.
		/// </summary>
		static Delegate cb_getReturnDate_Ljava_text_SimpleDateFormat_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for an override of GetReturnDate(SimpleDateFormat).
		/// </summary>
		static Delegate GetGetReturnDate_Ljava_text_SimpleDateFormat_Handler ()
		{
			if (cb_getReturnDate_Ljava_text_SimpleDateFormat_ == null)
				cb_getReturnDate_Ljava_text_SimpleDateFormat_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetReturnDate_Ljava_text_SimpleDateFormat_);
			return cb_getReturnDate_Ljava_text_SimpleDateFormat_;
		}

		/// <summary>
		/// Entry from Java for the return-date formatter overload on an overriding subclass.
		/// </summary>
		static IntPtr n_GetReturnDate_Ljava_text_SimpleDateFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dfDate)
		{
			// Finds the managed peer without owning the caller's reference.
			global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams __this = global::Java.Lang.Object.GetObject<global::RU.Selnelin.Core.Legacy.Search.Params.OldSearchParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrowed wrapper over the formatter argument.
			global::Java.Text.SimpleDateFormat dfDate = global::Java.Lang.Object.GetObject<global::Java.Text.SimpleDateFormat> (native_dfDate, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual overload and returns its text as a new Java string.
			return JNIEnv.NewString (__this.GetReturnDate (dfDate));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getReturnDate(SimpleDateFormat), kept apart from the no-argument getter's
		/// ID.
		/// </summary>
		static IntPtr id_getReturnDate_Ljava_text_SimpleDateFormat_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.selnelin.core.legacy.search.params']/class[@name='OldSearchParams']/method[@name='getReturnDate' and count(parameter)=1 and parameter[1][@type='java.text.SimpleDateFormat']]"
		[Register ("getReturnDate", "(Ljava/text/SimpleDateFormat;)Ljava/lang/String;", "GetGetReturnDate_Ljava_text_SimpleDateFormat_Handler")]
		public virtual unsafe string GetReturnDate (global::Java.Text.SimpleDateFormat dfDate)
		{
			// First call resolves the overload by signature.
			if (id_getReturnDate_Ljava_text_SimpleDateFormat_ == IntPtr.Zero)
				id_getReturnDate_Ljava_text_SimpleDateFormat_ = JNIEnv.GetMethodID (class_ref, "getReturnDate", "(Ljava/text/SimpleDateFormat;)Ljava/lang/String;");
			// Stack slot for the formatter argument.
			JValue* __args = stackalloc JValue [1];
			// Carries the formatter's handle.
			__args [0] = new JValue (dfDate);
			// Holds the result until the formatter has been kept alive past the call.
			string __ret;
			// The same dispatch split as GetDepartDate(SimpleDateFormat).
			if (GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getReturnDate_Ljava_text_SimpleDateFormat_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReturnDate", "(Ljava/text/SimpleDateFormat;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			// Keeps the formatter reachable through the Java call.
			global::System.GC.KeepAlive (dfDate);
			// Returns the copied string.
			return __ret;
		}
	}
}
#pragma warning restore 0169
