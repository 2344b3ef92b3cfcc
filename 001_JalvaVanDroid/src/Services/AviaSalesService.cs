/*
 * Runs flight searches and ticket purchases through a travel SDK singleton. StartSearch turns a
 * FlightQuery into SDK search parameters, starts the search on the UI thread and awaits a
 * TaskCompletionSource that the AviaSalesDelegate callbacks complete. OnSearchFinish stores the
 * raw data in a static field and splits the proposals into chunks of 1000, which GetResults
 * converts in parallel while serialising each result's buy data into NativeData. GetUrlTicketAsync
 * later deserialises that data, rebuilds the search parameters from the stored query and asks the
 * SDK for a purchase URL.
 */
using System;
using System.Net.Http;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MvvmCrossLib.Service;
using Newtonsoft.Json;
using RU.Selnelin.Core;
using RU.Selnelin.Core.Buy.Object;
using RU.Selnelin.Core.Buy.Params;
using RU.Selnelin.Core.Buy.Query;
using RU.Selnelin.Core.Identification;
using RU.Selnelin.Core.Search.Object;
using RU.Selnelin.Core.Search.Params;
using RU.Selnelin.Core.Search.Searching;
using AviasalesSDK = RU.Selnelin.Core.SelnelinSDK;
using JalvaVan.Droid.Services.Aviasales;
using JalvaVan.Helpers;
using JalvaVan.Models;
using JalvaVan.Services;
using JalvaVan.Services.DataStore;
using JalvaVan.Services.DataStore.Base;
using MvvmCrossLib.Droid.Views.Activities;
using Android.Content;

namespace JalvaVan.Droid.Services
{
    public class AviaSalesService : BaseHttpService, IAviaSalesService, ISearchService
    {
        /// <summary>
        /// Completed by OnSearchFinish, OnSearchFail or the catch in GetResults. Each StartSearch
        /// call replaces it, so one instance serves one search at a time.
        /// </summary>
        private TaskCompletionSource<IEnumerable> _taskCompletionSource;
        /// <summary>
        /// Static, so the latest search data is shared by every instance; GetResults reads it from
        /// worker threads.
        /// </summary>
        private static SearchData _results;
        private const int SEARCH_PERIOD_SECOND = 60;
        private DateTime _startSearchTime;
        private FlightQuery _query;
        /// <summary>
        /// Replaced by each GetUrlTicketAsync call; the SDK callbacks complete whichever source is
        /// current when they fire.
        /// </summary>
        private TaskCompletionSource<string> TaskCompletionGetUrl;

        public CancellationTokenSource CancellationToken { get; set; }
        public bool IsGetUrlTicketBusy { get; private set; }

        /// <summary>
        /// Initialises the SDK singleton that the search and buy methods of this class go through,
        /// so it has to run before StartSearch or GetUrlTicketAsync.
        /// </summary>
        public static void ConfigService(Context context)
        {
            var sdkConfig = new SdkConfig("YOUR_SDK_ID", "YOUR_SDK_TOKEN", "www.travel-api.example");
            AviasalesSDK.Instance.Init(context, sdkConfig);
        }
        /// <summary>
        /// Always returns null; this service supplies no Kiwi payment data.
        /// </summary>
        public MvvmCrossLib.Payments.Kiwi.Model.PaymentTicketData GetKiwiData(Models.BaseSearchObject.SearchResult result)
        {
            return null;
        }

        /// <summary>
        /// Wraps GetUrlTicketAsync and clears IsGetUrlTicketBusy once the URL, or an empty string
        /// on failure, arrives.
        /// </summary>
        public async Task<string> GetUrlTicket(Models.BaseSearchObject.SearchResult result)
        {
            string urlData = await GetUrlTicketAsync(result);
            IsGetUrlTicketBusy = false;
            return urlData;
        }

        public Task<string> GetUrlTicketAsync(Models.BaseSearchObject.SearchResult result)
        {
            TaskCompletionGetUrl = new TaskCompletionSource<string>();
            IsGetUrlTicketBusy = true;

            // NativeData holds the JSON written by GetResults. When it deserialises to null, the
            // method returns an empty string at once without touching the SDK.
            var buyParamsObject = JsonConvert.DeserializeObject<BuyParamsObject>(result.NativeData);
            if (buyParamsObject == null)
            {
                IsGetUrlTicketBusy = false;
                return Task.FromResult("");
            }
                

            // The SDK call runs on a pool thread. Any exception while building parameters or
            // starting the buy process completes the task with an empty string instead of faulting
            // it.
            Task.Run(() =>
            {
                try
                {
                    var buyParams = CreateBuyParams(buyParamsObject);
                    var searchParams = GetSearchParamsByQuery(result);

                    var buyProcessListener = new BuyProcessListener();

                    buyProcessListener.OnSuccessAction += (data, url) =>
                    {
                        // The URL comes from BuyData.Url; the callback's separate url argument is
                        // not used.
                        TaskCompletionGetUrl.SetResult(data.Url);
                        IsGetUrlTicketBusy = false;
                    };

                    buyProcessListener.FailBuyAction += () =>
                    {
                        TaskCompletionGetUrl.SetResult("");
                        IsGetUrlTicketBusy = false;
                    };

                    AviasalesSDK.Instance.StartBuyProcess(buyParams, searchParams, buyParamsObject.GateKey, buyProcessListener);
                }
                catch (Exception e)
                {
                    TaskCompletionGetUrl.SetResult("");
                    IsGetUrlTicketBusy = false;
                    Console.WriteLine(e.Message);
                }
            });

            return TaskCompletionGetUrl.Task;
        }

        private SearchParams GetSearchParamsByQuery(Models.BaseSearchObject.SearchResult result)
        {
            // The purchase needs the same segments and passengers as the original search, so the
            // query is reloaded from the store by the result's QueryId and converted again.
            var store = new FlightQueryStore();
            var query = store.GetQueryById(result.QueryId);
            var searchParams = GetSearchParameters(query);
            return searchParams;
        }

        private static BuyParams CreateBuyParams(BuyParamsObject buyParamsObject)
        {
            var buyParams = new BuyParams
            {
                Context = AviasalesSDK.Instance.Context,
                OrderUrl = buyParamsObject.OrderUrl,
                SearchId = buyParamsObject.SearchId
            };

            return buyParams;
        }

        public void ProcessingAfterSearch(IEnumerable results)
        {
        }

        /// <summary>
        /// The returned task ends with a list of FlightSearchResult when the SDK reports success,
        /// or with null when it reports an error.
        /// </summary>
        public async Task<IEnumerable> StartSearch(Models.BaseSearchObject.SearchQuery baseQuery, CancellationTokenSource cancellationTokenSource)
        {
            _query = baseQuery as FlightQuery;
            CancellationToken = cancellationTokenSource;

            var flightResults = new List<FlightSearchResult>();
            var parameters = GetSearchParameters(_query);
            var searchDelegate = GetSearchDelegate();

            // StartTicketsSearch is posted to the current activity's UI thread; the await below
            // resumes only when a delegate callback completes _taskCompletionSource.
            ManagerActivity.CurrentActivity.RunOnUiThread(() =>
            {
                AviasalesSDK.Instance.StartTicketsSearch(parameters, searchDelegate);
            });
            _startSearchTime = DateTime.Now;
            _taskCompletionSource = new TaskCompletionSource<IEnumerable>();
            return await _taskCompletionSource.Task;
        }

        private SearchParams GetSearchParameters(FlightQuery query)
        {
            var searchParams = new SearchParams();

            var queryTrips = query.FlightTrips;
            // First() throws when the query has no trips. Only the first two trips become
            // segments, so further legs are not searched. Dates are sent as yyyy-MM-dd.
            var firstTrip = queryTrips.First();
            var departure = firstTrip.OriginAirportCode;
            var arrival = firstTrip.DestinationAirportCode;
            var dateFrom = firstTrip.Date.ToString("yyyy-MM-dd");
            searchParams.AddSegment(departure, arrival, dateFrom);

            if (queryTrips.Count > 1)
            {
                departure = queryTrips[1].OriginAirportCode;
                arrival = queryTrips[1].DestinationAirportCode;
                dateFrom = queryTrips[1].Date.ToString("yyyy-MM-dd");
                searchParams.AddSegment(departure, arrival, dateFrom);
            }

            // Passenger counts are passed in adult, child, senior order.
            searchParams.Passengers = new Passengers(query.AdultsCount, query.ChildrenCount, query.SeniorsCount);
            searchParams.TripClass = GetTripClass(query);

            searchParams.Context = Android.App.Application.Context;

            return searchParams;
        }

        /// <summary>
        /// Maps the cabin class to the SDK's one-letter code: C for business, F for first, and Y
        /// for every other class, economy included.
        /// </summary>
        private string GetTripClass(FlightQuery flightQuery)
        {
            string tripClass = "Y";
            if (flightQuery.CabinClass == FlightClassType.BUSINESS)
            {
                tripClass = "C";
            }
            else if (flightQuery.CabinClass == FlightClassType.FIRST)
            {
                tripClass = "F";
            }

            return tripClass;
        }

        private ISearchListener GetSearchDelegate()
        {
            var searchDelegate = new AviaSalesDelegate();
            searchDelegate.OnSearchFail += OnSearchFail;
            searchDelegate.OnSearchFinish += OnSearchFinish;
            return searchDelegate;
        }

        /// <summary>
        /// Completes the search task with null on a pool thread; SetResult throws if the task was
        /// already completed.
        /// </summary>
        private void OnSearchFail(string error)
        {
            Task.Run(() => {
                Console.WriteLine("AviaSalesService search is failed. Error - " + error);
                _taskCompletionSource.SetResult(null); });
        }

        private void OnSearchFinish(SearchData results)
        {
            _results = results;
            var limitResultCount = 1000;
            var flightResults = new List<FlightSearchResult>();
            var tasks = new List<Task>();

            if (_results != null)
            {

                var proposals = _results.Proposals;

                // Ceiling division: 2500 proposals give 2 full chunks plus 1 for the remaining
                // 500, so 3 tasks cover 0–999, 1000–1999 and 2000–2499.
                var countResultCicle = proposals.Count / limitResultCount;
                if (proposals.Count % limitResultCount > 0)
                {
                    countResultCicle++;
                }

                for (var i = 0; i < countResultCicle; i++)
                {
                    // A for-loop variable is shared across iterations, so the offset is copied
                    // into a local that each lambda captures separately.
                    var localI = i * limitResultCount;
                    var task = Task.Run(() =>
                    {
                        var currentFlightResults = localI + limitResultCount;
                        var chunkResults = GetResults(localI, currentFlightResults);
                        // Chunks finish in any order, so the combined list is not ordered by
                        // proposal index; the lock keeps concurrent AddRange calls from corrupting
                        // it.
                        lock (flightResults)
                        {
                            flightResults.AddRange(chunkResults);
                        }
                    });
                    tasks.Add(task);
                }

                // Blocks the callback thread until every chunk is converted.
                Task.WaitAll(tasks.ToArray());
            }

            // A failing chunk may already have completed the task with null through TrySetResult,
            // so SetResult runs only while the task is still pending. When there is no data, the
            // result is an empty list.
            if (_taskCompletionSource.Task.Status != TaskStatus.Faulted && _taskCompletionSource.Task.Status != TaskStatus.Canceled && _taskCompletionSource.Task.Status != TaskStatus.RanToCompletion)
                _taskCompletionSource.SetResult(flightResults);
        }
        /// <summary>
        /// The count parameter is used as an exclusive end index, not a length, and is clamped to
        /// the proposal count; results only reach the list if they pass the filter below.
        /// </summary>
        private List<FlightSearchResult> GetResults(int offset, int count)
        {
            var aviaResults = new Models.Flight.FlightResultList(_query.FlightFilterStyle);

            try
            {

                if (_results != null)
                {
                    var proposals = _results.Proposals;

                    var currentCount = count > proposals.Count ? proposals.Count : count;
                    for (var propIndex = offset; propIndex < currentCount; propIndex++)
                    {
                        var startTime = DateTime.Now;
                        var proposal = proposals[propIndex];

                        Console.WriteLine(
                            $"AviasalesService GetResults proposals.count:{proposals.Count}");

                        // Cancellation stops this chunk at the next proposal but keeps what was
                        // already converted.
                        if (CancellationToken.IsCancellationRequested)
                            break;

                        var flightSearchResult = new FlightSearchResult();
                        flightSearchResult.FlightType = _query.FlightType;
                        flightSearchResult.ServiceName = Models.BaseSearchObject.TypeServise.Aviasales;

                        flightSearchResult.TotalDuration = proposal.TotalDuration.ToString();

                        var trips = new List<TripInfo>();
                        var segments = proposal.Segments;
                        var duration = 0;
                        var numberTrip = 1;

                        // Each SDK segment becomes one trip number, starting at 1, shared by all
                        // its flights; duration adds up every flight's Duration across all
                        // segments.
                        foreach (var segment in segments)
                        {
                            Console.WriteLine(
                                $"AviasalesService GetResults segments.count:{segments.Count}");
                                foreach (var flight in segment.Flights)
                                {
                                    Console.WriteLine(
                                        $"AviasalesService GetResults segment.Flights.count:{segment.Flights.Count}");

                                    var tripInfo = new TripInfo();
                                    tripInfo.DepartureAirport = flight.Departure;
                                    tripInfo.ArrivalAirport = flight.Arrival;

                                    // Date and time arrive as separate strings, so the date parts
                                    // of one parse are joined with the time parts of the other.
                                    // The combined values are stored as strings in the current
                                    // culture's format.
                                    var depDate = DateTime.Parse(flight.DepartureDate);
                                    var arrDate = DateTime.Parse(flight.ArrivalDate);
                                    var timeDep = DateTime.Parse(flight.DepartureTime);
                                    var timeArr = DateTime.Parse(flight.ArrivalTime);
                                    tripInfo.DepartureDateTime = new DateTime(depDate.Year, depDate.Month, depDate.Day,
                                            timeDep.Hour, timeDep.Minute, timeDep.Second).ToString();
                                    tripInfo.ArrivalDateTime = new DateTime(arrDate.Year, arrDate.Month, arrDate.Day,
                                            timeArr.Hour, timeArr.Minute, timeArr.Second).ToString();

                                    tripInfo.Duration = flight.Duration.ToString();
                                    tripInfo.FlightNumber = flight.Number;
                                    tripInfo.StopDuration = flight.Delay.ToString();
                                    tripInfo.Carrier = new Airline { Code = flight.OperatingCarrier };
                                    duration += (int)flight.Duration;
                                    tripInfo.TripNumber = numberTrip;
                                    trips.Add(tripInfo);
                                }

                                numberTrip++;
                        }

                        // Only the first native price is used; its dictionary key becomes the gate
                        // key that StartBuyProcess needs later.
                        var term = proposal.NativePrices.Values.First();
                        if (term != null)
                        {
                            var currency = term.Currency;

                            var buyParams = new BuyParamsObject
                            {
                                SearchId = null,
                                OrderUrl = null,
                                GateKey = null
                            };

                            buyParams.SearchId = AviasalesSDK.Instance.SearchData.SearchId;
                            buyParams.OrderUrl = term.Url.ToString();
                            buyParams.GateKey = proposal.NativePrices.Keys.First();
                            flightSearchResult.NativeData = JsonConvert.SerializeObject(buyParams);

                            flightSearchResult.TotalDuration = duration.ToString();
                            flightSearchResult.Trips = trips;
                            flightSearchResult.Price = GetPriceInSettingsCurrency((double)term.Price, currency);
                            flightSearchResult.Carrier = new Airline { Code = proposal.ValidatingCarrier };

                            // A result is kept only when its flights fall into as many distinct
                            // trip numbers as the query has trips and the converted price is
                            // positive. This drops results priced at 0 because no rates were
                            // available.
                            var tripsList = flightSearchResult.Trips.GroupBy(t => t.TripNumber).ToList();

                            if (_query.FlightTrips.Count == tripsList.Count && flightSearchResult.Price > 0)
                            {
                                aviaResults.Add(flightSearchResult, _query);
                            }
                        }

                        var finish = DateTime.Now - startTime;
                        Console.WriteLine(
                            $"Aviasales Time add one result:{finish.TotalSeconds}");
                    }
                }
            }
            catch (Exception e)
            {
                // Does nothing if the task was already completed, for example by another chunk
                // that failed first.
                _taskCompletionSource.TrySetResult(null);
                MvvmCrossLib.Helper.Logs.Logs.LogEx(e, "AviaSalesService GetResults is failed");
            }

            return aviaResults.Results;
        }

        /// <summary>
        /// Divides by the settings currency's rate only when it differs from the price's currency,
        /// rounding to whole units: 7000 at a rate of 70 gives 100. Missing rate data returns 0,
        /// and a zero rate gives 0. Currencies are compared case-insensitively, and matching ones
        /// leave the price unchanged.
        /// </summary>
        public static double GetPriceInSettingsCurrency(double priceInDefaultCur, string currentCurrency)
        {
            IDictionary<string, Java.Lang.Double> rates = AviasalesSDK.Instance.SearchData.Currencies;
            if (rates == null)
            {
                return 0;
            }

            var price = priceInDefaultCur;
            var aviaSalesCurrency = Settings.CurrentCurrency.ToLower();
            currentCurrency = currentCurrency.ToLower();

            if (!aviaSalesCurrency.Equals(currentCurrency))
            {
                var rate = (double?)(double)rates[aviaSalesCurrency];
                if (rate.HasValue)
                {
                    if (rate == 0.0)
                        price = 0;
                    else
                        price = Math.Round(priceInDefaultCur / rate.Value);
                }
            }
            return price;
        }

    }
}
