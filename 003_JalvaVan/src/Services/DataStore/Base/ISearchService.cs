/*
 * Contract for one search provider. StartSearch runs a query under a cancellation source and
 * returns untyped results, which ProcessingAfterSearch then takes for post-processing. Ticket
 * links are fetched asynchronously, with a busy flag exposed alongside.
 */
using System.Collections;
using System.Threading;
using System.Threading.Tasks;
using JalvaVan.Models.BaseSearchObject;
using MvvmCrossLib.Payments.Kiwi.Model;

namespace JalvaVan.Services.DataStore.Base
{
    public interface ISearchService
    {
        Task<IEnumerable> StartSearch(SearchQuery query, CancellationTokenSource cancellationTokenSource);
        void ProcessingAfterSearch(IEnumerable results);
        Task<string> GetUrlTicket(SearchResult result);
        bool IsGetUrlTicketBusy { get; }
        PaymentTicketData GetKiwiData(SearchResult result);
        CancellationTokenSource CancellationToken { get; set; }
    }
}
