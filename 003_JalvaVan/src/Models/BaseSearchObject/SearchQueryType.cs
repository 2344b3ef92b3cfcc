/*
 * Distinguishes a simple search query from a repeated one.
 */
namespace JalvaVan.Models.BaseSearchObject
{
    public enum SearchQueryType
    {
        SIMPLE_QUERY,
        REPEATED_QUERY
    }
}
