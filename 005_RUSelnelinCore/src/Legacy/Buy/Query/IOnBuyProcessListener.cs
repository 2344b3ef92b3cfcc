/*
 * Binds the legacy Java OnBuyProcessListener, whose three callbacks and JNI signatures match
 * IBuyProcessListener exactly. They are still separate C# types, so an object implementing one
 * cannot be passed where the other is expected.
 */
using System;

using Android.Runtime;

using RU.Selnelin.Core.Buy.Object;

namespace RU.Selnelin.Core.Legacy.Buy.Query
{
	[global::Android.Runtime.RegisterAttribute("ru/selnelin/core/legacy/buy/query/OnBuyProcessListener", "", "RU.Selnelin.Core.Legacy.Buy.Query.IOnBuyProcessListenerInvoker")]
	[Obsolete ("This class is obsoleted in this android platform")]
	public interface IOnBuyProcessListener : global::Android.Runtime.IJavaObject, IDisposable {
		[global::Android.Runtime.RegisterAttribute("onCanceled", "()V", "GetOnCanceledHandler:RU.Selnelin.Core.Legacy.Buy.Query.IOnBuyProcessListenerInvoker, EvteVia")]
		void OnCanceled ();

		[global::Android.Runtime.RegisterAttribute("onError", "(I)V", "GetOnError_IHandler:RU.Selnelin.Core.Legacy.Buy.Query.IOnBuyProcessListenerInvoker, EvteVia")]
		void OnError (int p0);

		/// <summary>
		/// OnSuccess takes the non-legacy BuyData type, imported through the
		/// RU.Selnelin.Core.Buy.Object using directive.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("onSuccess", "(Lru/selnelin/core/buy/object/BuyData;Ljava/lang/String;)V", "GetOnSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_Handler:RU.Selnelin.Core.Legacy.Buy.Query.IOnBuyProcessListenerInvoker, EvteVia")]
		void OnSuccess (global::RU.Selnelin.Core.Buy.Object.BuyData p0, string p1);
	}
}
