// Stand-in for the SDK's Java class ru.selnelin.core.buy.object.BuyData: the booking url the SDK's server
// gives for a proposal.
using Android.StandIn;
using Newtonsoft.Json;

namespace SelnelinSdk
{
    [JavaClass("ru/selnelin/core/buy/object/BuyData")]
    public class BuyData
    {
        [JsonProperty("url")] private string _url;

        public string getUrl() => _url;
    }
}
