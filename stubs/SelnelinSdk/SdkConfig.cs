// Stand-in for the SDK's Java class ru.selnelin.core.identification.SdkConfig: the partner's SDK id,
// token and host.
using Android.StandIn;

namespace SelnelinSdk
{
    [JavaClass("ru/selnelin/core/identification/SdkConfig")]
    public class SdkConfig
    {
        public SdkConfig(string sdkId, string sdkToken, string sdkHost)
        {
            SdkId = sdkId;
            SdkToken = sdkToken;
            SdkHost = sdkHost;
        }

        public string SdkId { get; }
        public string SdkToken { get; }
        public string SdkHost { get; }
    }
}
