using System;

namespace JalvaVan.Models.RentalCar.Filter
{
    /// <summary>
    /// Filter styles for rental car results; only a price threshold exists.
    /// </summary>
    [Flags]
    public enum RentalCarFilterStyle
    {
        PRICE_LESS_THAN = 0,
    }
}
