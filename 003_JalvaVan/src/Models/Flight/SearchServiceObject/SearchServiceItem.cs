using System.Collections.Generic;
using MvvmCrossLib.Payments.Kiwi.Model;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Services.DataStore.Base;

namespace JalvaVan.Models.Flight.SearchServiceObject
{
    /// <summary>
    /// A search provider as a manager service uses it: what it supports and whether it runs.
    /// </summary>
    public class SearchServiceItem
    {
        public ISearchService ServiceObject { get; set; }
        public TypeServise TypeService { get; set; }
        public List<string> SupportCurrencies { get; set; }
        public bool IsSupportAllCurrencies { get; set; }
        public bool IsSupportBuyTicket { get; set; }
        public bool IsSupportRederectUrlResult { get; set; }
        public bool IsSupportKiwiBooking { get; set; }
        /// <summary>
        /// Whether the provider also runs for repeated (background) queries.
        /// </summary>
        public bool IsSupportBackgroundSearch { get; set; } = true;
        public PrioritySearchService Priority { get; set; }
        public bool Enable { get; set; }

        public PaymentTicketData GetKiwiData(SearchResult result)
        {
            return ServiceObject.GetKiwiData(result);
        }
    }
}
