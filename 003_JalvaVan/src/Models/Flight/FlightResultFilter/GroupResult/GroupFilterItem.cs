namespace JalvaVan.Models.Flight.FlightResultFilter.GroupResult
{
    /// <summary>
    /// A grouping tab of the results screen; Tag is its index in the tab list.
    /// </summary>
    public class GroupFilterItem
    {
        public GroupType Type { get; set; }
        public IGroupFilter Filter { get; set; }
        public string Name { get; set; }
        public int Tag { get; set; }
    }
}
