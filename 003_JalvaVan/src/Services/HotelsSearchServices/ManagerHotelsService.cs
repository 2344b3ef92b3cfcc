/*
 * Registers the hotel search providers and supplies the hotel-specific parts the base manager
 * uses. These are the provider list, how results get a priority, which stored query to reuse, and
 * a detail lookup for one hotel. The constructor binds the result and query stores to hotel
 * stores. GetHotelDetail relies on that when it casts the result store back to HotelResultStore.
 */
namespace JalvaVan.Services.HotelsSearchServices
{
    using MvvmCrossLib.Helper.Logs;
    using System.Collections;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using JalvaVan.Helpers;
    using JalvaVan.Models.BaseSearchObject;
    using JalvaVan.Models.Flight.SearchServiceObject;
    using JalvaVan.Models.Hotels;
    using JalvaVan.Models.Response;
    using JalvaVan.Services.BaseSearchService;
    using JalvaVan.Services.DataStore.Hotels;
    using JalvaVan.Services.RequrestService;

    public class ManagerHotelsService : BaseManagerService
    {
        private ManagerAirlineService _airlineService = new ManagerAirlineService();

        /// <summary>
        /// Assigns the stores after the base constructor runs. _dbResultStory must stay a
        /// HotelResultStore for the cast in GetHotelDetail to succeed.
        /// </summary>
        public ManagerHotelsService() : base()
        {
            _dbResultStory = new HotelResultStore();
            _dbQueryStory = new HotelsQueryStore();
        }

        /// <summary>
        /// Registers three providers, and Hotwire is registered but disabled. Amadeus accepts all
        /// currencies instead of a fixed list, and only Hotwire is marked as supporting purchase.
        /// </summary>
        protected override void SetupServices()
        {
            _services.Add(new SearchServiceItem()
            {
                ServiceObject = new AviasalesHotelsService(),
                TypeService = TypeServise.Aviasales,
                SupportCurrencies = DeveloperOptions.AVIASALES_SUPPORT_CURRENCIES,
                IsSupportBuyTicket = false,
                Enable = true
            });
            _services.Add(new SearchServiceItem()
            {
                ServiceObject = new HotwireHotelService(),
                TypeService = TypeServise.Hotwire,
                SupportCurrencies = DeveloperOptions.HOTWIRE_SUPPORT_CURRENCIES,
                IsSupportBuyTicket = true,
                Enable = false
            });
            _services.Add(new SearchServiceItem()
            {
                ServiceObject = new AmadeusHotelsService(),
                TypeService = TypeServise.Amadeus,
                IsSupportAllCurrencies = true,
                IsSupportBuyTicket = false,
                Enable = true
            });
        }

        /// <summary>
        /// Stamps the same priority on every result. An element that is not a SearchResult becomes
        /// null through the as-cast and throws.
        /// </summary>
        protected override void UpdatePriority(IEnumerable results, PrioritySearchService priority)
        {
            foreach (var r in results)
            {
                (r as SearchResult).PriorityService = priority;
            }
        }

        /// <summary>
        /// Returns the first query, in the given order, that already has stored results, or null
        /// when none has.
        /// </summary>
        protected override SearchQuery PrepareQuery(IEnumerable queries)
        {
            foreach (var q in queries)
            {
                var query = q as HotelsQuery;
                if (_dbResultStory.GetResultCountByQueryId(query.Id) > 0)
                {
                    return query;
                }
            }
            return null;
        }
        /// <summary>
        /// Asks the server for detail by LocationId and HotelId and writes it into the store on
        /// success. A null or unsuccessful reply is only logged, stating both its null state and
        /// its success flag, and the result is left unchanged.
        /// </summary>
        public async Task GetHotelDetail(HotelSearchResult result)
        {
            var response = await RequrestServerService.Instance.GetHotelInfo<BaseServerResponce<HotelResultInfo>>(result.LocationId, result.HotelId);

            HotelResultStore hotelResultStory = (HotelResultStore)_dbResultStory;

            if (response != null && response.Success)
            {
                hotelResultStory.UpdateResultInfo(result, response.Data);
            }
            else
            {
                var hotelInfoStatus = (response == null) ? "null" : "not null";
                var success = (response != null) ? response.Success : false;
                Logs.LogInfo($"GetHotelDetail is failed. LocationId: {result.LocationId},HotelId: {result.HotelId}. HotelInfo is {hotelInfoStatus} and success: {success}", true);
            }
        }
    }
}
