/*
 * The hotel's distance as a number plus its unit; a value of 3 means kilometres or miles depending
 * on DistanceUnit.
 */
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class AmadeusHotelDistance
    {
        [JsonProperty("distance")]
        public double Distance { get; set; }

        /// <summary>
        /// "KM" or "MI".
        /// </summary>
        [JsonProperty("distanceUnit")]
        public string DistanceUnit { get; set; }
    }
}
