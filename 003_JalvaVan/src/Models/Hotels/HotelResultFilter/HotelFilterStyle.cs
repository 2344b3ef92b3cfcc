using System;

namespace JalvaVan.Models.Hotels.HotelResultFilter
{
    /// <summary>
    /// Hotel result filters as bit flags; each member is a distinct power of two, so they combine
    /// with OR.
    /// </summary>
    [Flags]
    public enum HotelFilterStyle
    {
        NO_FILTER = 0,
        STAR = 1 << 0,
        DISTANCE = 1 << 1,
        DISTANCE_FROM_POINT = 1 << 2,
        PRICE = 1 << 3,
        RATING = 1 << 4,
    }
}
