// Stand-in for the SDK's Java class ru.selnelin.core.SelnelinSDK: the one SDK instance, set up by init
// with the app's context and configuration; it searches tickets and gets booking urls from the SDK's
// server (the configured host, over the device's network) and answers the app's listeners on the main
// thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.StandIn;
using Java.Net;
using Newtonsoft.Json;

namespace SelnelinSdk
{
    [JavaClass("ru/selnelin/core/SelnelinSDK")]
    public class SelnelinSDK
    {
        // The error codes the listeners get.
        private const int ErrorNoConnection = 35;
        private const int ErrorWrongSignature = 36;
        private const int ErrorNoResults = 37;
        private const int ErrorResponseCode = 43;

        private static readonly SelnelinSDK Instance = new SelnelinSDK();

        private Context _context;
        private SdkConfig _config;
        private SearchData _searchData;

        public static SelnelinSDK getInstance() => Instance;

        internal SdkConfig Config => _config;

        public void init(Context context, SdkConfig config)
        {
            _context = context;
            _config = config;
        }

        public Context getContext() => _context;

        public string getSdkHost() => _config?.SdkHost;

        /// <summary>The last search that found tickets.</summary>
        public SearchData getSearchData() => _searchData;

        /// <summary>Sends the signed search to the server; the listener gets the count of proposals found and
        /// the search data, or an error: no results when the server has no proposal, wrong signature, a
        /// response code, or no connection.</summary>
        public void startTicketsSearch(SearchParams searchParams, Java.Lang.Object listener)
        {
            searchParams.setupSignature();
            var form = string.Join("&", searchParams.Form(_config.SdkId).Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value)));
            Task.Run(() =>
            {
                void Error(int code, int responseCode) =>
                    Answer(listener, "onError", "(IILjava/lang/Throwable;Ljava/lang/String;)V", code, responseCode, null, null);
                try
                {
                    var (status, body) = Request("POST", "/v1/search", form);
                    var data = status == 200 ? JsonConvert.DeserializeObject<SearchData>(body) : null;
                    if (data == null)
                        Error(status == 403 ? ErrorWrongSignature : ErrorResponseCode, status);
                    else if (data.getProposals().Count == 0)
                        Error(ErrorNoResults, status);
                    else
                    {
                        _searchData = data;
                        Answer(listener, "onProgressUpdate", "(I)V", data.getProposals().Count);
                        Answer(listener, "onSuccess", "(Lru/selnelin/core/search/object/SearchData;)V", data);
                    }
                }
                catch (Java.IO.IOException)
                {
                    Error(ErrorNoConnection, 0);
                }
            });
        }

        /// <summary>Asks the server for the booking url of the proposal that buyParams names, sold by the gate;
        /// the listener gets it, or an error code when the server knows no such search, proposal or gate.</summary>
        public void startBuyProcess(BuyParams buyParams, SearchParams searchParams, string gateKey, Java.Lang.Object listener)
        {
            var query = "?search_id=" + Uri.EscapeDataString(buyParams.SearchId ?? "") + "&url=" + Uri.EscapeDataString(buyParams.OrderUrl ?? "")
                + "&gate=" + Uri.EscapeDataString(gateKey ?? "") + "&marker=" + Uri.EscapeDataString(_config.SdkId);
            Task.Run(() =>
            {
                try
                {
                    var (status, body) = Request("GET", "/v1/buy" + query, null);
                    if (status != 200)
                        Answer(listener, "onError", "(I)V", ErrorResponseCode);
                    else
                    {
                        var data = JsonConvert.DeserializeObject<BuyData>(body);
                        Answer(listener, "onSuccess", "(Lru/selnelin/core/buy/object/BuyData;Ljava/lang/String;)V", data, data.getUrl());
                    }
                }
                catch (Java.IO.IOException)
                {
                    Answer(listener, "onError", "(I)V", ErrorNoConnection);
                }
            });
        }

        private (int status, string body) Request(string method, string pathAndQuery, string form)
        {
            var connection = (HttpURLConnection)new URL("https://" + _config.SdkHost + pathAndQuery).OpenConnection();
            connection.RequestMethod = method;
            if (form != null)
            {
                connection.DoOutput = true;
                connection.SetRequestProperty("Content-Type", "application/x-www-form-urlencoded");
                var bytes = Encoding.UTF8.GetBytes(form);
                connection.OutputStream.Write(bytes, 0, bytes.Length);
            }
            int status = (int)connection.ResponseCode;
            if (status != 200)
                return (status, null);
            using var reader = new StreamReader(connection.InputStream);
            return (status, reader.ReadToEnd());
        }

        /// <summary>Calls the listener's Java method on the main thread.</summary>
        private static void Answer(Java.Lang.Object listener, string method, string signature, params object[] args) =>
            new Handler(Looper.MainLooper).Post(() => JNIEnv.Invoke(listener, method, signature, args));
    }
}
