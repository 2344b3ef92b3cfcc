// Stand-in for the SDK's Java class ru.selnelin.core.SelnelinSDK: the one SDK instance, set up by init
// with the app's context and configuration.
using Android.Content;
using Android.StandIn;

namespace SelnelinSdk
{
    [JavaClass("ru/selnelin/core/SelnelinSDK")]
    public class SelnelinSDK
    {
        private static readonly SelnelinSDK Instance = new SelnelinSDK();

        private Context _context;
        private SdkConfig _config;

        public static SelnelinSDK getInstance() => Instance;

        public void init(Context context, SdkConfig config)
        {
            _context = context;
            _config = config;
        }

        public Context getContext() => _context;

        public string getSdkHost() => _config?.SdkHost;
    }
}
