/*
 * Supplies the test doubles that the core's code resolves through the MvvmCross container, plus a
 * navigation service that records its calls. EnsureStarted runs a one-time setup: it creates the
 * test database and registers the dialog, HTTP and culture doubles as singletons, so each test
 * class calls it before touching the core. Shown alerts go to the shared static Alerts list, which
 * nothing here clears, so it grows across all tests in one run. RecordingNavigation keeps its own
 * lists per instance and is passed straight into view model constructors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using JalvaVan.Helpers;
using JalvaVan.Tests.Data;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCrossLib.Model.UI;
using MvvmCrossLib.Net.HttpClient;
using MvvmCrossLib.UI;

namespace JalvaVan.Tests.Core
{
    /// <summary>
    /// The platform services the core resolves, as test doubles: alerts are recorded, HTTP
    /// answers 503 without touching the network, cultures are invariant.
    /// </summary>
    public static class CoreTestApp
    {
        public static readonly List<AlertOptionItem> Alerts = new List<AlertOptionItem>();

        /// <summary>
        /// Lazy runs the setup once per process, even when test classes start in parallel; if the
        /// setup throws, each later EnsureStarted rethrows that same exception.
        /// </summary>
        private static readonly Lazy<bool> Registered = new Lazy<bool>(() =>
        {
            TestDataBase.EnsureCreated();
            Mvx.IoCProvider.RegisterSingleton<IActionSheetDialog>(new RecordingDialog());
            Mvx.IoCProvider.RegisterSingleton<IHttpHelper>(new OfflineHttp());
            Mvx.IoCProvider.RegisterSingleton<ICultureInfo>(new InvariantCulture());
            return true;
        });

        /// <summary>
        /// Reading Value is what triggers the registration; the boolean itself is discarded.
        /// </summary>
        public static void EnsureStarted() => _ = Registered.Value;

        private class RecordingDialog : IActionSheetDialog
        {
            public AlertOptionItem Item { get; set; }
            /// <summary>
            /// Show records whatever Item holds at the time of the call, so a caller must set Item
            /// first; a null Item is recorded as null.
            /// </summary>
            public void Show() => Alerts.Add(Item);
        }

        private class OfflineHttp : IHttpHelper
        {
            /// <summary>
            /// Every request sent through this client completes with 503 without any network
            /// traffic; the credentials are ignored.
            /// </summary>
            public HttpClient CreateClient(ICredentials credentials = null) => new HttpClient(new Unavailable());
            /// <summary>
            /// The fields and the listener are ignored, and the answer carries only a 503 status.
            /// </summary>
            public Task<HttpResponse> UploadFile(string requestUri, List<MvvmCrossLib.Net.HttpClient.HttpContent> fields, IHttpHelperListener listener = null)
                => Task.FromResult(new HttpResponse { Status = HttpStatusCode.ServiceUnavailable });
        }

        private class Unavailable : HttpMessageHandler
        {
            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
                => Task.FromResult(new HttpResponseMessage(HttpStatusCode.ServiceUnavailable));
        }

        private class InvariantCulture : ICultureInfo
        {
            /// <summary>
            /// Every language code maps to the invariant culture and the formats below are fixed,
            /// so date output in the tests does not depend on the language.
            /// </summary>
            public CultureInfo GetCurrentCultureInfoByLanguageCode(string languageCode) => CultureInfo.InvariantCulture;
            public string GetCurrentTimeFormat() => "HH:mm";
            public string GetFullDateFormatByCurrentCultureInfo(string languageCode) => "dd.MM.yyyy";
            public string GetShortDateFormatByCurrentCultureInfo(string languageCode) => "dd.MM";
            public IEnumerable<CultureInfo> GetCultureInfosByCurrencyCode(string currencyCode) => new[] { CultureInfo.InvariantCulture };
        }
    }

    /// <summary>
    /// Records where a view model navigates, with the parameter, and which view models close.
    /// </summary>
    public class RecordingNavigation : IMvxNavigationService
    {
        private readonly List<(Type ViewModel, object Parameter)> _shown = new List<(Type, object)>();
        private readonly List<IMvxViewModel> _closed = new List<IMvxViewModel>();

        /// <summary>
        /// Both getters copy the list under the lock, so a test can enumerate the copy while
        /// navigation on another thread keeps appending.
        /// </summary>
        public List<(Type ViewModel, object Parameter)> Shown { get { lock (_shown) return _shown.ToList(); } }

        public List<IMvxViewModel> Closed { get { lock (_closed) return _closed.ToList(); } }

        public Task<bool> Navigate<TViewModel>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel
            => Record(typeof(TViewModel), null);

        public Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel<TParameter>
            => Record(typeof(TViewModel), param);

        /// <summary>
        /// This records the call like the other overloads but returns default(TResult), for example
        /// null for a reference type, so a caller awaiting a result never gets a real one.
        /// </summary>
        public Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel<TParameter, TResult>
        {
            Record(typeof(TViewModel), param);
            return Task.FromResult(default(TResult));
        }

        public Task<bool> Navigate(IMvxViewModel viewModel, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
            => Record(viewModel.GetType(), null);

        public Task<bool> Close(IMvxViewModel viewModel, CancellationToken cancellationToken = default)
        {
            lock (_closed)
                _closed.Add(viewModel);
            return Task.FromResult(true);
        }

        /// <summary>
        /// Closing with a result answers true, but the view model is not added to Closed.
        /// </summary>
        public Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result, CancellationToken cancellationToken = default) => Task.FromResult(true);

        /// <summary>
        /// Every Navigate overload funnels here and always reports success.
        /// </summary>
        private Task<bool> Record(Type viewModel, object parameter)
        {
            lock (_shown)
                _shown.Add((viewModel, parameter));
            return Task.FromResult(true);
        }
    }
}
