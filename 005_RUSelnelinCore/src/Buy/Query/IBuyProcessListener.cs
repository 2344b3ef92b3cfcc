/*
 * Declares the C# view of a Java callback that reports how a purchase flow ended: cancelled,
 * failed with one integer, or succeeded with a BuyData and a string.
 */
using System;

using Android.Runtime;

using RU.Selnelin.Core.Buy.Object;

namespace RU.Selnelin.Core.Buy.Query
{
	/// <summary>
	/// The third argument names the invoker type that wraps a Java object implementing this
	/// interface when that object is handed to C#.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("ru/selnelin/core/buy/query/BuyProcessListener", "", "RU.Selnelin.Core.Buy.Query.IBuyProcessListenerInvoker")]
	public interface IBuyProcessListener : global::Android.Runtime.IJavaObject, IDisposable {
		[global::Android.Runtime.RegisterAttribute("onCanceled", "()V", "GetOnCanceledHandler:RU.Selnelin.Core.Buy.Query.IBuyProcessListenerInvoker, EvteVia")]
		void OnCanceled ();

		[global::Android.Runtime.RegisterAttribute("onError", "(I)V", "GetOnError_IHandler:RU.Selnelin.Core.Buy.Query.IBuyProcessListenerInvoker, EvteVia")]
		void OnError (int p0);

		/// <summary>
		/// The JNI signature (Lru/selnelin/core/buy/object/BuyData;Ljava/lang/String;)V means a
		/// BuyData and a String in, void out; the C# parameter types must stay in step with it.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("onSuccess", "(Lru/selnelin/core/buy/object/BuyData;Ljava/lang/String;)V", "GetOnSuccess_Lru_selnelin_core_buy_object_BuyData_Ljava_lang_String_Handler:RU.Selnelin.Core.Buy.Query.IBuyProcessListenerInvoker, EvteVia")]
		void OnSuccess (global::RU.Selnelin.Core.Buy.Object.BuyData p0, string p1);
	}
}
