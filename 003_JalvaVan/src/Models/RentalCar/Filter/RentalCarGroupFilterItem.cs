namespace JalvaVan.Models.RentalCar.Filter
{
    /// <summary>
    /// A car-class tab of the results screen; Tag is its index in the tab list.
    /// </summary>
    public class RentalCarGroupFilterItem
    {
        public IRentalCarGroupFilter Filter { get; set; }
        public string Name { get; set; }
        public int Tag { get; set; }
    }
}
