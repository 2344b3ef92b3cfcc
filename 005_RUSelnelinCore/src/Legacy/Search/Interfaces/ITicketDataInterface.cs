/*
 * Binds the legacy Java TicketDataInterface, a read-only view of one ticket result. It covers
 * outbound and return times, Iata codes, durations, transfer counts, price, main airline and a
 * favorites flag. Outbound members each have a Return counterpart with the same type. All members
 * are getters except WithoutReturn, which is bound as a method.
 */
using System;

using Android.Runtime;

namespace RU.Selnelin.Core.Legacy.Search.Interfaces
{
	[global::Android.Runtime.RegisterAttribute("ru/selnelin/core/legacy/search/interfaces/TicketDataInterface", "", "RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterfaceInvoker")]
	[Obsolete ("This class is obsoleted in this android platform")]
	public interface ITicketDataInterface : global::Android.Runtime.IJavaObject, IDisposable {
		/// <summary>
		/// Times are boxed Java.Lang.Long values, so Arrival, Departure, ReturnArrival and
		/// ReturnDeparture can all be null. Durations, price and counts are primitive ints and
		/// cannot be null.
		/// </summary>
		global::Java.Lang.Long Arrival {
			[global::Android.Runtime.RegisterAttribute("getArrival", "()Ljava/lang/Long;", "GetGetArrivalHandler:RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterfaceInvoker, EvteVia")]
			get;
		}

		global::Java.Lang.Long Departure {
			[global::Android.Runtime.RegisterAttribute("getDeparture", "()Ljava/lang/Long;", "GetGetDepartureHandler:RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterfaceInvoker, EvteVia")]
			get;
		}

		/// <summary>
		/// The Iata strings come from Java String getters, and like any Java reference they can be
		/// null.
		/// </summary>
		string DestinationIata {
			[global::Android.Runtime.RegisterAttribute("getDestinationIata", "()Ljava/lang/String;", "GetGetDestinationIataHandler:RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterfaceInvoker, EvteVia")]
			get;
		}

		/// <summary>
		/// Primitive int (()I), so a missing value cannot show up as null here.
		/// </summary>
		int DurationInMinutes {
			[global::Android.Runtime.RegisterAttribute("getDurationInMinutes", "()I", "GetGetDurationInMinutesHandler:RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterfaceInvoker, EvteVia")]
			get;
		}

		/// <summary>
		/// The Java isInFavorites getter returns Z, a Java boolean, and is surfaced as a bool
		/// property.
		/// </summary>
		bool IsInFavorites {
			[global::Android.Runtime.RegisterAttribute("isInFavorites", "()Z", "GetIsInFavoritesHandler:RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterfaceInvoker, EvteVia")]
			get;
		}

		/// <summary>
		/// Returned as a Java String; this binding gives no format for it.
		/// </summary>
		string MainAirline {
			[global::Android.Runtime.RegisterAttribute("getMainAirline", "()Ljava/lang/String;", "GetGetMainAirlineHandler:RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterfaceInvoker, EvteVia")]
			get;
		}

		string OriginIata {
			[global::Android.Runtime.RegisterAttribute("getOriginIata", "()Ljava/lang/String;", "GetGetOriginIataHandler:RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterfaceInvoker, EvteVia")]
			get;
		}

		/// <summary>
		/// A 32-bit signed Java int; the binding states neither a unit nor a currency.
		/// </summary>
		int Price {
			[global::Android.Runtime.RegisterAttribute("getPrice", "()I", "GetGetPriceHandler:RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterfaceInvoker, EvteVia")]
			get;
		}

		/// <summary>
		/// The return-leg times are boxed Longs like the outbound ones, so each can be null.
		/// </summary>
		global::Java.Lang.Long ReturnArrival {
			[global::Android.Runtime.RegisterAttribute("getReturnArrival", "()Ljava/lang/Long;", "GetGetReturnArrivalHandler:RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterfaceInvoker, EvteVia")]
			get;
		}

		global::Java.Lang.Long ReturnDeparture {
			[global::Android.Runtime.RegisterAttribute("getReturnDeparture", "()Ljava/lang/Long;", "GetGetReturnDepartureHandler:RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterfaceInvoker, EvteVia")]
			get;
		}

		string ReturnDestinationIata {
			[global::Android.Runtime.RegisterAttribute("getReturnDestinationIata", "()Ljava/lang/String;", "GetGetReturnDestinationIataHandler:RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterfaceInvoker, EvteVia")]
			get;
		}

		/// <summary>
		/// An int like DurationInMinutes, so it cannot be null even when the return-leg times are.
		/// </summary>
		int ReturnDurationInMinutes {
			[global::Android.Runtime.RegisterAttribute("getReturnDurationInMinutes", "()I", "GetGetReturnDurationInMinutesHandler:RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterfaceInvoker, EvteVia")]
			get;
		}

		string ReturnOriginIata {
			[global::Android.Runtime.RegisterAttribute("getReturnOriginIata", "()Ljava/lang/String;", "GetGetReturnOriginIataHandler:RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterfaceInvoker, EvteVia")]
			get;
		}

		/// <summary>
		/// A primitive int, paired with the outbound TransferCount.
		/// </summary>
		int ReturnTransferCount {
			[global::Android.Runtime.RegisterAttribute("getReturnTransferCount", "()I", "GetGetReturnTransferCountHandler:RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterfaceInvoker, EvteVia")]
			get;
		}

		int TransferCount {
			[global::Android.Runtime.RegisterAttribute("getTransferCount", "()I", "GetGetTransferCountHandler:RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterfaceInvoker, EvteVia")]
			get;
		}

		/// <summary>
		/// Bound as a method with signature ()Z (no arguments, boolean result) rather than as a
		/// property.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("withoutReturn", "()Z", "GetWithoutReturnHandler:RU.Selnelin.Core.Legacy.Search.Interfaces.ITicketDataInterfaceInvoker, EvteVia")]
		bool WithoutReturn ();
	}
}
