/*
 * Feature sections, from NONE through flight, hotels and rental car, to SETTINGS.
 */
namespace JalvaVan.Enums
{
    public enum PluginTypes
    {
        NONE,
        FLIGHT,
        HOTELS,
        RENTAL_CAR,

        SETTINGS
    }
}
