/*
 * Binds the Java OnNearestPlacesListener callback, which ends either in an error (two ints and a
 * Throwable) or in success with a list of NearestPlaceData.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

namespace RU.Selnelin.Core.Places
{
	[global::Android.Runtime.RegisterAttribute("ru/selnelin/core/places/OnNearestPlacesListener", "", "RU.Selnelin.Core.Places.IOnNearestPlacesListenerInvoker")]
	public interface IOnNearestPlacesListener : global::Android.Runtime.IJavaObject, IDisposable {
		/// <summary>
		/// This interface does not extend IHttpErrorListener. Its OnError lacks the trailing
		/// String, so the two methods have different signatures.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("onError", "(IILjava/lang/Throwable;)V", "GetOnError_IILjava_lang_Throwable_Handler:RU.Selnelin.Core.Places.IOnNearestPlacesListenerInvoker, EvteVia")]
		void OnError (int p0, int p1, global::Java.Lang.Throwable p2);

		/// <summary>
		/// The Java java.util.List parameter is surfaced as IList&lt;NearestPlaceData&gt;; this
		/// listener has no OnCanceled.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("onSuccess", "(Ljava/util/List;)V", "GetOnSuccess_Ljava_util_List_Handler:RU.Selnelin.Core.Places.IOnNearestPlacesListenerInvoker, EvteVia")]
		void OnSuccess (IList<global::RU.Selnelin.Core.Search_airports.Object.NearestPlaceData> p0);
	}
}
