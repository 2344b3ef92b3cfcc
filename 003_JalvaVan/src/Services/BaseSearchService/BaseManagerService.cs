/*
 * Runs a search across several provider services at once and stores what they return. StartSearch
 * saves the query if it is new. A background task then starts one task per provider that is
 * enabled and supports the current currency, and each task writes its results to the result store
 * under the query's id while it holds the shared connection lock. The background task waits for
 * the providers, sends timing statistics and raises OnSearchFinish unless the search was cancelled
 * or stopped. CancelSearch and StopSearch cancel the same tokens: CancelSearch also clears the
 * stored results, while StopSearch keeps them and raises OnSearchFinish itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Binding.Extensions;
using MvvmCrossLib.DataBase;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.Payments.Kiwi.Model;
using JalvaVan.Helpers;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Flight.SearchServiceObject;
using JalvaVan.Services.DataStore.Base;
using JalvaVan.Services.StatisticsService.Base;

namespace JalvaVan.Services.BaseSearchService
{
    public abstract class BaseManagerService
    {
        /// <summary>
        /// Milliseconds the first Task.WaitAll waits for the providers (30000 ms is 30 seconds);
        /// after it, the polling loop below waits up to three more minutes.
        /// </summary>
        private const int TIME_SEARCH = 30000;

        /// <summary>
        /// The last query passed to StartSearch; CancelSearch clears the results stored under its
        /// Id.
        /// </summary>
        private SearchQuery _query;

        protected IResultStore _dbResultStory;
        protected IQueryStory _dbQueryStory;

        /// <summary>
        /// All configured providers. StartSearch narrows them by currency and by the enable flag,
        /// while the lookup methods below search the whole list.
        /// </summary>
        protected List<SearchServiceItem> _services = new List<SearchServiceItem>();

        /// <summary>
        /// Filled by the current search's background task and cleared by each StartSearch; the wait
        /// loop checks these tasks for completion.
        /// </summary>
        private readonly List<Task> _runingTasks = new List<Task>();

        private readonly List<CancellationTokenSource> _cancellationTokens =
            new List<CancellationTokenSource>();

        /// <summary>
        /// The current search's own; CancelSearch and StopSearch cancel it, and the next
        /// StartSearch starts with a new one.
        /// </summary>
        private CancellationTokenSource _cancellationToken = new CancellationTokenSource();

        /// <summary>
        /// Set by StopSearch so the background task does not raise OnSearchFinish a second time;
        /// each StartSearch resets it.
        /// </summary>
        private bool _stopSearch;

        /// <summary>
        /// The stores share one connection, which gives an inserted row's id as the last one inserted on
        /// it: a query saved on the UI thread and providers' rows stored at once take each other's ids.
        /// Writes that read back ids take the connection's lock.
        /// </summary>
        private static readonly object SaveLock = SQLiteDbConnection.Connection;

        /// <summary>
        /// Raised by StopSearch, or by the background task when a search ends without a cancel or
        /// stop; CancelSearch never raises it.
        /// </summary>
        public Action OnSearchFinish;

        public SearchQuery Query => _query;

        /// <summary>
        /// SetupServices runs from here, before the body of any derived constructor, and must fill
        /// _services and both stores from what is available at that point.
        /// </summary>
        public BaseManagerService()
        {
            Initialization();
        }

        private void Initialization()
        {
            SetupServices();
        }

        public void StartSearch(SearchQuery query)
        {
            _query = query;
            // The local copy keeps this search's token, so the background task checks its own
            // search even after a later StartSearch replaces the field.
            var searchCancellation = _cancellationToken = new CancellationTokenSource();
            _runingTasks.Clear();
            _cancellationTokens.Clear();
            _stopSearch = false;
            // Turns back on the add-result events that StopSearch switched off.
            _dbResultStory.IsSendEventAddResult = true;

            Task.Run(() =>
                     {
                         // An Id below 1 marks a query not yet stored. It is saved before any
                         // provider starts, and providers' results are then stored under query.Id.
                         if (query.Id < 1)
                             SavedQuery(query);

                         // Collects one timing item for each provider that finishes without
                         // throwing; it is sent once all waiting ends.
                         var searchStatistic =
                             new BaseStatisticsService
                             {
                                 Query = query,
                                 StartSearchTime = DateTime.Now
                             };

                         // Only providers supporting the current currency are considered. One task
                         // and one token are created per enabled provider, and the token lets
                         // CancelSearch and StopSearch stop each provider separately. Each token is
                         // linked to the search's own, so a provider reached after the search was
                         // cancelled or stopped is cancelled too.
                         foreach (var service in GetSearchServices())
                         {
                             // A repeated query takes the providers that support background search,
                             // and leaves the shared service item's Enable flag as it is for later
                             // searches.
                             var enable = query.QueryType == SearchQueryType.REPEATED_QUERY ? service.IsSupportBackgroundSearch : service.Enable;
                             if (!enable)
                                 continue;

                             var cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(searchCancellation.Token);
                             // The linked token is also passed to Task.Run, so a provider
                             // cancelled before its task begins never runs and adds no statistic
                             // item.
                             var task = Task.Run(async () =>
                                                 {
                                                     try
                                                     {
                                                         var statisticItem =
                                                             new BaseStatisticItem
                                                             {
                                                                 TypeService = service.TypeService,
                                                                 StartSearchTime = DateTime.Now
                                                             };

                                                         var searchService = service.ServiceObject;

                                                         var results =
                                                             await searchService.StartSearch(
                                                                 query,
                                                                 cancellationToken);

                                                         // A null result is logged and counted as zero, and
                                                         // only this provider's own token is cancelled; the
                                                         // other providers go on.
                                                         if (results == null)
                                                         {
                                                             Logs.LogWarning(
                                                                 $"Attantion!!! Result is null from service: {service.TypeService}",
                                                                 true);
                                                             cancellationToken.Cancel();
                                                             statisticItem.ResultsCount = 0;
                                                         }
                                                         else
                                                         {
                                                             statisticItem.ResultsCount =
                                                                 results.Count();
                                                             // Results that arrive after a cancel or stop are
                                                             // counted in the statistics but are not stored.
                                                             if (!cancellationToken.IsCancellationRequested)
                                                             {
                                                                 // Updating priority, storing and post-processing run
                                                                 // as one step under the connection lock, so the ids
                                                                 // read back during AddResults are not mixed up with
                                                                 // another provider's inserts or with a query save.
                                                                 lock (SaveLock)
                                                                 {
                                                                     UpdatePriority(results, service.Priority);
                                                                     _dbResultStory.AddResults(results, query.Id);
                                                                     searchService.ProcessingAfterSearch(results);
                                                                 }
                                                             }
                                                         }

                                                         statisticItem.EndSearchTime = DateTime.Now;
                                                         searchStatistic.Add(statisticItem);
                                                     }
                                                     catch (Exception e)
                                                     {
                                                         // Any failure is logged and swallowed, so one
                                                         // provider's error does not end the search and adds
                                                         // no statistic item.
                                                         Logs.LogEx(
                                                             e,
                                                             $"ManagerFlightService StartSearch {service.TypeService} is failed",
                                                             true);
                                                     }
                                                 }, cancellationToken.Token);
                             _runingTasks.Add(task);
                             _cancellationTokens.Add(cancellationToken);
                         }

                         // Waits up to TIME_SEARCH for every provider; on timeout it returns
                         // without cancelling them.
                         Task.WaitAll(_runingTasks.ToArray(), TIME_SEARCH);

                         var startTime = DateTime.Now;

                         var isRanToCompletion = false;
                         while (!isRanToCompletion)
                         {
                             // Caps the completion wait at three minutes after the 30-second
                             // WaitAll. A task cancelled before it started counts as completed.
                             if ((DateTime.Now - startTime).TotalSeconds >= 60 * 3)
                             {
                                 isRanToCompletion = true;
                                 break;
                             }

                             isRanToCompletion = true;
                             foreach (var task in _runingTasks)
                                 if (!task.IsCompleted)
                                 {
                                     isRanToCompletion = false;
                                     break;
                                 }
                         }

                         searchStatistic.EndSearchTime = DateTime.Now;
                         searchStatistic.SendStatistic();
                         // A cancel or stop suppresses the event here: StopSearch raises it itself
                         // and CancelSearch does not raise it.
                         if (!searchCancellation.IsCancellationRequested && !_stopSearch)
                             OnSearchFinish?.Invoke();
                     }, searchCancellation.Token);
        }

        /// <summary>
        /// A provider with IsSupportAllCurrencies is always kept; any other provider is kept only
        /// while its SupportCurrencies contains Settings.CurrentCurrency.
        /// </summary>
        private List<SearchServiceItem> GetSearchServices()
        {
            var result = new List<SearchServiceItem>();
            foreach (var item in _services)
            {
                if (item.IsSupportAllCurrencies)
                {
                    result.Add(item);
                    continue;
                }

                if (item.SupportCurrencies.Contains(Settings.CurrentCurrency))
                    result.Add(item);
            }

            return result;
        }

        public void SavedQuery(SearchQuery query)
        {
            try
            {
                // Takes the same lock as result storing, so the saved query's id is not taken from
                // a provider's insert.
                lock (SaveLock)
                    _dbQueryStory.SaveQuery(query);
                Console.WriteLine(query);
            }
            catch (Exception e)
            {
                // Failures are logged and not rethrown, so StartSearch goes on with the query as
                // it is.
                Logs.LogEx(e, "SavedQuery is failed", false);
            }
        }

        public void CancelSearch()
        {
            foreach (var cancellationToken in _cancellationTokens.ToArray())
                cancellationToken.Cancel();
            // Cancelling the search's own token also keeps the background task from raising
            // OnSearchFinish.
            _cancellationToken.Cancel();
            // Unlike StopSearch, this removes the results already stored for the current query.
            _dbResultStory.ClearResults(_query.Id);
        }

        public void StopSearch()
        {
            _stopSearch = true;
            // Stored results are kept, but the store stops sending add-result events until the
            // next StartSearch.
            _dbResultStory.IsSendEventAddResult = false;
            foreach (var cancellationToken in _cancellationTokens.ToArray())
                cancellationToken.Cancel();
            _cancellationToken.Cancel();
            // Raised here directly; _stopSearch keeps the background task from raising it again.
            OnSearchFinish?.Invoke();
        }

        public IEnumerable GetResultsByQueryId(int queryId)
        {
            return _dbResultStory.GetResultsByQueryId(queryId);
        }

        public SearchQuery GetLastAnyQuery()
        {
            // Takes the single latest simple query straight from the store, without going through
            // PrepareQuery.
            return _dbQueryStory.GetLastQuery(SearchQueryType.SIMPLE_QUERY);
        }

        public SearchQuery GetLastQuery()
        {
            var lastQueries = _dbQueryStory.GetLastQueries(SearchQueryType.SIMPLE_QUERY);
            // A null or empty list gives null; otherwise the subclass's PrepareQuery builds the
            // query from the list.
            if (lastQueries == null || lastQueries.Count() == 0)
                return null;
            return PrepareQuery(lastQueries);
        }

        public SearchQuery GetPreviousQuery(int lastQueryId)
        {
            // Works like GetLastQuery, but over the simple queries the store returns for
            // lastQueryId.
            var previousQueries = _dbQueryStory.GetPreviousQuery(lastQueryId, SearchQueryType.SIMPLE_QUERY);
            if (previousQueries == null || previousQueries.Count() == 0)
                return null;
            return PrepareQuery(previousQueries);
        }

        public virtual bool IsSupportBuyTicket(SearchResult result)
        {
            var serviceName = result.ServiceName;
            // The result's ServiceName must match the TypeService of a configured provider.
            // List.Find takes the first match across all of _services, whatever the current
            // currency.
            return _services
                .Find(s => s.TypeService == serviceName)
                .IsSupportBuyTicket;
        }

        public bool IsSupportRederectUrlResult(SearchResult result)
        {
            var serviceName = result.ServiceName;
            return _services
                .Find(s => s.TypeService == serviceName)
                .IsSupportRederectUrlResult;
        }

        public bool IsSupportKiwiBooking(SearchResult result)
        {
            var serviceName = result.ServiceName;
            return _services
                .Find(s => s.TypeService == serviceName)
                .IsSupportKiwiBooking;
        }

        public PaymentTicketData GetKiwiData(SearchResult result)
        {
            var serviceName = result.ServiceName;
            // The matching provider item builds the payment data from the result.
            return _services
                .Find(s => s.TypeService == serviceName)
                .GetKiwiData(result);
        }

        public async Task<string> GetUrl(SearchResult result)
        {
            var serviceName = result.ServiceName;
            // Asks the matching provider's service object for the ticket URL.
            return await _services
                         .Find(s => s.TypeService == serviceName)
                         .ServiceObject
                         .GetUrlTicket(result);
        }

        /// <summary>
        /// Called from the constructor; it must fill _services and the stores used above.
        /// </summary>
        protected abstract void SetupServices();

        /// <summary>
        /// Receives the non-empty list of stored simple queries from GetLastQuery or
        /// GetPreviousQuery and returns the query to use.
        /// </summary>
        protected abstract SearchQuery PrepareQuery(IEnumerable queries);

        /// <summary>
        /// Called under SaveLock with each provider's non-null results and that provider's
        /// Priority, before the results are stored.
        /// </summary>
        protected abstract void UpdatePriority(IEnumerable results, PrioritySearchService priority);
    }
}
