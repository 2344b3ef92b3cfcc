// Stand-in for the SDK's Java class ru.selnelin.core.search.object.Terms: one gate's offer of a
// proposal: price, its currency and the url id that the buy asks the server for.
using Android.StandIn;
using Newtonsoft.Json;

namespace SelnelinSdk
{
    [JavaClass("ru/selnelin/core/search/object/Terms")]
    public class Terms
    {
        [JsonProperty("currency")] private string _currency;
        [JsonProperty("price")] private long _price;
        [JsonProperty("url")] private int _url;

        public string getCurrency() => _currency;
        public long getPrice() => _price;
        public int getUrl() => _url;
    }
}
