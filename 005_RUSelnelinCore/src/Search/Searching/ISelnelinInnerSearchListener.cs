/*
 * Binds the Java SelnelinInnerSearchListener, a wider search callback than ISearchListener. It
 * adds OnMagicFareLoaded and OnTicketCountChanged to the cancellation, progress, success and
 * inherited error callbacks. It does not extend ISearchListener, so an implementation of one
 * cannot be used as the other.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

namespace RU.Selnelin.Core.Search.Searching
{
	[global::Android.Runtime.RegisterAttribute("ru/selnelin/core/search/searching/SelnelinInnerSearchListener", "", "RU.Selnelin.Core.Search.Searching.ISelnelinInnerSearchListenerInvoker")]
	public interface ISelnelinInnerSearchListener : global::RU.Selnelin.Core.Http.Runnable.IHttpErrorListener, global::Android.Runtime.IJavaObject, IDisposable {
		[global::Android.Runtime.RegisterAttribute("onCanceled", "()V", "GetOnCanceledHandler:RU.Selnelin.Core.Search.Searching.ISelnelinInnerSearchListenerInvoker, EvteVia")]
		void OnCanceled ();

		/// <summary>
		/// (Lru/selnelin/core/search/object/SearchData;Z)V passes a SearchData and a Java boolean.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("onMagicFareLoaded", "(Lru/selnelin/core/search/object/SearchData;Z)V", "GetOnMagicFareLoaded_Lru_selnelin_core_search_object_SearchData_ZHandler:RU.Selnelin.Core.Search.Searching.ISelnelinInnerSearchListenerInvoker, EvteVia")]
		void OnMagicFareLoaded (global::RU.Selnelin.Core.Search.Object.SearchData p0, bool p1);

		[global::Android.Runtime.RegisterAttribute("onProgressUpdate", "(I)V", "GetOnProgressUpdate_IHandler:RU.Selnelin.Core.Search.Searching.ISelnelinInnerSearchListenerInvoker, EvteVia")]
		void OnProgressUpdate (int p0);

		/// <summary>
		/// The OnSuccess signature is the same as ISearchListener's, but the two methods belong to
		/// unrelated interfaces.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("onSuccess", "(Lru/selnelin/core/search/object/SearchData;)V", "GetOnSuccess_Lru_selnelin_core_search_object_SearchData_Handler:RU.Selnelin.Core.Search.Searching.ISelnelinInnerSearchListenerInvoker, EvteVia")]
		void OnSuccess (global::RU.Selnelin.Core.Search.Object.SearchData p0);

		/// <summary>
		/// (IILjava/util/Map;Z)V passes two ints, a java.util.Map surfaced as
		/// IDictionary&lt;string, Java.Lang.Double&gt;, and a boolean. The map values are boxed
		/// Doubles, so any entry's value can be null.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("onTicketCountChanged", "(IILjava/util/Map;Z)V", "GetOnTicketCountChanged_IILjava_util_Map_ZHandler:RU.Selnelin.Core.Search.Searching.ISelnelinInnerSearchListenerInvoker, EvteVia")]
		void OnTicketCountChanged (int p0, int p1, IDictionary<string, global::Java.Lang.Double> p2, bool p3);
	}
}
