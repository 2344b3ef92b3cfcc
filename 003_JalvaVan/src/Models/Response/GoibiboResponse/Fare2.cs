/*
 * An empty Goibibo fare type; no JSON field maps into it.
 */
namespace JalvaVan.Models.Response.GoibiboResponse
{
    public class Fare2
    {
    }
}
