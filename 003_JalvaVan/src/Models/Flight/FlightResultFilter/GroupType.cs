using System;

namespace JalvaVan.Models.Flight.FlightResultFilter
{
    /// <summary>
    /// Grouping keys for flight results, declared as a flags enum.
    /// </summary>
    [Flags]
    public enum GroupType
    {
        SERVICES = 0,
        CARRIER = 1 << 0,
        DEPARTURE = 1 << 1,
        ARRIVAL = 3,
    }
}
