/*
 * Searches Amadeus flight offers for a one-way or round-trip query and turns them into the app's
 * flight result list. StartSearch builds a query string from the first one or two trips.
 * SendFlightRequest then fetches a fresh OAuth2 client-credentials token and uses it to call the
 * flight-offers endpoint. ParseResults maps each offer item to a FlightSearchResult whose legs
 * come from ParseTrips. The CancellationToken property is assigned at the start of StartSearch and
 * read inside every parse loop, so it is per-search state shared by these methods. Token and
 * network failures are logged and end in an empty result list rather than an exception.
 */
using Plugin.Settings;
using System;
using System.Collections;
using System.Collections.Generic;
using JalvaVan.Models.Response;
using MvvmCross;
using JalvaVan.Helpers;
using JalvaVan.Models.BaseSearchObject;
using MvvmCrossLib.Payments.Kiwi.Model;
using System.Threading;
using JalvaVan.Services.DataStore.Base;
using System.Threading.Tasks;
using JalvaVan.Models;
using JalvaVan.Models.Flight;
using MvvmCrossLib.Net.HttpClient;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.Service;
using System.Globalization;
using System.Text;

namespace JalvaVan.Services.FlightSearchServices
{
    public class AmadeusService : BaseHttpService, ISearchService
    {
        /// <summary>
        /// Used for both departureDate and returnDate, giving a year-month-day value with dashes.
        /// </summary>
        const string FORMAT_DATE = "yyyy-MM-dd";

        /// <summary>
        /// Set by StartSearch before any parsing; ParseResults and ParseTrips read it, so it must
        /// be assigned before they run.
        /// </summary>
        public CancellationTokenSource CancellationToken { get; set; }

        /// <summary>
        /// Always false, since this service never builds ticket URLs.
        /// </summary>
        public bool IsGetUrlTicketBusy => false;

        public AmadeusService()
        {

        }

        /// <summary>
        /// Posts a client-credentials form and returns the parsed token response. It never returns
        /// null: on an empty body or an exception it returns a new response whose Error is set and
        /// whose AccessToken is left unset, which is what SendFlightRequest checks.
        /// </summary>
        private async Task<AmadeusAuthResponse> GetTokenAmadeus()
        {
            var amadeusTokenResponse = new AmadeusAuthResponse();

            try
            {
                var contentTypes = new List<HttpContent>();
                contentTypes.Add(new HttpContent("grant_type", "client_credentials"));
                contentTypes.Add(new HttpContent("client_id", "YOUR_AMADEUS_CLIENT_ID"));
                contentTypes.Add(new HttpContent("client_secret", "YOUR_AMADEUS_CLIENT_SECRET"));

                // Clears headers so an Authorization or Accept header left from an earlier flight
                // request is not sent with the token request.
                ClearHeader();
                var bodyResponse = await PostAsync<AmadeusAuthResponse>(@"https://test.api.amadeus.com/v1/security/oauth2/token", contentTypes, false, "application/x-www-form-urlencoded");

                if (bodyResponse != null)
                    return bodyResponse;
                else
                    amadeusTokenResponse.Error = "Empty token request";
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "AmadeusService GetToken is failed");
                amadeusTokenResponse.Error = ex.Message;
            }
            return amadeusTokenResponse;
        }

        /// <summary>
        /// Returns the Results of a FlightResultList. That collection stays empty when the token
        /// source is already cancelled, the request yields nothing, or the response carries errors.
        /// </summary>
        public async Task<IEnumerable> StartSearch(SearchQuery baseQuery, CancellationTokenSource cancellationTokenSource)
        {
            var query = baseQuery as FlightQuery;
            var results = new FlightResultList(query.FlightFilterStyle);
            CancellationToken = cancellationTokenSource;

            if (!CancellationToken.IsCancellationRequested)
            {
                // For a MULTICITY query this is an empty string, so the request goes out with no
                // search parameters.
                var tddd = GetUrlByQuery(query);
                var searchResults = await SendFlightRequest(tddd);
                if (searchResults != null)
                {
                    if (searchResults.Errors != null && searchResults.Errors.Count > 0)
                    {
                        Logs.LogInfo("AmadeusService error - " + searchResults.Errors.ToString());
                        return results.Results;
                    }

                    // Replaces the empty list with a freshly parsed one; if cancellation fires
                    // mid-parse, the partial list is returned.
                    results = ParseResults(query, searchResults);
                }
            }

            return results.Results;
        }

        /// <summary>
        /// Builds the query string without a leading '?', since SendFlightRequest adds it. Only the
        /// first trip supplies route and departure, and a second trip contributes just its date as
        /// returnDate when there are exactly two. Zero trips or MULTICITY give an empty string, and
        /// three or more trips give a one-way query.
        /// </summary>
        private string GetUrlByQuery(FlightQuery query)
        {
            var stringBuilder = new StringBuilder();

            if (query.FlightType != FlightQueryType.MULTICITY)
            {
                var trips = query.FlightTrips;
                if (trips.Count >= 1)
                {
                    var trip = trips[0];

                    stringBuilder.Append("origin=" + trip.OriginAirportCode);
                    stringBuilder.Append("&destination=" + trip.DestinationAirportCode);

                    stringBuilder.Append("&departureDate=" + trip.Date.ToString(FORMAT_DATE));
                    // Sends the enum member name of the cabin class as text, so the names must
                    // match what the API accepts.
                    stringBuilder.Append("&travelClass=" + query.CabinClass.ToString());
                    stringBuilder.Append("&currency=" + Settings.CurrentCurrency);

                    stringBuilder.Append($"&adults={query.AdultsCount}");
                    stringBuilder.Append("&children=" + query.ChildrenCount.ToString());
                    stringBuilder.Append("&seniors=" + query.SeniorsCount.ToString());
                    // Caps the number of offers requested at 100.
                    stringBuilder.Append("&max=100");
                }

                if (trips.Count == 2)
                {
                    var trip = trips[1];
                    stringBuilder.Append("&returnDate=" + trip.Date.ToString(FORMAT_DATE));
                }
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Requests a new token on every search, then the offers. It returns null when no access
        /// token came back, the body is null, or any exception occurs; the exception is logged.
        /// </summary>
        private async Task<AmadeusResponse> SendFlightRequest(string urlFields)
        {
            try
            {
                var tokenResponce = await GetTokenAmadeus();
                if (!string.IsNullOrEmpty(tokenResponce.AccessToken))
                {
                    // Headers are cleared first so that repeated searches do not stack duplicate
                    // Accept or Authorization values.
                    ClearHeader();
                    AddRequestHeaderValue("Accept", "application/json, application/vnd.amadeus+json");
                    AddRequestHeaderValue("Authorization", "Bearer " + tokenResponce.AccessToken);

                    var requestString = @"https://test.api.amadeus.com/v1/shopping/flight-offers?" + urlFields;
                    var bodyResponse = await GetAsync<AmadeusResponse>(requestString);


                    if (bodyResponse != null)
                    {
                        return bodyResponse;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "AmadeusService SendFlightRequest is failed");
                return null;
            }
        }

        /// <summary>
        /// Creates one FlightSearchResult per offer item across all data entries, checking
        /// cancellation in both loops. Price is parsed with the invariant culture, so "123.45"
        /// reads as 123.45 even on a device whose locale uses a decimal comma. The currency code is
        /// the same settings value sent in the request.
        /// </summary>
        private FlightResultList ParseResults(FlightQuery query, AmadeusResponse response)
        {
            var result = new FlightResultList(query.FlightFilterStyle);
            foreach (var item in response.Data)
            {
                if (CancellationToken.IsCancellationRequested) { break; }

                foreach (var offerItem in item.OfferItems)
                {
                    if (CancellationToken.IsCancellationRequested) { break; }

                    var searchResult = new FlightSearchResult();
                    searchResult.ServiceName = TypeServise.Amadeus;
                    searchResult.FlightType = query.FlightType;

                    searchResult.Price = double.Parse(offerItem.Price.Total, CultureInfo.InvariantCulture);
                    searchResult.CurrencyCode = Settings.CurrentCurrency;
                    searchResult.CabinClass = query.CabinClass;

                    var trips = ParseTrips(offerItem.Services);
                    searchResult.Trips = trips;

                    // Requires at least one parsed trip. The airline name is looked up by the
                    // first trip's carrier code with the dictionary indexer, so a code missing
                    // from the response's carriers dictionary throws.
                    var carrierCode = searchResult.Trips[0].Carrier.Code;
                    var airlineName = response.Dictionaries.Carriers[carrierCode];
                    searchResult.Carrier = new Airline { Code = carrierCode, AirlineName = airlineName };
                    result.Add(searchResult, null);
                }
            }
            return result;
        }

        /// <summary>
        /// Flattens services into a list of legs. Each service is one direction (1 for outbound, 2
        /// for return in order), and each of its segments becomes a TripInfo carrying that number.
        /// </summary>
        private List<TripInfo> ParseTrips(List<Service> services)
        {
            var trips = new List<TripInfo>();

            int tripNumber = 1;
            foreach (var item in services)
            {
                if (CancellationToken.IsCancellationRequested) { break; }

                foreach (var itemSegment in item.Segments)
                {
                    if (CancellationToken.IsCancellationRequested) { break; }

                    var trip = new TripInfo();
                    trip.TripNumber = tripNumber;
                    trip.DepartureAirport = itemSegment.FlightSegment.Departure.IataCode;
                    trip.ArrivalAirport = itemSegment.FlightSegment.Arrival.IataCode;
                    trip.DepartureDateTime = ParseDateTimeAmadeus(itemSegment.FlightSegment.Departure.At);
                    trip.ArrivalDateTime = ParseDateTimeAmadeus(itemSegment.FlightSegment.Arrival.At);
                    trip.FlightNumber = itemSegment.FlightSegment.Number;
                    trip.Duration = ParseDuration(itemSegment.FlightSegment.Duration);
                    trip.Carrier = new Airline { Code = itemSegment.FlightSegment.CarrierCode };
                    // Stops is the same for every segment of a service: a service with 3 segments
                    // gives each of its three TripInfo entries "2".
                    trip.Stops = (item.Segments.Count - 1).ToString();
                    trips.Add(trip);
                }

                // Incremented per service rather than per segment, so all connecting segments
                // share their direction's number.
                tripNumber++;
            }
            return trips;
        }

        /// <summary>
        /// Swaps the 'T' separator for a space and keeps only the first 19 characters, dropping any
        /// fraction or offset suffix. The Substring call runs outside the try block, so the input
        /// needs at least 19 characters. A parse failure is logged and the default DateTime is
        /// returned as text formatted in the current culture.
        /// </summary>
        private string ParseDateTimeAmadeus(string date)
        {
            date = date.Replace('T', ' ');
            string format = "yyyy-MM-dd HH:mm:ss";
            date = date.Substring(0, format.Length);
            DateTime dateTime = new DateTime();
            try
            {
                dateTime = DateTime.ParseExact(date, format, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "ParseDateTimeAmadeus is failed");
            }
            return dateTime.ToString();
        }

        /// <summary>
        /// Converts a day/hour/minute duration to total minutes as a string. For example,
        /// "0DT2H35M" becomes "0,2,35 " and splits into "0", "2" and "35 ", giving 0 + 120 + 35 =
        /// 155. int.Parse accepts the trailing space. The input must contain "DT" and "H" so that
        /// all three segments exist.
        /// </summary>
        private string ParseDuration(string duration)
        {
            int durationÑlear = 0;
            duration = duration.Replace("DT", ",");
            duration = duration.Replace('H', ',');
            duration = duration.Replace('M', ' ');

            var durationSegments = duration.Split(',');

            if (!string.IsNullOrEmpty(durationSegments[0]))
            {
                int days = int.Parse(durationSegments[0]);
                if (days > 0)
                {
                    durationÑlear = (days * 24) * 60;
                }
            }

            if (!string.IsNullOrEmpty(durationSegments[1]))
            {
                int hours = int.Parse(durationSegments[1]);
                if (hours > 0)
                {
                    durationÑlear += hours * 60;
                }
            }

            if (!string.IsNullOrEmpty(durationSegments[2]))
            {
                int minutes = int.Parse(durationSegments[2]);
                durationÑlear += minutes;
            }
            return durationÑlear.ToString();
        }

        /// <summary>
        /// Amadeus results carry no payment data for this path, so this returns null.
        /// </summary>
        public PaymentTicketData GetKiwiData(SearchResult result)
        {
            return null;
        }

        /// <summary>
        /// Returns an empty string, matching IsGetUrlTicketBusy staying false.
        /// </summary>
        public Task<string> GetUrlTicket(SearchResult result)
        {
            return Task.FromResult("");
        }

        public void ProcessingAfterSearch(IEnumerable results)
        {

        }
    }
}
