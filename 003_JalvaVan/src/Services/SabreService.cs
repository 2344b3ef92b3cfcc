/*
 * Runs flight searches and airline lookups against a remote flight-shopping HTTP API and converts
 * its replies into the app's FlightSearchResult and Airline models. Each request first fetches a
 * fresh access token with GetToken, sets it as a Bearer header, and then issues a GET. Failures
 * are logged and turned into null or empty results rather than exceptions. StartSearch stores the
 * caller's cancellation source, builds query-string fields with GetUrlByQuery, and lets
 * ParseResults stop between itineraries once cancellation is requested. The ticket, payment and
 * post-search members return empty values or do nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.Net.HttpClient;
using MvvmCrossLib.Payments.Kiwi.Model;
using MvvmCrossLib.Service;
using JalvaVan.Models;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Flight;
using JalvaVan.Models.Response;
using JalvaVan.Services.DataStore.Base;

namespace JalvaVan.Services
{
    public class SabreService : BaseHttpService, ISearchService
    {
        /// <summary>
        /// StartSearch sets this and ParseResults reads it. It holds a cancellation source, not a
        /// token, and stays null until the first search.
        /// </summary>
        public System.Threading.CancellationTokenSource CancellationToken { get; set; }




        /// <summary>
        /// This is always false because GetUrlTicket completes at once.
        /// </summary>
        public bool IsGetUrlTicketBusy
        {
            get { return false; }
        }

        public SabreService()
        {

        }

        /// <summary>
        /// Requests a client-credentials token using a Basic authorization header. Headers are
        /// cleared first, so a Bearer header from an earlier call is not sent along with it. It
        /// never returns null: an empty reply or an exception yields a response with Error set, and
        /// callers go on only when AccessToken is non-empty.
        /// </summary>
        private async Task<SabreAuthResponse> GetToken()
        {
            ClearHeader();
            SabreAuthResponse sabreTokenResponse = new SabreAuthResponse();
            AddAuthorizationHeader("Basic", "<BASIC_AUTH_CREDENTIALS>");
            try
            {

                var values = new List<HttpContent>();
                values.Add(new HttpContent ( "grant_type", "client_credentials" ) );
                values.Add(new HttpContent( "clientID", "<CLIENT_ID>" ));
                values.Add(new HttpContent( "clientSecret", "<CLIENT_SECRET>" ));

                var result = await PostAsync<SabreAuthResponse>("https://api.test.sabre.com/v2/auth/token", values, false);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    sabreTokenResponse.Error = "Empty token request";
                    return sabreTokenResponse;
                }
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "SabreService GetToken is failed");
                sabreTokenResponse.Error = ex.Message;
                return sabreTokenResponse;
            }
        }

        /// <summary>
        /// Returns the parsed price response, or null when no token was obtained, when the GET
        /// returned nothing, or when an exception was thrown. StartSearch treats null as zero
        /// results.
        /// </summary>
        private async Task<SabrePriceResponse> SendFlightRequest(string urlFields)
        {
            try
            {
                var authResponse = await GetToken();

                if (!string.IsNullOrEmpty(authResponse.AccessToken))
                {
                    AddAuthorizationHeader("Bearer", authResponse.AccessToken);

                    // urlFields is appended as-is after the question mark; GetUrlByQuery already
                    // joins its fields with ampersands.
                    string urlString = "https://api.test.sabre.com/v1/shop/flights?" + urlFields;
                    var result = await GetAsync<SabrePriceResponse>(urlString);
                    if (result != null)
                    {
                        return result;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "SabreService SendFlightRequest is failed");
                return null;
            }
        }
        /// <summary>
        /// The query is expected to be a FlightQuery. The result list always filters by cabin class
        /// on top of the query's own filter style. A search cancelled before it starts returns the
        /// empty list without any network call, and a failed request returns the list empty too.
        /// </summary>
        public async Task<IEnumerable> StartSearch(SearchQuery baseQuery, System.Threading.CancellationTokenSource cancellationTokenSource)
        {
            FlightQuery query = baseQuery as FlightQuery;
            var results = new FlightResultList(query.FlightFilterStyle | Models.Flight.FlightResultFilter.FilterStyle.CABIN_CLASS);

            CancellationToken = cancellationTokenSource;
            if (CancellationToken.IsCancellationRequested)
            {
                return results.Results;
            }
            string urlString = GetUrlByQuery (query);
            var result = await SendFlightRequest(urlString);
            if (result != null)
            {
                ParseResults(query, results, result);
            }
            return results.Results;
        }

        /// <summary>
        /// Turns each priced itinerary into one FlightSearchResult. Cancellation is checked before
        /// each itinerary, so a cancelled search keeps the results already added, and StartSearch
        /// returns them as a partial list.
        /// </summary>
        private void ParseResults(FlightQuery query, FlightResultList results, SabrePriceResponse response)
        {
            foreach (PricedItinerary pricedItinerary in response.PricedItineraries)
            {
                if (CancellationToken.IsCancellationRequested)
                {
                    return;
                }
                FlightSearchResult result = new FlightSearchResult();
                result.ServiceName = TypeServise.Sabre;
                result.FlightType = query.FlightType;

                // Price and currency come from the itinerary's total fare.
                result.Price = pricedItinerary.AirItineraryPricingInfo.ItinTotalFare.TotalFare.Amount;
                result.CurrencyCode = pricedItinerary.AirItineraryPricingInfo.ItinTotalFare.TotalFare.CurrencyCode;

                // Cabin class is read from the first fare info only; First throws
                // InvalidOperationException when the list is empty.
                FareInfo fareInfo = pricedItinerary.AirItineraryPricingInfo.FareInfos.FareInfo.First();
                result.CabinClass = GetCabinClassByName(fareInfo.TPA_Extensions.Cabin.Cabin);

                // The result's carrier is the validating carrier, while each trip below records
                // the operating airline of its own segment.
                result.Carrier = new Airline
                {
                    Code = pricedItinerary.TPA_Extensions.ValidatingCarrier.Code
                };
                // tripNumber counts origin-destination options from 1, and every segment of one
                // option shares it. Example: an outbound with two segments and a return with one
                // give trip numbers 1, 1, 2.
                List<TripInfo> tripInfos = new List<TripInfo>();
                int tripNumber = 1;
                bool isFirstTrip = true;
                foreach (OriginDestinationOption originDestinationOption in pricedItinerary.AirItinerary.OriginDestinationOptions.OriginDestinationOption)
                {
                    foreach (FlightSegment flightSegment in originDestinationOption.FlightSegment)
                    {
                        // Only the very first segment of the whole itinerary sets the result's
                        // departure time.
                        if (isFirstTrip)
                        {
                            isFirstTrip = false;
                            // DateTime.Parse reads the string using the current culture.
                            result.DepartureDateTime = DateTime.Parse(flightSegment.DepartureDateTime);
                        }
                        TripInfo tripInfo = new TripInfo();
                        tripInfo.DepartureAirport = flightSegment.DepartureAirport.LocationCode;
                        tripInfo.ArrivalAirport = flightSegment.ArrivalAirport.LocationCode;
                        tripInfo.DepartureDateTime = flightSegment.DepartureDateTime;
                        tripInfo.ArrivalDateTime = flightSegment.ArrivalDateTime;
                        tripInfo.FlightNumber = flightSegment.FlightNumber.ToString();
                        tripInfo.Duration = flightSegment.ElapsedTime.ToString();
                        tripInfo.Carrier = new Airline
                        {
                            Code = flightSegment.OperatingAirline.Code
                        };
                        tripInfo.Stops = flightSegment.StopQuantity.ToString();
                        tripInfo.TripNumber = tripNumber;
                        tripInfos.Add(tripInfo);
                    }
                    tripNumber++;
                }
                
                result.Trips = tripInfos;
                results.Add(result, query);
            }
        }
        /// <summary>
        /// Maps the cabin letter to a class. P and F give FIRST, J and C give BUSINESS, and S, Y,
        /// null or any other value fall back to ECONOMY.
        /// </summary>
        private FlightClassType GetCabinClassByName(string cabin)
        {
            FlightClassType cabinClass = FlightClassType.ECONOMY;

            if (cabin == "P")
            {
                cabinClass = FlightClassType.FIRST;
            }
            else if (cabin == "F")
            {
                cabinClass = FlightClassType.FIRST;
            }
            else if (cabin == "J")
            {
                cabinClass = FlightClassType.BUSINESS;
            }
            else if (cabin == "C")
            {
                cabinClass = FlightClassType.BUSINESS;
            }
            else if (cabin == "S")
            {
                cabinClass = FlightClassType.ECONOMY;
            }
            else if (cabin == "Y")
            {
                cabinClass = FlightClassType.ECONOMY;

            }

            return cabinClass;
        }
        /// <summary>
        /// Builds query-string fields for one-way and round-trip searches only; a MULTICITY query
        /// or an empty trip list yields an empty string. The method reads only the first trip and,
        /// when there are exactly two trips, the second.
        /// </summary>
        private string GetUrlByQuery(FlightQuery query)
        {
            string url = "";
            if (query.FlightType != FlightQueryType.MULTICITY)
            {
                var list = query.FlightTrips;
                if (list.Count >= 1)
                {
                    var depTrip = list[0];

                    // Example: 2 adults, 0 seniors and 1 child give passengercount=3. The count is
                    // the sum of these three fields only.
                    int countPassenger = query.AdultsCount + query.SeniorsCount + query.ChildrenCount;
                    url = "origin=" + depTrip.OriginAirportCode + "&destination=" + depTrip.DestinationAirportCode + "&departuredate=" + depTrip.Date.ToString ( Helpers.Constants.DateFormatForServer ) + "&passengercount=" + countPassenger;

                    // A non-stop search limits stops to zero on the outbound leg here and on the
                    // return leg below.
                    if (query.IsNonStop)
                    {
                        url += "&outboundflightstops=0";
                    }
                    
                    // Time windows are added only for repeated queries, and only when both ends of
                    // a window are non-empty.
                    if (query.QueryType == SearchQueryType.REPEATED_QUERY)
                    {
                        if (!string.IsNullOrEmpty(depTrip.DepartureTimeFrom) && !string.IsNullOrEmpty(depTrip.DepartureTimeTo))
                        {
                            url += "&outbounddeparturewindow=" + ( Helpers.DateTimeHelper.ParseRangeDateTime(depTrip.DepartureTimeFrom, depTrip.DepartureTimeTo, "hh\\:mm") );
                        }
                        if (!string.IsNullOrEmpty(depTrip.ArrivalTimeFrom) && !string.IsNullOrEmpty(depTrip.ArrivalTimeTo))
                        {
                            url += "&outboundarrivalwindow=" + ( Helpers.DateTimeHelper.ParseRangeDateTime(depTrip.ArrivalTimeFrom, depTrip.ArrivalTimeTo, "hh\\:mm") );
                        }
                    }

                }

                // The check is for exactly two trips, so a non-multicity query with three trips
                // gets no return fields.
                if (list.Count == 2)
                {
                    var retTrip = list[1];
                    url += "&returndate=" + retTrip.Date.ToString ( Helpers.Constants.DateFormatForServer );
                    if (query.IsNonStop)
                    {
                        url += "&inboundflightstops=0";
                    }
                    if (query.QueryType == SearchQueryType.REPEATED_QUERY)
                    {
                        if (!string.IsNullOrEmpty(retTrip.DepartureTimeFrom) && !string.IsNullOrEmpty(retTrip.DepartureTimeTo))
                        {
                            url += "&inbounddeparturewindow=" + ( Helpers.DateTimeHelper.ParseRangeDateTime(retTrip.DepartureTimeFrom, retTrip.DepartureTimeTo, "hh\\:mm") );
                        }
                        if (!string.IsNullOrEmpty(retTrip.ArrivalTimeFrom) && !string.IsNullOrEmpty(retTrip.ArrivalTimeTo))
                        {
                            url += "&inboundarrivalwindow=" + ( Helpers.DateTimeHelper.ParseRangeDateTime(retTrip.ArrivalTimeFrom, retTrip.ArrivalTimeTo, "hh\\:mm") );
                        }
                    }

                }
            }

            return url;
        }

        /// <summary>
        /// Fetches the airline list with a fresh token and copies each item's code, name and
        /// alternative business name into an Airline. It never returns null: a failure at any step
        /// gives back the list built so far, which is empty unless the exception came partway
        /// through the loop.
        /// </summary>
        public async Task<List<Airline>> GetAirlineInfo()
        {
            var airlines = new List<Airline>();
            try
            {
                var authResponse = await GetToken();

                if (!string.IsNullOrEmpty(authResponse.AccessToken))
                {
                    AddAuthorizationHeader("Bearer", authResponse.AccessToken);

                    string urlString = "https://api.test.sabre.com/v1/lists/utilities/airlines";
                    var result = await GetAsync<SabreAirlineInfo>(urlString);
                    if (result != null)
                    {
                        foreach (var item in result.Items)
                        {
                            var airline = new Airline
                            {
                                Code = item.AirlineCode,
                                AirlineName = item.AirlineName,
                                CompanyName = item.AlternativeBusinessName
                            };
                            airlines.Add(airline);
                        }
                    }
                }
                return airlines;
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "SabreService GetAirlineInfo is failed");
                return airlines;
            }
        }

        /// <summary>
        /// Completes at once with an empty string, so this service supplies no ticket link.
        /// </summary>
        public System.Threading.Tasks.Task<string> GetUrlTicket(SearchResult result)
        {
            return Task.FromResult("");
        }

        /// <summary>
        /// Returns null because this service provides no payment data.
        /// </summary>
        public PaymentTicketData GetKiwiData(SearchResult result)
        {
            return null;
        }

        /// <summary>
        /// Does nothing after a search.
        /// </summary>
        public void ProcessingAfterSearch(IEnumerable results)
        {
        }
    }
}
