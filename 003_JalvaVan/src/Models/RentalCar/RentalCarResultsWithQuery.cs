/*
 * Pairs one rental car query with its result list, so both serialize together under the JSON keys
 * Query and Results.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using JalvaVan.Models.Car;

namespace JalvaVan.Models.RentalCar
{
    public class RentalCarResultsWithQuery
    {
        [JsonProperty("Query")]
        public RentalCarQuery Query { get; set; }
        [JsonProperty("Results")]
        public List<RentalCarResult> ResultList { get; set; }
    }
}
