using System.Collections.Generic;
using System.Linq;
using JalvaVan.Models.Car;

namespace JalvaVan.Models.RentalCar.Filter
{
    /// <summary>
    /// Keeps the cars of one class.
    /// </summary>
    public class CarClassGroupFilter : IRentalCarGroupFilter
    {
        public List<RentalCarResult> GroupResults(List<RentalCarResult> results, string carClass)
        {
            return results.Where(r => r.CarClass == carClass).ToList();
        }
    }
}
