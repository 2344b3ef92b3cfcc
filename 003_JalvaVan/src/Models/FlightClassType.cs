/*
 * Cabin classes, declared from economy up to first.
 */
namespace JalvaVan.Models
{
    public enum FlightClassType
    {
        ECONOMY,
        PREMIUM_ECONOMY,
        BUSINESS,
        FIRST
    }
}
