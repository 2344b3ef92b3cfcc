/*
 * Flight-specific split between simple and repeated search queries.
 */
namespace JalvaVan.Models.Flight
{
    public enum FlightSearchQueryType
    {
        SIMPLE_QUERY,
        REPEATED_QUERY
    }
}
