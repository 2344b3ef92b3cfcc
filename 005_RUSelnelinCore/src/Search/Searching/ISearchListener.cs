/*
 * Binds the Java SearchListener that ISelnelinSDKInterface takes for tickets searches. Besides the
 * inherited IHttpErrorListener.OnError, it declares cancellation, integer progress updates and
 * success with a SearchData.
 */
using System;

using Android.Runtime;

namespace RU.Selnelin.Core.Search.Searching
{
	[global::Android.Runtime.RegisterAttribute("ru/selnelin/core/search/searching/SearchListener", "", "RU.Selnelin.Core.Search.Searching.ISearchListenerInvoker")]
	public interface ISearchListener : global::RU.Selnelin.Core.Http.Runnable.IHttpErrorListener, global::Android.Runtime.IJavaObject, IDisposable {
		[global::Android.Runtime.RegisterAttribute("onCanceled", "()V", "GetOnCanceledHandler:RU.Selnelin.Core.Search.Searching.ISearchListenerInvoker, EvteVia")]
		void OnCanceled ();

		/// <summary>
		/// (I)V passes one Java int per update; no range is stated.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("onProgressUpdate", "(I)V", "GetOnProgressUpdate_IHandler:RU.Selnelin.Core.Search.Searching.ISearchListenerInvoker, EvteVia")]
		void OnProgressUpdate (int p0);

		/// <summary>
		/// The callbacks and signatures match the legacy IOnTicketsSearchListener, except that
		/// success here carries SearchData instead of OldSearchData.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("onSuccess", "(Lru/selnelin/core/search/object/SearchData;)V", "GetOnSuccess_Lru_selnelin_core_search_object_SearchData_Handler:RU.Selnelin.Core.Search.Searching.ISearchListenerInvoker, EvteVia")]
		void OnSuccess (global::RU.Selnelin.Core.Search.Object.SearchData p0);
	}
}
