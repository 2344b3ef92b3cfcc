/*
 * A flight result exposing the texts for its buy and detail buttons.
 */
namespace JalvaVan.Models.Flight.Interface
{
    public interface IFlightSearchResult
    {
        string TextBuyTicket { get; }

        string TextDetailButton { get; }
    }
}
