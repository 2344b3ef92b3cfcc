/*
 * Exposes a Java SDK object to C#. It has an Init taking an Android Context and an SdkConfig, and
 * three kinds of operation (tickets search, places search and purchase), each with a start method
 * and an argument-free cancel method. Start methods receive their listener as an argument, while
 * the SetOn methods take a listener separately. Results come back through the listener interfaces
 * declared in the other files: ISearchListener, IOnSearchPlacesListener and IBuyProcessListener.
 * Read-only properties expose search state, the last SearchParams and a TicketsSearchListener of
 * the same ISearchListener type.
 */
using System;

using Android.Runtime;

using RU.Selnelin.Core.Buy.Query;

namespace RU.Selnelin.Core
{
	/// <summary>
	/// The invoker named here wraps any Java object implementing this interface when that object
	/// reaches C#, so the SDK object is used only through these members.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("ru/selnelin/core/SelnelinSDKInterface", "", "RU.Selnelin.Core.ISelnelinSDKInterfaceInvoker")]
	public interface ISelnelinSDKInterface : global::Android.Runtime.IJavaObject, IDisposable
	{
		/// <summary>
		/// The mapping sits on the getter because Java exposes a getBuyProcessStatus() method
		/// rather than a field; SearchingTicketsStatus returns the same SelnelinSearchStatus type.
		/// </summary>
		global::RU.Selnelin.Core.Search.SelnelinSearchStatus BuyProcessStatus {
			[global::Android.Runtime.RegisterAttribute("getBuyProcessStatus", "()Lru/selnelin/core/search/SelnelinSearchStatus;", "GetGetBuyProcessStatusHandler:RU.Selnelin.Core.ISelnelinSDKInterfaceInvoker, EvteVia")]
			get;
		}

		/// <summary>
		/// Returns SearchData, the same type that ISearchListener.OnSuccess delivers.
		/// </summary>
		global::RU.Selnelin.Core.Search.Object.SearchData SearchData {
			[global::Android.Runtime.RegisterAttribute("getSearchData", "()Lru/selnelin/core/search/object/SearchData;", "GetGetSearchDataHandler:RU.Selnelin.Core.ISelnelinSDKInterfaceInvoker, EvteVia")]
			get;
		}

		/// <summary>
		/// Returns SearchParams, the type accepted by StartTicketsSearch and by the first
		/// StartBuyProcess overload.
		/// </summary>
		global::RU.Selnelin.Core.Search.Params.SearchParams SearchParamsOfLastSearch {
			[global::Android.Runtime.RegisterAttribute("getSearchParamsOfLastSearch", "()Lru/selnelin/core/search/params/SearchParams;", "GetGetSearchParamsOfLastSearchHandler:RU.Selnelin.Core.ISelnelinSDKInterfaceInvoker, EvteVia")]
			get;
		}

		global::RU.Selnelin.Core.Search.SelnelinSearchStatus SearchingTicketsStatus {
			[global::Android.Runtime.RegisterAttribute("getSearchingTicketsStatus", "()Lru/selnelin/core/search/SelnelinSearchStatus;", "GetGetSearchingTicketsStatusHandler:RU.Selnelin.Core.ISelnelinSDKInterfaceInvoker, EvteVia")]
			get;
		}

		/// <summary>
		/// Typed as Java.Lang.Integer rather than int because the Java getter returns a boxed
		/// Integer, so the value can be null and callers must check before converting it.
		/// </summary>
		global::Java.Lang.Integer TicketsSearchDurationSec {
			[global::Android.Runtime.RegisterAttribute("getTicketsSearchDurationSec", "()Ljava/lang/Integer;", "GetGetTicketsSearchDurationSecHandler:RU.Selnelin.Core.ISelnelinSDKInterfaceInvoker, EvteVia")]
			get;
		}

		/// <summary>
		/// Returns an ISearchListener, the same type that SetOnTicketsSearchListener and
		/// StartTicketsSearch take.
		/// </summary>
		global::RU.Selnelin.Core.Search.Searching.ISearchListener TicketsSearchListener {
			[global::Android.Runtime.RegisterAttribute("getTicketsSearchListener", "()Lru/selnelin/core/search/searching/SearchListener;", "GetGetTicketsSearchListenerHandler:RU.Selnelin.Core.ISelnelinSDKInterfaceInvoker, EvteVia")]
			get;
		}

		/// <summary>
		/// Takes no arguments (()V), so no handle names which purchase to cancel.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("cancelBuyProcess", "()V", "GetCancelBuyProcessHandler:RU.Selnelin.Core.ISelnelinSDKInterfaceInvoker, EvteVia")]
		void CancelBuyProcess ();

		[global::Android.Runtime.RegisterAttribute("cancelPlacesSearch", "()V", "GetCancelPlacesSearchHandler:RU.Selnelin.Core.ISelnelinSDKInterfaceInvoker, EvteVia")]
		void CancelPlacesSearch ();

		[global::Android.Runtime.RegisterAttribute("cancelTicketsSearch", "()V", "GetCancelTicketsSearchHandler:RU.Selnelin.Core.ISelnelinSDKInterfaceInvoker, EvteVia")]
		void CancelTicketsSearch ();

		/// <summary>
		/// Bound to Java init(Context, SdkConfig); the first argument is an ordinary Android
		/// Context.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("init", "(Landroid/content/Context;Lru/selnelin/core/identification/SdkConfig;)V", "GetInit_Landroid_content_Context_Lru_selnelin_core_identification_SdkConfig_Handler:RU.Selnelin.Core.ISelnelinSDKInterfaceInvoker, EvteVia")]
		void Init (global::Android.Content.Context p0, global::RU.Selnelin.Core.Identification.SdkConfig p1);

		/// <summary>
		/// Both overloads bind the same Java name, setOnBuyProcessListener. They differ only by the
		/// trailing Z (a Java boolean) in the JNI signature, which is how the two are told apart.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("setOnBuyProcessListener", "(Lru/selnelin/core/buy/query/BuyProcessListener;)V", "GetSetOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_Handler:RU.Selnelin.Core.ISelnelinSDKInterfaceInvoker, EvteVia")]
		void SetOnBuyProcessListener (global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener p0);

		[global::Android.Runtime.RegisterAttribute("setOnBuyProcessListener", "(Lru/selnelin/core/buy/query/BuyProcessListener;Z)V", "GetSetOnBuyProcessListener_Lru_selnelin_core_buy_query_BuyProcessListener_ZHandler:RU.Selnelin.Core.ISelnelinSDKInterfaceInvoker, EvteVia")]
		void SetOnBuyProcessListener (global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener p0, bool p1);

		/// <summary>
		/// IOnSearchPlacesListener also carries the inherited IHttpErrorListener.OnError, so an
		/// implementer must handle that callback as well.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("setOnSearchPlacesListener", "(Lru/selnelin/core/search_airports/interfaces/OnSearchPlacesListener;)V", "GetSetOnSearchPlacesListener_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_Handler:RU.Selnelin.Core.ISelnelinSDKInterfaceInvoker, EvteVia")]
		void SetOnSearchPlacesListener (global::RU.Selnelin.Core.Search_airports.Interfaces.IOnSearchPlacesListener p0);

		[global::Android.Runtime.RegisterAttribute("setOnTicketsSearchListener", "(Lru/selnelin/core/search/searching/SearchListener;)V", "GetSetOnTicketsSearchListener_Lru_selnelin_core_search_searching_SearchListener_Handler:RU.Selnelin.Core.ISelnelinSDKInterfaceInvoker, EvteVia")]
		void SetOnTicketsSearchListener (global::RU.Selnelin.Core.Search.Searching.ISearchListener p0);

		/// <summary>
		/// The first overload takes BuyParams, SearchParams, a String and a listener. The second
		/// takes a Proposal, a String and a listener under the same Java name, so their signature
		/// strings must stay distinct.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("startBuyProcess", "(Lru/selnelin/core/buy/params/BuyParams;Lru/selnelin/core/search/params/SearchParams;Ljava/lang/String;Lru/selnelin/core/buy/query/BuyProcessListener;)V", "GetStartBuyProcess_Lru_selnelin_core_buy_params_BuyParams_Lru_selnelin_core_search_params_SearchParams_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_Handler:RU.Selnelin.Core.ISelnelinSDKInterfaceInvoker, EvteVia")]
		void StartBuyProcess (global::RU.Selnelin.Core.Buy.Params.BuyParams p0, global::RU.Selnelin.Core.Search.Params.SearchParams p1, string p2, global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener p3);

		[global::Android.Runtime.RegisterAttribute("startBuyProcess", "(Lru/selnelin/core/search/object/Proposal;Ljava/lang/String;Lru/selnelin/core/buy/query/BuyProcessListener;)V", "GetStartBuyProcess_Lru_selnelin_core_search_object_Proposal_Ljava_lang_String_Lru_selnelin_core_buy_query_BuyProcessListener_Handler:RU.Selnelin.Core.ISelnelinSDKInterfaceInvoker, EvteVia")]
		void StartBuyProcess (global::RU.Selnelin.Core.Search.Object.Proposal p0, string p1, global::RU.Selnelin.Core.Buy.Query.IBuyProcessListener p2);

		/// <summary>
		/// Starts a places search from SearchByNameParams and reports through the listener passed
		/// in the same call.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("startPlacesSearch", "(Lru/selnelin/core/search_airports/params/SearchByNameParams;Lru/selnelin/core/search_airports/interfaces/OnSearchPlacesListener;)V", "GetStartPlacesSearch_Lru_selnelin_core_search_airports_params_SearchByNameParams_Lru_selnelin_core_search_airports_interfaces_OnSearchPlacesListener_Handler:RU.Selnelin.Core.ISelnelinSDKInterfaceInvoker, EvteVia")]
		void StartPlacesSearch (global::RU.Selnelin.Core.Search_airports.Params.SearchByNameParams p0, global::RU.Selnelin.Core.Search_airports.Interfaces.IOnSearchPlacesListener p1);

		[global::Android.Runtime.RegisterAttribute("startTicketsSearch", "(Lru/selnelin/core/search/params/SearchParams;Lru/selnelin/core/search/searching/SearchListener;)V", "GetStartTicketsSearch_Lru_selnelin_core_search_params_SearchParams_Lru_selnelin_core_search_searching_SearchListener_Handler:RU.Selnelin.Core.ISelnelinSDKInterfaceInvoker, EvteVia")]
		void StartTicketsSearch (global::RU.Selnelin.Core.Search.Params.SearchParams p0, global::RU.Selnelin.Core.Search.Searching.ISearchListener p1);
	}
}
