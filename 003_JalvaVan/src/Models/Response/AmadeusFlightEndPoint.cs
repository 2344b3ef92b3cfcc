/*
 * One end of an Amadeus flight segment: the airport code and its local time, left as unparsed text
 * with offset.
 */
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    public class AmadeusFlightEndPoint
    {
        [JsonProperty("iataCode")]
        public string IataCode { get; set; }

        /// <summary>
        /// Local time like "2019-08-01T07:10:00+02:00".
        /// </summary>
        [JsonProperty("at")]
        public string At { get; set; }
    }
}
