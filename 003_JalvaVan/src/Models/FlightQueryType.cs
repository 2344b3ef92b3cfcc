/*
 * Trip shapes a flight query can take: one-way, round trip or multi-city.
 */
namespace JalvaVan.Models
{
    public enum FlightQueryType
    {
        ONEWAY,
        ROUNDTRIP,
        MULTICITY,
    }
}
