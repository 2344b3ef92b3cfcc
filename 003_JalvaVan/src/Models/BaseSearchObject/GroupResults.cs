/*
 * Pairs a non-generic sequence of results with the name of their group.
 */
using System.Collections;
namespace JalvaVan.Models.BaseSearchObject
{
    public class GroupResults
    {
        public IEnumerable Results { get; set; }
        public string GroupName { get; set; }
    }
}
