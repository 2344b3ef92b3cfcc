/*
 * Search service priority, ordered by numeric value from LOW to HIGHT.
 */
namespace JalvaVan.Models.Flight.SearchServiceObject
{
    public enum PrioritySearchService
    {
        LOW = 0,
        NORMAL = 1,
        HIGHT = 2
    }
}
