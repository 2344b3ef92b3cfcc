/*
 * Binds the Java OnSearchPlacesListener that ISelnelinSDKInterface takes for places searches. It
 * inherits IHttpErrorListener.OnError and adds OnCanceled and a success callback carrying a list
 * of PlaceData.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

namespace RU.Selnelin.Core.Search_airports.Interfaces
{
	[global::Android.Runtime.RegisterAttribute("ru/selnelin/core/search_airports/interfaces/OnSearchPlacesListener", "", "RU.Selnelin.Core.Search_airports.Interfaces.IOnSearchPlacesListenerInvoker")]
	public interface IOnSearchPlacesListener : global::RU.Selnelin.Core.Http.Runnable.IHttpErrorListener, global::Android.Runtime.IJavaObject, IDisposable {
		[global::Android.Runtime.RegisterAttribute("onCanceled", "()V", "GetOnCanceledHandler:RU.Selnelin.Core.Search_airports.Interfaces.IOnSearchPlacesListenerInvoker, EvteVia")]
		void OnCanceled ();

		/// <summary>
		/// Receives IList&lt;PlaceData&gt;, a different element type from the NearestPlaceData list
		/// in IOnNearestPlacesListener, though both types live in the Search_airports.Object
		/// namespace.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("onSuccess", "(Ljava/util/List;)V", "GetOnSuccess_Ljava_util_List_Handler:RU.Selnelin.Core.Search_airports.Interfaces.IOnSearchPlacesListenerInvoker, EvteVia")]
		void OnSuccess (IList<global::RU.Selnelin.Core.Search_airports.Object.PlaceData> p0);
	}
}
