using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    /// <summary>
    /// A coded Sabre item: an airline (Code) or an airport (LocationCode).
    /// </summary>
    public class SabreCode
    {
        [JsonProperty("Code")]
        public string Code { get; set; }

        [JsonProperty("LocationCode")]
        public string LocationCode { get; set; }
    }
}
