namespace JalvaVan.Models.Flight.FlightResultFilter.GroupResult
{
    /// <summary>
    /// Groups by the part of the day in which the leg arrives.
    /// </summary>
    public class ArrivalGroupFilter : DepartureGroupFilter
    {
        public ArrivalGroupFilter(int tripIndex) : base(tripIndex)
        {
        }

        protected override string GetTime(TripInfo trip)
        {
            return trip.ArrivalDateTime;
        }
    }
}
