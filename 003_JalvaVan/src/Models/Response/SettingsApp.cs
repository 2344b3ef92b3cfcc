using Newtonsoft.Json;

namespace JalvaVan.Models.Response
{
    /// <summary>
    /// Features the app's server switches on for this app.
    /// </summary>
    public class SettingsApp
    {
        [JsonProperty("isSupportAppInnerCall")]
        public bool IsSupportAppInnerCall { get; set; }

        [JsonProperty("isSupportAppFreeCall")]
        public bool IsSupportAppFreeCall { get; set; }
    }
}
