/*
 * Filter contract deciding whether a search result passes, given optional extra options.
 */
namespace JalvaVan.Models.BaseSearchObject
{
    public interface IBaseResultFilter
    {
        bool IsValidate(SearchResult result, object options = null);
    }
}
