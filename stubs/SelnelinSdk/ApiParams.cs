// Stand-in for the SDK's Java class ru.selnelin.core.http.api.ApiParams: the base of a request's
// parameters, holding the app's context.
using Android.Content;
using Android.StandIn;

namespace SelnelinSdk
{
    [JavaClass("ru/selnelin/core/http/api/ApiParams")]
    public class ApiParams
    {
        private Context _context;

        public void setContext(Context context) => _context = context;
    }
}
