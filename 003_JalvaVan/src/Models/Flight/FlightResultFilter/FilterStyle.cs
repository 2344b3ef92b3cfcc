using System;

namespace JalvaVan.Models.Flight.FlightResultFilter
{
    /// <summary>
    /// Flight result filters as bit flags; NO_FILTER is zero, and the others combine with OR.
    /// </summary>
    [Flags]
    public enum FilterStyle
    {
        NO_FILTER = 0,
        NON_STOP = 1 << 0,
        CABIN_CLASS = 1 << 1,
        PRICE_LESS_THAN = 1 << 2,
        TRIP_TIME_BETWEEN = 1 << 3,
    }
}
