/*
 * Binds a Java error callback with a single method; four listener interfaces in this document
 * extend it, so each of their implementers must also provide this OnError.
 */
using System;

using Android.Runtime;

namespace RU.Selnelin.Core.Http.Runnable
{
	[global::Android.Runtime.RegisterAttribute("ru/selnelin/core/http/runnable/HttpErrorListener", "", "RU.Selnelin.Core.Http.Runnable.IHttpErrorListenerInvoker")]
	public interface IHttpErrorListener : global::Android.Runtime.IJavaObject, IDisposable {
		/// <summary>
		/// The signature (IILjava/lang/Throwable;Ljava/lang/String;)V takes two Java ints, a
		/// Throwable and a String, and returns void.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("onError", "(IILjava/lang/Throwable;Ljava/lang/String;)V", "GetOnError_IILjava_lang_Throwable_Ljava_lang_String_Handler:RU.Selnelin.Core.Http.Runnable.IHttpErrorListenerInvoker, EvteVia")]
		void OnError (int p0, int p1, global::Java.Lang.Throwable p2, string p3);
	}
}
