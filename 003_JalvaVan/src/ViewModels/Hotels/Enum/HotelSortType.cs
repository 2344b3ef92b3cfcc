/*
 * Sort orders for hotel results: price, stars, rating or distance.
 */
namespace JalvaVan.ViewModels.Hotels.Enum
{
    public enum HotelSortType
    {
        PRICE,
        STARS,
        RATING,
        DISTANCE
    }
}
