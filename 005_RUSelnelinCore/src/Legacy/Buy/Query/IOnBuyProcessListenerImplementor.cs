/*
 * Turns Java calls to OnBuyProcessListener into .NET events. The constructor creates the Java peer
 * and records the sender. Each callback then copies its handler field and, if it is set, invokes
 * it with that sender and a new EventArgs carrying the callback arguments. __IsEmpty lets a caller
 * tell when no handler is left attached.
 */
using System;
using Android.Runtime;

namespace RU.Selnelin.Core.Legacy.Buy.Query
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='ru.selnelin.core.legacy.buy.query']/interface[@name='OnBuyProcessListener']"
	[Register ("mono/ru/selnelin/core/legacy/buy/query/OnBuyProcessListenerImplementor")]
	internal sealed class IOnBuyProcessListenerImplementor : global::Java.Lang.Object, global::RU.Selnelin.Core.Legacy.Buy.Query.IOnBuyProcessListener {

		/// <summary>
		/// Passed as the first argument to every handler; it is set once in the constructor and
		/// never changed.
		/// </summary>
		object sender;

		public global::System.EventHandler OnCanceledHandler;
		public global::System.EventHandler<ErrorEventArgs> OnErrorHandler;
		public global::System.EventHandler<SuccessEventArgs> OnSuccessHandler;

		public IOnBuyProcessListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/ru/selnelin/core/legacy/buy/query/OnBuyProcessListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Completes the Java object whose allocation StartCreateInstance began in the base
			// call, now that the handle is attached to this wrapper.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnCanceled ()
		{
			// Reading the field once means a handler removed between the null check and the call
			// cannot cause a null invocation.
			var __h = OnCanceledHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		public void OnError (int p0)
		{
			var __h = OnErrorHandler;
			if (__h != null)
				__h (sender, new ErrorEventArgs (p0));
		}

		public void OnSuccess (global::RU.Selnelin.Core.Buy.Object.BuyData p0, string p1)
		{
			var __h = OnSuccessHandler;
			if (__h != null)
				__h (sender, new SuccessEventArgs (p0, p1));
		}

		/// <summary>
		/// True only when all three fields are null, for example after the last remaining
		/// OnErrorHandler is removed.
		/// </summary>
		internal static bool __IsEmpty (IOnBuyProcessListenerImplementor value)
		{
			return value.OnCanceledHandler == null && value.OnErrorHandler == null && value.OnSuccessHandler == null;
		}
	}
	
	
	public class ErrorEventArgs : global::System.EventArgs
	{
		public ErrorEventArgs (int p0)
		{
			this.p0 = p0;
		}
		
		int p0;
		public int P0 {
			get { return p0; }
		}
	}

	public class SuccessEventArgs : global::System.EventArgs
	{
		public SuccessEventArgs (global::RU.Selnelin.Core.Buy.Object.BuyData p0, string p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
		
		global::RU.Selnelin.Core.Buy.Object.BuyData p0;
		public global::RU.Selnelin.Core.Buy.Object.BuyData P0 {
			get { return p0; }
		}

		string p1;
		public string P1 {
			get { return p1; }
		}
	}
}
