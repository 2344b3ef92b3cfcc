/*
 * Kinds of map item: search result, address, city or current location.
 */
namespace JalvaVan.Enums
{
    public enum TypeMapItem
    {
        RESULT,
        ADDRESS,
        CITY,
        CURRENT_LOCATION
    }
}
