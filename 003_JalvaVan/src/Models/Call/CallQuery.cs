/*
 * Parameters for a call: the contact, whether the call is incoming, and whether the caller's own
 * number is shown, which defaults to true.
 */
using Newtonsoft.Json;
namespace JalvaVan.Models.Call
{
    public class CallQuery
    {
        [JsonProperty("contact")]
        public Contact Contact { get; set; }

        [JsonProperty("isIncomingCall")]
        public bool IsIncomingCall { get; set; }

        [JsonProperty("isShowMyPhoneNumber")]
        public bool IsShowMyPhoneNumber { get; set; } = true;
    }

}
