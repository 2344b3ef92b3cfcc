using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    /// <summary>
    /// One leg of a Sabre itinerary.
    /// </summary>
    public class OriginDestinationOption
    {
        [JsonProperty("FlightSegment")]
        public List<FlightSegment> FlightSegment { get; set; }
    }
}
