// Stand-in for MvvmCross (Android platform): turns a view-model request into the Intent that starts its
// activity, and reads the request back when the activity is created.
using System.Collections.Generic;
using Android.Content;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace MvvmCross.Platforms.Android.Views
{
    public interface IMvxAndroidViewModelRequestTranslator
    {
        Intent GetIntentFor(MvxViewModelRequest request);
    }

    public class MvxAndroidViewModelRequestTranslator : IMvxAndroidViewModelRequestTranslator
    {
        private const string ExtrasKey = "MvxLaunchData";
        private static readonly Dictionary<string, MvxViewModelRequest> Requests = new Dictionary<string, MvxViewModelRequest>();
        private static int _lastKey;
        private readonly IMvxAndroidGlobals _globals;

        public MvxAndroidViewModelRequestTranslator(IMvxAndroidGlobals globals)
        {
            _globals = globals;
        }

        public Intent GetIntentFor(MvxViewModelRequest request)
        {
            var viewType = Mvx.IoCProvider.Resolve<IMvxViewsContainer>().GetViewType(request.ViewModelType);
            var intent = new Intent(_globals.ApplicationContext, viewType);
            lock (Requests)
            {
                var key = (++_lastKey).ToString();
                Requests[key] = request;
                intent.PutExtra(ExtrasKey, key);
            }
            intent.AddFlags(ActivityFlags.NewTask);
            return intent;
        }

        /// <summary>The request an intent made here carries, or null.</summary>
        public static MvxViewModelRequest GetRequestFromIntent(Intent intent)
        {
            var key = intent?.GetStringExtra(ExtrasKey);
            lock (Requests)
                return key != null && Requests.TryGetValue(key, out var request) ? request : null;
        }
    }
}
