/*
 * Flight provider contract: an asynchronous search returning flight results, plus synchronous
 * lookups of a ticket URL and payment data for each result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using JalvaVan.Models;
using MvvmCrossLib.Payments.Kiwi.Model;

namespace JalvaVan.Services
{
    public interface IFlightService
    {
        Task<List<FlightSearchResult>> FlightSearch(FlightQuery query);

        string GetUrlTicket(FlightSearchResult result);

        PaymentTicketData GetKiwiData(FlightSearchResult result);
    }
}
