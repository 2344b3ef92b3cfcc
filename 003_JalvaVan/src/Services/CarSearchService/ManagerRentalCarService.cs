/*
 * Configures the rental-car search manager on top of BaseManagerService. The constructor plugs in
 * the result and query stores the base class works with, and SetupServices registers one search
 * provider. UpdatePriority stamps every returned result with the given priority. PrepareQuery
 * reuses an earlier query by looking for one that already has rows in the result store.
 */
using System.Collections;

using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Car;
using JalvaVan.Models.Flight.SearchServiceObject;
using JalvaVan.Services.BaseSearchService;
using JalvaVan.Services.DataStore.Cars;

namespace JalvaVan.Services.CarSearchService
{
    public class ManagerRentalCarService : BaseManagerService
    {
        public ManagerRentalCarService() : base()
        {
            // The base class reads these store fields, and PrepareQuery below counts stored
            // results through _dbResultStory.
            _dbResultStory = new RentalCarResultStore();
            _dbQueryStory = new RentalCarQueryStore();
        }

        protected override void SetupServices()
        {
            _services.Add(new SearchServiceItem
            {
                ServiceObject = new RentalCarSearchService.HotwireRentalCarService(),
                TypeService = TypeServise.Hotwire,
                SupportCurrencies = Helpers.DeveloperOptions.HOTWIRE_SUPPORT_CURRENCIES,
                IsSupportAllCurrencies = true,
                IsSupportBuyTicket = true,
                Enable = true
            });
        }

        /// <summary>
        /// Each item is cast to SearchResult, so the collection is expected to hold only
        /// SearchResult objects.
        /// </summary>
        protected override void UpdatePriority(IEnumerable results, PrioritySearchService priority)
        {
            foreach (var item in results)
            {
                (item as SearchResult).PriorityService = priority;
            }
        }

        /// <summary>
        /// Returns the first query that already has stored results.
        /// </summary>
        /// <param name="queries"></param>
        /// <returns>query or null</returns>
        protected override SearchQuery PrepareQuery(IEnumerable queries)
        {
            foreach (var item in queries)
            {
                // Queries are tried in enumeration order, so the earliest one with stored results
                // wins.
                var query = item as RentalCarQuery;

                // A query qualifies as soon as at least one result row carries its Id.
                if (_dbResultStory.GetResultCountByQueryId(query.Id) > 0)
                {
                    return query;
                }
            }
            return null;
        }
    }
}
