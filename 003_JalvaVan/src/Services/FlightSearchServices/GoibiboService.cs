/*
 * Searches Goibibo flights for a one-way or round-trip query and converts the response into the
 * app's flight result list. StartSearch builds a key-authenticated query string, SendFlightRequest
 * performs one GET, and ParseResults turns each onward flight into a FlightSearchResult. For round
 * trips, ParseResults adds the first return option's legs. Dates and durations are reformatted
 * into strings by small parse helpers. CancellationToken is set at the start of StartSearch and
 * read in the result loop. Request failures are logged and end in an empty list.
 */
using Plugin.Settings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using JalvaVan.Models.Response.GoibiboResponse;
using MvvmCross;
using JalvaVan.Helpers;
using JalvaVan.Models.BaseSearchObject;
using MvvmCrossLib.Payments.Kiwi.Model;
using JalvaVan.Services.DataStore.Base;
using JalvaVan.Models.Flight;
using JalvaVan.Models;
using System.Threading.Tasks;
using System.Threading;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.Service;

namespace JalvaVan.Services.FlightSearchServices
{
    public class GoibiboService : BaseHttpService, ISearchService
    {
        /// <summary>
        /// The compact year-month-day form, with no separators, is used for both dateofdeparture
        /// and dateofarrival.
        /// </summary>
        const string FORMAT_DATE = "yyyyMMdd";

        public CancellationTokenSource CancellationToken { get; set; }

        public bool IsGetUrlTicketBusy => false;

        /// <summary>
        /// Returns an empty collection when already cancelled, when the request returns null, or
        /// when the response's Error text is non-empty; otherwise it returns the parsed results.
        /// </summary>
        public async Task<IEnumerable> StartSearch(SearchQuery baseQuery, CancellationTokenSource cancellationTokenSource)
        {
            var query = baseQuery as FlightQuery;
            var results = new FlightResultList(query.FlightFilterStyle);
            CancellationToken = cancellationTokenSource;

            if (!CancellationToken.IsCancellationRequested)
            {
                var tddd = GetUrlByQuery(query);
                var searchResults = await SendFlightRequest(tddd);
                if (searchResults != null)
                {
                    if (!string.IsNullOrEmpty(searchResults.Error))
                    {
                        Logs.LogInfo("GoibiboService error - " + searchResults.Error);
                        return results.Results;
                    }

                    var data = searchResults.Data;
                    results = ParseResults(query, data);
                }
            }

            return results.Results;
        }

        /// <summary>
        /// Only economy and business are handled, because GetCabinClass maps just those two; any
        /// other class yields an empty list. Each top-level onward flight is one result. Its own
        /// leg and its nested connecting flights are tagged trip 1, and for round trips the first
        /// return option and its nested flights are tagged trip 2.
        /// </summary>
        private FlightResultList ParseResults(FlightQuery query, Data data)
        {
            var result = new FlightResultList(query.FlightFilterStyle);
            if (query.CabinClass != FlightClassType.ECONOMY && query.CabinClass != FlightClassType.BUSINESS)
            {
                return result;
            }

            foreach (var item in data.Onwardflights)
            {
                if (CancellationToken.IsCancellationRequested) { break; }

                var searchResult = new FlightSearchResult();
                searchResult.ServiceName = TypeServise.Goibibo;
                searchResult.FlightType = query.FlightType;

                // Total fare is taken as is, while the currency code is labelled from settings
                // rather than read from the response.
                searchResult.Price = item.Fare.Totalfare;
                searchResult.CurrencyCode = Settings.CurrentCurrency;
                searchResult.Carrier = new Airline { AirlineName = item.Airline, Code = item.Carrierid };

                var trips = new List<TripInfo>();
                var trip1 = ParseTrip(item, 1);
                trips.Add(trip1);

                // рейс через этот город
                if (item.Onwardflights.Count() > 0)
                {
                    var tripTransit = ParseTrips(item.Onwardflights, 1);
                    trips.AddRange(tripTransit);
                }

                // HasFlag also matches flag combinations that include ROUNDTRIP, not only
                // ROUNDTRIP alone.
                if (query.FlightType.HasFlag(FlightQueryType.ROUNDTRIP))
                {
                    // Assumes at least one return option; First throws on an empty Returnfl list.
                    var returnTrip = item.Returnfl.First();
                    var tripReturn = ParseTrip(returnTrip, 2);
                    trips.Add(tripReturn);

                    if (returnTrip.Onwardflights.Count() > 0)
                    {
                        var returnTripsTransit = ParseTrips(returnTrip.Onwardflights, 2);
                        trips.AddRange(returnTripsTransit);
                    }
                }

                searchResult.Trips = trips;
                // Unlike Amadeus, the query is passed along with the result.
                result.Add(searchResult, query);
            }
            return result;
        }

        /// <summary>
        /// Maps each nested flight with the same trip number. There is no cancellation check inside
        /// this loop.
        /// </summary>
        private List<TripInfo> ParseTrips(List<Onwardflight> onwardflights, int numberSegment)
        {
            var trips = new List<TripInfo>();
            foreach (var item in onwardflights)
            {
                var trip = ParseTrip(item, numberSegment);
                trips.Add(trip);
            }
            return trips;
        }

        /// <summary>
        /// Onward and return flights are separate types with identical field sets, so this overload
        /// and the Returnfl one map the same fields.
        /// </summary>
        private TripInfo ParseTrip(Onwardflight item, int numberSegment)
        {
            var trip = new TripInfo();
            trip.DepartureAirport = item.Origin;
            trip.ArrivalAirport = item.Destination;
            trip.DepartureDateTime = ParseDateTimeGoibibo(item.Depdate);
            trip.ArrivalDateTime = ParseDateTimeGoibibo(item.Arrdate);
            trip.FlightNumber = item.Flightno;
            trip.Duration = ParseDuration(item.Splitduration);
            trip.Carrier = new Airline { Code = item.Carrierid, AirlineName = item.Airline };
            trip.Stops = item.Stops;
            trip.TripNumber = numberSegment;
            return trip;
        }

        private TripInfo ParseTrip(Returnfl item, int numberSegment)
        {
            var trip = new TripInfo();
            trip.DepartureAirport = item.Origin;
            trip.ArrivalAirport = item.Destination;
            trip.DepartureDateTime = ParseDateTimeGoibibo(item.Depdate);
            trip.ArrivalDateTime = ParseDateTimeGoibibo(item.Arrdate);
            trip.FlightNumber = item.Flightno;
            trip.Duration = ParseDuration(item.Splitduration);
            trip.Carrier = new Airline { Code = item.Carrierid, AirlineName = item.Airline };
            trip.Stops = item.Stops;
            trip.TripNumber = numberSegment;
            return trip;
        }

        /// <summary>
        /// Replaces the lowercase 't' separator with a space and parses a four-digit hour-minute
        /// time, so "...t0930" reads as 09:30. Unlike the Amadeus parser, nothing is truncated. A
        /// failure is logged and the default DateTime is returned as current-culture text.
        /// </summary>
        private string ParseDateTimeGoibibo(string date)
        {
            date = date.Replace('t', ' ');
            string format = "yyyy-MM-dd HHmm";
            DateTime dateTime = new DateTime();
            try
            {
                dateTime = DateTime.ParseExact(date, format, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "ParseDateTimeGoibibo is failed");
            }
            return dateTime.ToString();
        }

        /// <summary>
        /// Turns an hour/minute text into total minutes. For example, "2h 35m" becomes "2: 35 ",
        /// whitespace removal leaves "2:35", and TimeSpan.Parse gives 2:35, so the result is "155".
        /// A format error here is not caught in this method.
        /// </summary>
        private string ParseDuration(string duration)
        {
            duration = duration.Replace('h', ':');
            duration = duration.Replace('m', ' ');
            duration = Regex.Replace(duration, @"\s+", "");

            return TimeSpan.Parse(duration).TotalMinutes.ToString();
        }

        /// <summary>
        /// Builds the query string without a leading '?' and sends the app credentials as
        /// parameters. Seniors are counted as adults, so 2 adults and 1 senior send adults=3. The
        /// seating class is omitted when it maps to empty. dateofarrival is added only when there
        /// are exactly two trips, and MULTICITY gives an empty string.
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

                    var adults = query.AdultsCount +  query.SeniorsCount;
                    stringBuilder.Append("app_id=YOUR_GOIBIBO_APP_ID");
                    stringBuilder.Append("&app_key=YOUR_GOIBIBO_APP_KEY");
                    stringBuilder.Append("&format=json");

                    stringBuilder.Append("&source=" + trip.OriginAirportCode);
                    stringBuilder.Append("&destination=" + trip.DestinationAirportCode);

                    stringBuilder.Append("&dateofdeparture=" + trip.Date.ToString(FORMAT_DATE));
                    string cabinClass = GetCabinClass(query.CabinClass);
                    if (!string.IsNullOrEmpty(cabinClass))
                    {
                        stringBuilder.Append("&seatingclass=" + cabinClass);
                    }

                    stringBuilder.Append("&adults=" + adults.ToString());
                    stringBuilder.Append("&children=" + query.ChildrenCount.ToString());
                    stringBuilder.Append("&counter=100");
                }

                if (trips.Count == 2)
                {
                    var trip = trips[1];
                    stringBuilder.Append("&dateofarrival=" + trip.Date.ToString(FORMAT_DATE));
                }
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Maps economy to "E" and business to "B"; every other class gives an empty string.
        /// </summary>
        private string GetCabinClass(FlightClassType cabinClass)
        {
            string cil = "";
            if (cabinClass == FlightClassType.ECONOMY)
            {
                cil = "E";
            }
            else if (cabinClass == FlightClassType.BUSINESS)
            {
                cil = "B";
            }

            return cil;
        }

        /// <summary>
        /// Sends a single GET and adds no headers itself. It returns null on a null body or on any
        /// exception, which is logged.
        /// </summary>
        private async Task<GoibiboResponse> SendFlightRequest(string urlFields)
        {
            try
            {
                var requestString = @"https://developer.goibibo.com/api/search/?" + urlFields;
                var bodyResponse = await GetAsync<GoibiboResponse>(requestString);

                if (bodyResponse != null)
                {
                    return bodyResponse;
                }
                return null;
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "GoibiboService SendFlightRequest is failed");
                return null;
            }
        }

        /// <summary>
        /// Returns an empty string, consistent with IsGetUrlTicketBusy staying false.
        /// </summary>
        public Task<string> GetUrlTicket(SearchResult result)
        {
            return Task.FromResult("");
        }

        /// <summary>
        /// Always returns null: this service supplies no payment data.
        /// </summary>
        public PaymentTicketData GetKiwiData(SearchResult result)
        {
            return null;
        }

        public void ProcessingAfterSearch(IEnumerable results)
        {

        }
    }
}
