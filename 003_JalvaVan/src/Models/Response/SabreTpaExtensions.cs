using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    /// <summary>
    /// Sabre's extension block: the validating carrier of an itinerary, or the cabin of a fare.
    /// </summary>
    public class SabreTpaExtensions
    {
        [JsonProperty("ValidatingCarrier")]
        public SabreCode ValidatingCarrier { get; set; }

        [JsonProperty("Cabin")]
        public SabreCabin Cabin { get; set; }
    }
}
