/*
 * Bridges the SDK's Java search callbacks to C# events. OnSuccess hands the search data to
 * OnSearchFinish, and OnError turns the numeric error code into a short text for OnSearchFail.
 * Cancellation and progress updates are received but not forwarded, so a cancelled search raises
 * neither event. AviaSalesService subscribes to both events before passing the delegate to the
 * SDK.
 */
using Java.Lang;
using RU.Selnelin.Core.Http.Runnable;
using RU.Selnelin.Core.Search.Object;
using RU.Selnelin.Core.Search.Searching;

using SearchObject = RU.Selnelin.Core.Search.Object;
using Android.Widget;

namespace JalvaVan.Droid.Services.Aviasales
{
    public class AviaSalesDelegate : Java.Lang.Object, ISearchListener, IHttpErrorListener
    {
        /// <summary>
        /// Error codes compared against the errorCode argument in OnError; any code not listed here
        /// falls to the default message.
        /// </summary>
        private const int ErrorApi = 34;
        private const int ErrorNoConnection = 35;
        private const int ErrorWrongSignature = 36;
        private const int ErrorNoResults = 37;
        private const int ErrorIO = 39;
        private const int ErrorResponseCode = 43;

        public delegate void SearchFailDelegate(string error);

        public delegate void FinishSearchDelegate(SearchData results);

        public event SearchFailDelegate OnSearchFail;

        public event FinishSearchDelegate OnSearchFinish;

        #region Canceled

        public void OnCanceled()
        {

        }

        #endregion

        #region Error

        public void OnError(int errorCode, int responseCode, Throwable throwable, string searchId)
        {
            switch (errorCode)
            {
                case ErrorNoResults:
                    // Events are invoked with ?., so a callback that arrives with no subscriber is
                    // dropped silently.
                    OnSearchFail?.Invoke("no results");
                    break;

                case ErrorApi:
                // Both codes share the same message.
                case ErrorResponseCode:
                    OnSearchFail?.Invoke("error api");
                    break;

                case ErrorNoConnection:
                    OnSearchFail?.Invoke("no connection");
                    break;

                case ErrorWrongSignature:
                    OnSearchFail?.Invoke("wrong signature");
                    break;

                case ErrorIO:
                    OnSearchFail?.Invoke("io signature");
                    break;

                default:
                    OnSearchFail?.Invoke("no exception");
                    break;
            }

        }

        #endregion
        #region ProgressUpdate

        public void OnProgressUpdate(int count)
        {
            
        }

        #endregion

        #region Success

        public void OnSuccess(SearchObject.SearchData searchData)
        {
            // searchData is forwarded as received, null included.
            OnSearchFinish?.Invoke(searchData);
        }
        #endregion
    }


}
