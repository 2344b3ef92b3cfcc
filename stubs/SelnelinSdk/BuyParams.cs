// Stand-in for the SDK's Java class ru.selnelin.core.buy.params.BuyParams: which proposal of which search
// to book (the proposal's terms url and the search id).
using Android.StandIn;

namespace SelnelinSdk
{
    [JavaClass("ru/selnelin/core/buy/params/BuyParams")]
    public class BuyParams : ApiParams
    {
        internal string OrderUrl { get; private set; }
        internal string SearchId { get; private set; }

        public void setOrderUrl(string orderUrl) => OrderUrl = orderUrl;

        public void setSearchId(string searchId) => SearchId = searchId;
    }
}
