/*
 * Binds the Java InstallApiListener callback, which reports one of three outcomes: cancellation,
 * an error carrying two integers, or success with an InstallResponse.
 */
using System;

using Android.Runtime;

namespace RU.Selnelin.Core.Installtracking
{
	[global::Android.Runtime.RegisterAttribute("ru/selnelin/core/installtracking/InstallApiListener", "", "RU.Selnelin.Core.Installtracking.IInstallApiListenerInvoker")]
	public interface IInstallApiListener : global::Android.Runtime.IJavaObject, IDisposable {
		[global::Android.Runtime.RegisterAttribute("onCanceled", "()V", "GetOnCanceledHandler:RU.Selnelin.Core.Installtracking.IInstallApiListenerInvoker, EvteVia")]
		void OnCanceled ();

		/// <summary>
		/// (II)V passes two Java ints. This differs from IBuyProcessListener.OnError, which passes
		/// one, and no Throwable or message is given as in IHttpErrorListener.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("onError", "(II)V", "GetOnError_IIHandler:RU.Selnelin.Core.Installtracking.IInstallApiListenerInvoker, EvteVia")]
		void OnError (int p0, int p1);

		/// <summary>
		/// InstallResponse is used unqualified because it is resolved in this same namespace.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("onSuccess", "(Lru/selnelin/core/installtracking/InstallResponse;)V", "GetOnSuccess_Lru_selnelin_core_installtracking_InstallResponse_Handler:RU.Selnelin.Core.Installtracking.IInstallApiListenerInvoker, EvteVia")]
		void OnSuccess (InstallResponse p0);
	}
}
