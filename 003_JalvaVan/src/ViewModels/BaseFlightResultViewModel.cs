/*
 * Backs a flight-results screen by holding the bound list of FlightSearchResult items, localized
 * labels and the buy-ticket flow. Views pass a row index; GetResultByIndex turns it into a result,
 * and BuyTicketViaBrowser routes it one of three ways: Kiwi in-app payment, a provider ticket URL
 * opened in the browser, or a Google search for the carrier as the fallback. The single
 * _managerFlightService instance decides, per result, which search service applies and which
 * routes are supported. Subclasses fill the list through SetFlightResults.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCrossLib.Helper.Logs;
using JalvaVan.Analytics;
using JalvaVan.Models;
using JalvaVan.Services;
using JalvaVan.Services.DataStore;
using JalvaVan.Services.DataStore.Base;
using static JalvaVan.Helpers.DeveloperOptions;
using JalvaVan.Models.Flight;
using MvvmCross;
using MvvmCrossLib.Payments.Kiwi;
using JalvaVan.Resources.Language;

namespace JalvaVan.ViewModels
{
    public class BaseFlightResultViewModel<T> :
        BaseOpenBrowserViewModel<T> where T : class
    {

        #region Static fields

        /// <summary>
        /// Used as the alert text shown before the Google carrier search opens, after
        /// ReplaceNewLine processes it.
        /// </summary>
        public string TextSearchCarrierInGoogle => AppResource.SearchCarrierInGoogle;

        public string TextPassenger => AppResource.Passenger;
        public string TextPassengers => AppResource.Passengers;
        public string TextResultsEndWithA => AppResource.ResultByGroupPassengersEndA;
        public string TextResultsEnd => AppResource.ResultByGroupPassengersEnd;
        public string TextBuyTicket => AppResource.BuyTickets;
        public string TextDuration => AppResource.Duration;
        public string TextFlightNumber => AppResource.FlightNumber;
        public string TextCarrier => AppResource.Carrier;
        public string TextService => AppResource.ResultByGroupAirlineServiceText;
        public string TextOneWay => AppResource.OneWay;
        public virtual string TextDetailButton => AppResource.DetailButton;
        #endregion

        #region User properties

        /// <summary>
        /// Bound result list. Replacing it through this setter raises a change notification;
        /// writing the public _flightResults field directly does not.
        /// </summary>
        public MvxObservableCollection<FlightSearchResult> FlightResults
        {
            get
            {
                return _flightResults;
            }
            set
            {
                _flightResults = value;
                RaisePropertyChanged(() => FlightResults);
            }
        }

        private ManagerFlightService _managerFlightService = new ManagerFlightService();
        public MvxObservableCollection<FlightSearchResult> _flightResults = new MvxObservableCollection<FlightSearchResult>();


        #endregion

        public BaseFlightResultViewModel(ILoggerFactory logger, IMvxNavigationService navigationService) : base(logger, navigationService)
        {
        }

        /// <summary>
        /// Wraps the list in a new collection and assigns it through FlightResults, so bound views
        /// get one property change rather than one per item.
        /// </summary>
        protected void SetFlightResults(List<FlightSearchResult> results)
        {
            FlightResults = new MvxObservableCollection<FlightSearchResult>(results);
        }

        /// <summary>
        /// Returns null instead of throwing for an index outside 0..Count-1. With three results,
        /// index 3 or -1 gives null.
        /// </summary>
        public FlightSearchResult GetResultByIndex(int indexResult)
        {
            if (indexResult > -1 && indexResult < FlightResults.Count)
            {
                return FlightResults[indexResult];
            }
            return null;
        }

        /// <summary>
        /// An index with no matching result is ignored without any message.
        /// </summary>
        public virtual void BuyTicket(int indexResult)
        {
            var result = GetResultByIndex(indexResult);
            if (result == null)
                return;
            BuyTicketViaBrowser(result);
        }

        /// <summary>
        /// Because this is async void, callers cannot await it, and exceptions after the await are
        /// not returned to them.
        /// </summary>
        public async void BuyTicketViaBrowser(FlightSearchResult result)
        {
            var searchService = _managerFlightService.GetSearchService(result);
            // Returns at once while this search service is already fetching a ticket URL, so a
            // repeated tap does not start a second request.
            if (searchService.IsGetUrlTicketBusy)
                return;

            // Unsupported results skip analytics and go straight to the Google carrier search at
            // the end.
            if(_managerFlightService.IsSupportBuyTicket(result))
            {
                SendFirebaseAnalitics(result);

                // With the developer switch on and a Kiwi-bookable result, payment happens in-app
                // and no browser is opened.
                if (KIWI_PAYMENT_ENABLE && IsSupportKiwiBooking(result))
                {
                    var kiwiData = _managerFlightService.GetKiwiData(result);
                    PaymentTicketFromKiwi(kiwiData);
                    return;
                }

                var urlString = await searchService.GetUrlTicket(result);
                // A null or empty URL falls through to the Google search, the same fallback used
                // for an unsupported result.
                if (!string.IsNullOrEmpty(urlString))
                {
                    OpenResultInBrowser(urlString);
                    return;
                }
            }

            OpenGoogleForSearchCarrier(result);
        }

        /// <summary>
        /// Sends a "buy" event with the stored query text, the formatted price and the service
        /// name. The query is looked up in FlightQueryStore by the result's QueryId.
        /// </summary>
        private void SendFirebaseAnalitics(FlightSearchResult result)
        {
            var queryStore = new FlightQueryStore();
            var query = queryStore.GetQueryById(result.QueryId);
            var parameters = new Dictionary<string, object>() {
                {"query", query.ToString()},
                {"price", result.PriceFormat },
                {"service", result.ServiceName.ToString() }
            };
            Mvx.IoCProvider.Resolve<IFirebaseAnalitics>().Send("buy", parameters);
        }

        private void PaymentTicketFromKiwi(MvvmCrossLib.Payments.Kiwi.Model.PaymentTicketData kiwiData)
        {
            // The payment runs on a thread-pool task and this method returns immediately. The
            // outcome is reported only through the success or failure alert.
            Task.Run(async () =>
            {
                var result = await new KiwiPayment().PaymentTicket(kiwiData);
                if (result)
                {
                    ShowAlert("", AppResource.BookingSuccess);
                }
                else
                {
                    ShowAlert("", AppResource.BookingFailed);
                }
            });
        }
        private bool IsSupportKiwiBooking(FlightSearchResult result)
        {
            return _managerFlightService.IsSupportKiwiBooking(result);
        }


        private void OpenGoogleForSearchCarrier(FlightSearchResult result)
        {
            // The company name is preferred and the airline name is the fallback. With no carrier
            // the value is null, and String.Concat treats it as empty, so the search query is
            // empty.
            var searchCarrierString = result.Carrier?.CompanyName ?? result.Carrier?.AirlineName;
            string currentUrl = String.Concat("http://www.google.com/search?q=", searchCarrierString);

            // messageAlert is an inherited field; it is set here so ShowExternalBrowser receives
            // the prepared text.
            messageAlert = ReplaceNewLine(TextSearchCarrierInGoogle);
            ShowExternalBrowser(currentUrl, messageAlert);
        }

        private async Task<string> GetUrlResult(FlightSearchResult result)
        {
            string urlString;
            if (IsSupportRederectUrlResult(result))
            {
                urlString = await _managerFlightService.GetUrl(result);
            }
            else
            {
                urlString = result.Carrier?.Site;
            }
            return urlString;
        }

        /// <summary>
        /// These two methods forward to the manager service, so views can ask about support for a
        /// result without calling the manager themselves.
        /// </summary>
        public bool IsSupportRederectUrlResult(FlightSearchResult result)
        {
            return _managerFlightService.IsSupportRederectUrlResult(result);
        }

        public bool IsSupportBuyTicket(FlightSearchResult result)
        {
            return _managerFlightService.IsSupportBuyTicket(result);
        }

    }
}
