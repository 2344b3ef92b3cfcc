/*
 * Groups rental car results for a given car class into a list.
 */
using System.Collections.Generic;
using JalvaVan.Models.Car;

namespace JalvaVan.Models.RentalCar.Filter
{
    public interface IRentalCarGroupFilter
    {
        List<RentalCarResult> GroupResults(List<RentalCarResult> results, string carClass);
    }
}
