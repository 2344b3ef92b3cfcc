/*
 * An answer type with no properties, so deserializing into it keeps nothing from the JSON.
 */
namespace JalvaVan.Models.Response
{
    public class CheckAppResponce
    {
    }
}
