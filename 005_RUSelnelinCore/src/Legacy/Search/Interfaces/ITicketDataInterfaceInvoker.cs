/*
 * Implements the managed ITicketDataInterface over a Java object that implements
 * TicketDataInterface, so managed code can read ticket fields such as times, airports, price and
 * transfer counts. The constructor first checks the handle against the interface class. It then
 * keeps a global reference to the object's concrete class, and every getter resolves its method ID
 * against that class on first use and caches the ID per instance. The static n_ methods and their
 * handler getters run in the other direction, letting Java call into a managed implementation
 * through cached delegates. Dispose releases the global class reference.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Legacy.Search.Interfaces {
	[global::Android.Runtime.Register ("ru/selnelin/core/legacy/search/interfaces/TicketDataInterface", DoNotGenerateAcw=true)]
	internal class ITicketDataInterfaceInvoker : global::Java.Lang.Object, global::RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface {
		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object rather than the
		/// interface; this instance owns it, and it is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITicketDataInterfaceInvoker); }
		}

		/// <summary>
		/// Hides the inherited GetObject so that callers get the result typed as the interface; the
		/// runtime returns an existing peer or creates one.
		/// </summary>
		public static new global::RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface> (handle, transfer);
		}

		/// <summary>
		/// Runs as a base constructor argument, so a mismatched handle is rejected before any peer
		/// state exists; the error message names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "ru.selnelin.core.legacy.search.interfaces.TicketDataInterface"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference before the base dispose, and zeroes it so that a second
		/// Dispose skips the delete instead of freeing it twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	public ITicketDataInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// GetObjectClass returns a local reference that is valid only in the current JNI frame, so
		// it is promoted to a global reference and the local one is freed at once.
		IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
		this.class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

		/// <summary>
		/// The delegate caches are static and shared by all instances, while the method ID caches
		/// are instance fields because each is resolved against that instance's own class_ref.
		/// </summary>
		static Delegate cb_getArrival;
		IntPtr id_getArrival;
		static Delegate cb_getDeparture;
		IntPtr id_getDeparture;
		static Delegate cb_getDestinationIata;
		IntPtr id_getDestinationIata;
		static Delegate cb_getDurationInMinutes;
		IntPtr id_getDurationInMinutes;
		static Delegate cb_isInFavorites;
		IntPtr id_isInFavorites;
		static Delegate cb_getMainAirline;
		IntPtr id_getMainAirline;
		static Delegate cb_getOriginIata;
		IntPtr id_getOriginIata;
		static Delegate cb_getPrice;
		IntPtr id_getPrice;
		static Delegate cb_getReturnArrival;
		IntPtr id_getReturnArrival;
		static Delegate cb_getReturnDeparture;
		IntPtr id_getReturnDeparture;
		static Delegate cb_getReturnDestinationIata;
		IntPtr id_getReturnDestinationIata;
		static Delegate cb_getReturnDurationInMinutes;
		IntPtr id_getReturnDurationInMinutes;
		static Delegate cb_getReturnOriginIata;
		IntPtr id_getReturnOriginIata;
		static Delegate cb_getReturnTransferCount;
		IntPtr id_getReturnTransferCount;
		static Delegate cb_getTransferCount;
		IntPtr id_getTransferCount;
		static Delegate cb_withoutReturn;
		IntPtr id_withoutReturn;

		/// <summary>
		/// Every Get...Handler below follows this pattern: it creates the marshalling delegate on
		/// the first request and returns the cached one after that.
		/// </summary>
		static Delegate GetGetArrivalHandler ()
		{
			if (cb_getArrival == null)
				cb_getArrival = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetArrival);
			return cb_getArrival;
		}

		/// <summary>
		/// Called from Java with the object's handle, which is not owned here; the managed Long is
		/// returned to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetArrival (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Arrival);
		}

		/// <summary>
		/// The Java method returns a boxed java.lang.Long, so the result is a Java object peer and
		/// not a C# long; the peer takes over the local reference from the call.
		/// </summary>
		public global::Java.Lang.Long Arrival {
			get {
				if (id_getArrival == IntPtr.Zero)
					id_getArrival = JNIEnv.GetMethodID (class_ref, "getArrival", "()Ljava/lang/Long;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod  (Handle, id_getArrival), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetDepartureHandler ()
		{
			if (cb_getDeparture == null)
				cb_getDeparture = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeparture);
			return cb_getDeparture;
		}

		/// <summary>
		/// Same route as n_GetArrival, using the departure value instead.
		/// </summary>
		static IntPtr n_GetDeparture (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Departure);
		}

		public global::Java.Lang.Long Departure {
			get {
				if (id_getDeparture == IntPtr.Zero)
					id_getDeparture = JNIEnv.GetMethodID (class_ref, "getDeparture", "()Ljava/lang/Long;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod  (Handle, id_getDeparture), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetDestinationIataHandler ()
		{
			if (cb_getDestinationIata == null)
				cb_getDestinationIata = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDestinationIata);
			return cb_getDestinationIata;
		}

		static IntPtr n_GetDestinationIata (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString copies the managed string into a new Java string and returns it as a local
			// reference for the caller.
			return JNIEnv.NewString (__this.DestinationIata);
		}

		public string DestinationIata {
			get {
				if (id_getDestinationIata == IntPtr.Zero)
					id_getDestinationIata = JNIEnv.GetMethodID (class_ref, "getDestinationIata", "()Ljava/lang/String;");
				// GetString reads the Java string into a managed one and, with TransferLocalRef,
				// takes over the returned local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDestinationIata), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetDurationInMinutesHandler ()
		{
			if (cb_getDurationInMinutes == null)
				cb_getDurationInMinutes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDurationInMinutes);
			return cb_getDurationInMinutes;
		}

		/// <summary>
		/// Primitive results cross JNI by value, so unlike the object getters there is no reference
		/// to convert or release.
		/// </summary>
		static int n_GetDurationInMinutes (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DurationInMinutes;
		}

		public int DurationInMinutes {
			get {
				if (id_getDurationInMinutes == IntPtr.Zero)
					id_getDurationInMinutes = JNIEnv.GetMethodID (class_ref, "getDurationInMinutes", "()I");
				// Uses the int signature "()I", and the value comes back directly from
				// CallIntMethod.
				return JNIEnv.CallIntMethod  (Handle, id_getDurationInMinutes);
			}
		}

		static Delegate GetIsInFavoritesHandler ()
		{
			if (cb_isInFavorites == null)
				cb_isInFavorites = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInFavorites);
			return cb_isInFavorites;
		}

		/// <summary>
		/// The managed bool maps to the JNI boolean type named "Z" in the signature.
		/// </summary>
		static bool n_IsInFavorites (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInFavorites;
		}

		public bool IsInFavorites {
			get {
				if (id_isInFavorites == IntPtr.Zero)
					id_isInFavorites = JNIEnv.GetMethodID (class_ref, "isInFavorites", "()Z");
				// Named isInFavorites on the Java side, the usual boolean getter form, so the
				// lookup uses "isInFavorites" rather than a get prefix.
				return JNIEnv.CallBooleanMethod  (Handle, id_isInFavorites);
			}
		}

		static Delegate GetGetMainAirlineHandler ()
		{
			if (cb_getMainAirline == null)
				cb_getMainAirline = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMainAirline);
			return cb_getMainAirline;
		}

		static IntPtr n_GetMainAirline (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The airline string is copied into a new Java string in the same way as the airport
			// codes.
			return JNIEnv.NewString (__this.MainAirline);
		}

		public string MainAirline {
			get {
				if (id_getMainAirline == IntPtr.Zero)
					id_getMainAirline = JNIEnv.GetMethodID (class_ref, "getMainAirline", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMainAirline), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetOriginIataHandler ()
		{
			if (cb_getOriginIata == null)
				cb_getOriginIata = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOriginIata);
			return cb_getOriginIata;
		}

		static IntPtr n_GetOriginIata (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.OriginIata);
		}

		public string OriginIata {
			get {
				if (id_getOriginIata == IntPtr.Zero)
					id_getOriginIata = JNIEnv.GetMethodID (class_ref, "getOriginIata", "()Ljava/lang/String;");
				// Same string path as DestinationIata: one method ID cached per instance, and the
				// returned reference is owned by GetString.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getOriginIata), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPriceHandler ()
		{
			if (cb_getPrice == null)
				cb_getPrice = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPrice);
			return cb_getPrice;
		}

		static int n_GetPrice (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The price passes through unchanged as a 32-bit int; this code applies no units or
			// range.
			return __this.Price;
		}

		public int Price {
			get {
				if (id_getPrice == IntPtr.Zero)
					id_getPrice = JNIEnv.GetMethodID (class_ref, "getPrice", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getPrice);
			}
		}

		static Delegate GetGetReturnArrivalHandler ()
		{
			if (cb_getReturnArrival == null)
				cb_getReturnArrival = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReturnArrival);
			return cb_getReturnArrival;
		}

		static IntPtr n_GetReturnArrival (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ReturnArrival);
		}

		/// <summary>
		/// The return-leg times come back as boxed Long objects, just like Arrival and Departure.
		/// </summary>
		public global::Java.Lang.Long ReturnArrival {
			get {
				if (id_getReturnArrival == IntPtr.Zero)
					id_getReturnArrival = JNIEnv.GetMethodID (class_ref, "getReturnArrival", "()Ljava/lang/Long;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod  (Handle, id_getReturnArrival), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetReturnDepartureHandler ()
		{
			if (cb_getReturnDeparture == null)
				cb_getReturnDeparture = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReturnDeparture);
			return cb_getReturnDeparture;
		}

		static IntPtr n_GetReturnDeparture (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ReturnDeparture);
		}

		public global::Java.Lang.Long ReturnDeparture {
			get {
				if (id_getReturnDeparture == IntPtr.Zero)
					id_getReturnDeparture = JNIEnv.GetMethodID (class_ref, "getReturnDeparture", "()Ljava/lang/Long;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (JNIEnv.CallObjectMethod  (Handle, id_getReturnDeparture), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetReturnDestinationIataHandler ()
		{
			if (cb_getReturnDestinationIata == null)
				cb_getReturnDestinationIata = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReturnDestinationIata);
			return cb_getReturnDestinationIata;
		}

		static IntPtr n_GetReturnDestinationIata (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ReturnDestinationIata);
		}

		/// <summary>
		/// Return-leg airport codes use the same string conversion and per-instance ID caching as
		/// the outbound ones.
		/// </summary>
		public string ReturnDestinationIata {
			get {
				if (id_getReturnDestinationIata == IntPtr.Zero)
					id_getReturnDestinationIata = JNIEnv.GetMethodID (class_ref, "getReturnDestinationIata", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getReturnDestinationIata), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetReturnDurationInMinutesHandler ()
		{
			if (cb_getReturnDurationInMinutes == null)
				cb_getReturnDurationInMinutes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReturnDurationInMinutes);
			return cb_getReturnDurationInMinutes;
		}

		static int n_GetReturnDurationInMinutes (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReturnDurationInMinutes;
		}

		/// <summary>
		/// Return-leg duration is a primitive int read straight from CallIntMethod.
		/// </summary>
		public int ReturnDurationInMinutes {
			get {
				if (id_getReturnDurationInMinutes == IntPtr.Zero)
					id_getReturnDurationInMinutes = JNIEnv.GetMethodID (class_ref, "getReturnDurationInMinutes", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getReturnDurationInMinutes);
			}
		}

		static Delegate GetGetReturnOriginIataHandler ()
		{
			if (cb_getReturnOriginIata == null)
				cb_getReturnOriginIata = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReturnOriginIata);
			return cb_getReturnOriginIata;
		}

		static IntPtr n_GetReturnOriginIata (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ReturnOriginIata);
		}

		public string ReturnOriginIata {
			get {
				if (id_getReturnOriginIata == IntPtr.Zero)
					id_getReturnOriginIata = JNIEnv.GetMethodID (class_ref, "getReturnOriginIata", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getReturnOriginIata), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetReturnTransferCountHandler ()
		{
			if (cb_getReturnTransferCount == null)
				cb_getReturnTransferCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReturnTransferCount);
			return cb_getReturnTransferCount;
		}

		static int n_GetReturnTransferCount (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReturnTransferCount;
		}

		/// <summary>
		/// Transfer counts are primitive ints, and this wrapper does not limit or check them.
		/// </summary>
		public int ReturnTransferCount {
			get {
				if (id_getReturnTransferCount == IntPtr.Zero)
					id_getReturnTransferCount = JNIEnv.GetMethodID (class_ref, "getReturnTransferCount", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getReturnTransferCount);
			}
		}

		static Delegate GetGetTransferCountHandler ()
		{
			if (cb_getTransferCount == null)
				cb_getTransferCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTransferCount);
			return cb_getTransferCount;
		}

		static int n_GetTransferCount (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TransferCount;
		}

		public int TransferCount {
			get {
				if (id_getTransferCount == IntPtr.Zero)
					id_getTransferCount = JNIEnv.GetMethodID (class_ref, "getTransferCount", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getTransferCount);
			}
		}

		static Delegate GetWithoutReturnHandler ()
		{
			if (cb_withoutReturn == null)
				cb_withoutReturn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_WithoutReturn);
			return cb_withoutReturn;
		}

		/// <summary>
		/// Unlike the properties, withoutReturn is exposed as a method, so Java's call is forwarded
		/// to WithoutReturn() with parentheses.
		/// </summary>
		static bool n_WithoutReturn (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WithoutReturn ();
		}

		/// <summary>
		/// Calls the Java boolean method with no arguments, resolving and caching its ID on the
		/// first call like the property getters.
		/// </summary>
		public bool WithoutReturn ()
		{
			if (id_withoutReturn == IntPtr.Zero)
				id_withoutReturn = JNIEnv.GetMethodID (class_ref, "withoutReturn", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_withoutReturn);
		}

		/// <summary>
		/// Static interface class reference, resolved when the type is initialized; it is used only
		/// by Validate for the instance check, while calls themselves use the per-instance
		/// class_ref.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("ru/selnelin/core/legacy/search/interfaces/TicketDataInterface");
	}
}
