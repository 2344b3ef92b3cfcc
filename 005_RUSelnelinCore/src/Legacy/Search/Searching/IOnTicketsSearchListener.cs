/*
 * Binds the legacy Java OnTicketsSearchListener. Besides the four-argument OnError inherited from
 * IHttpErrorListener, it declares cancellation, integer progress updates and success with an
 * OldSearchData.
 */
using System;

using Android.Runtime;

using RU.Selnelin.Core.Http.Runnable;
using RU.Selnelin.Core.Legacy.Search.Object;

namespace RU.Selnelin.Core.Legacy.Search.Searching
{
	[global::Android.Runtime.RegisterAttribute("ru/selnelin/core/legacy/search/searching/OnTicketsSearchListener", "", "RU.Selnelin.Core.Legacy.Search.Searching.IOnTicketsSearchListenerInvoker")]
	[Obsolete ("This class is obsoleted in this android platform")]
	public interface IOnTicketsSearchListener : global::RU.Selnelin.Core.Http.Runnable.IHttpErrorListener, global::Android.Runtime.IJavaObject, IDisposable {
		[global::Android.Runtime.RegisterAttribute("onCanceled", "()V", "GetOnCanceledHandler:RU.Selnelin.Core.Legacy.Search.Searching.IOnTicketsSearchListenerInvoker, EvteVia")]
		void OnCanceled ();

		/// <summary>
		/// (I)V passes one Java int per progress report; the binding states no range for it.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("onProgressUpdate", "(I)V", "GetOnProgressUpdate_IHandler:RU.Selnelin.Core.Legacy.Search.Searching.IOnTicketsSearchListenerInvoker, EvteVia")]
		void OnProgressUpdate (int p0);

		/// <summary>
		/// Success delivers the legacy OldSearchData rather than the SearchData that
		/// ISearchListener receives.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("onSuccess", "(Lru/selnelin/core/legacy/search/object/OldSearchData;)V", "GetOnSuccess_Lru_selnelin_core_legacy_search_object_OldSearchData_Handler:RU.Selnelin.Core.Legacy.Search.Searching.IOnTicketsSearchListenerInvoker, EvteVia")]
		void OnSuccess (global::RU.Selnelin.Core.Legacy.Search.Object.OldSearchData p0);
	}
}
