/*
 * Searches for flights through an external HTTP API and turns its JSON reply into flight results.
 * StartSearch builds a query string from the first one or two trips of a non-multicity query and
 * sends one GET request. If a response arrives, ParseResults turns each offer into a
 * FlightSearchResult with a TripInfo for each route segment. The response, the cancellation source
 * and a running stop count are kept as instance state that these methods share during one search.
 * GetKiwiData pulls a booking token and a flight id out of the stored deep link to build a payment
 * request.
 */
using MvvmCross;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.Payments.Kiwi.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using JalvaVan.Helpers;
using JalvaVan.Models;
using JalvaVan.Models.Flight;
using JalvaVan.Models.Response;
using JalvaVan.Services.DataStore.Base;

namespace JalvaVan.Services.FlightSearchServices
{
    /// <summary>
    /// API documentation site: https://docs.kiwi.com/affiliate.html#operation/searchFlights
    /// </summary>
    public class SkypickerService : MvvmCrossLib.Service.BaseHttpService, ISearchService
    {
        #region Fields

        private const string PARTNER_ID = "YOUR_PARTNER_ID";
        private const string PARTNER_MARKET = "us";
        /// <summary>
        /// Holds the stop count last computed by GetStops; an empty route list returns the previous
        /// value unchanged.
        /// </summary>
        private long countStops = 0;

        #endregion

        #region Properties

        /// <summary>
        /// StartSearch sets this, and the parsing loops check it between offers and between
        /// segments, so a cancellation stops parsing part-way.
        /// </summary>
        public CancellationTokenSource CancellationToken { get; set; }

        private SkypickerResponse Response { get; set; }
        public bool IsGetUrlTicketBusy { get => false; }

        #endregion

        #region Private Query Methods

        /// <summary>
        /// For MULTICITY the field string stays empty, so the request goes out with no search
        /// parameters.
        /// </summary>
        private string GetUrlByQuery(FlightQuery query)
        {
            var urlFields = "";
            if (query.FlightType != FlightQueryType.MULTICITY)
            {
                var flightTrips = query.FlightTrips;
                // One trip gives a one-way search. With two trips, the return fields are appended.
                // With more than two trips, only the first trip is used.
                if (flightTrips.Count >= 1)
                    urlFields = GetOneWayUrl(query, flightTrips);

                if (flightTrips.Count == 2)
                    urlFields = GetRoundTripUrl(query, urlFields, flightTrips);
            }

            return urlFields;
        }

        private static string GetRoundTripUrl(FlightQuery query, string urlFields, List<FlightQueryTrip> flightTrips)
        {
            var returnTrip = flightTrips[1];
            // Both ends of the return window use the same date, so the return day is fixed
            // exactly. The outbound dateFrom and dateTo work the same way.
            urlFields += $"&return_from={returnTrip.Date.ToString(Constants.DateFormatForSkypickerService, CultureInfo.InvariantCulture)}&return_to={returnTrip.Date.ToString(Constants.DateFormatForSkypickerService, CultureInfo.InvariantCulture)}";
            // Time-of-day windows are added only for REPEATED_QUERY, and only when both bounds of
            // a window are set.
            if (query.QueryType == Models.BaseSearchObject.SearchQueryType.REPEATED_QUERY)
            {
                if (!string.IsNullOrEmpty(returnTrip.DepartureTimeFrom) && !string.IsNullOrEmpty(returnTrip.DepartureTimeTo))
                    urlFields += $"&ret_dtime_from={DateTimeHelper.ParseRangeDateTime(returnTrip.DepartureTimeFrom)}&ret_dtime_to={DateTimeHelper.ParseRangeDateTime(returnTrip.DepartureTimeTo)}";
                if (!string.IsNullOrEmpty(returnTrip.ArrivalTimeFrom) && !string.IsNullOrEmpty(returnTrip.ArrivalTimeTo))
                    urlFields += $"&ret_atime_from={DateTimeHelper.ParseRangeDateTime(returnTrip.ArrivalTimeFrom)}&ret_atime_to={DateTimeHelper.ParseRangeDateTime(returnTrip.ArrivalTimeTo)}";
            }

            return urlFields;
        }

        private string GetOneWayUrl(FlightQuery query, List<FlightQueryTrip> flightTrips)
        {
            var urlFields = "";

            var depTrip = flightTrips[0];
            // Seniors and children are added to the adult count; no other passenger types are
            // sent.
            var passangerCount = query.AdultsCount + query.SeniorsCount + query.ChildrenCount;
            urlFields = $"flyFrom={depTrip.OriginAirportCode}" +
                $"&fly_to={depTrip.DestinationAirportCode}" +
                $"&dateFrom={depTrip.Date.ToString(Constants.DateFormatForSkypickerService, CultureInfo.InvariantCulture)}" +
                $"&dateTo={depTrip.Date.ToString(Constants.DateFormatForSkypickerService, CultureInfo.InvariantCulture)}" +
                $"&adults={passangerCount}" +
                $"&curr={Settings.CurrentCurrency}" +
                $"&partner={PARTNER_ID}" +
                $"&partner_market={PARTNER_MARKET}" +
                $"&locale={Settings.Language}" +
                $"&apikey=YOUR_API_KEY";
            // A non-stop request is sent as zero allowed stopovers.
            if (query.IsNonStop)
                urlFields += $"&max_stopovers=0";
            if (query.QueryType == Models.BaseSearchObject.SearchQueryType.REPEATED_QUERY)
            {
                if (!string.IsNullOrEmpty(depTrip.DepartureTimeFrom) && !string.IsNullOrEmpty(depTrip.DepartureTimeTo))
                    urlFields += $"&dtime_from={DateTimeHelper.ParseRangeDateTime(depTrip.DepartureTimeFrom)}&dtime_to={DateTimeHelper.ParseRangeDateTime(depTrip.DepartureTimeTo)}";
                if (!string.IsNullOrEmpty(depTrip.ArrivalTimeFrom) && !string.IsNullOrEmpty(depTrip.ArrivalTimeTo))
                    urlFields += $"&atime_from={DateTimeHelper.ParseRangeDateTime(depTrip.ArrivalTimeFrom)}&atime_to={DateTimeHelper.ParseRangeDateTime(depTrip.ArrivalTimeTo)}";
            }
            return urlFields;
        }
        #endregion

        #region Private Send Request

        private async Task<SkypickerResponse> SendFlightRequest(string urlFields)
        {
            try
            {
                var url = "https://kiwicom-prod.apigee.net/v2/search?" + urlFields;
                var response = await GetAsync<SkypickerResponse>(url);
                if (response != null)
                    return response;
                else
                    return null;
            }
            catch (Exception ex)
            {
                // Any failure, including a failure to deserialise the reply, is logged and gives
                // null, so StartSearch returns an empty list.
                MvvmCrossLib.Helper.Logs.Logs.LogEx(ex, "SkypickerService SendFlightRequest is failed");
                return null;
            }
        }
        #endregion

        #region ISearchService Implement

        public async Task<IEnumerable> StartSearch(Models.BaseSearchObject.SearchQuery baseQuery, CancellationTokenSource cancellationTokenSource)
        {
            var query = baseQuery as FlightQuery;
            var results = new FlightResultList(query.FlightFilterStyle);
            CancellationToken = cancellationTokenSource;
            // A source that is already cancelled skips the request and returns the empty list.
            if (!CancellationToken.IsCancellationRequested)
            {
                var urlFields = GetUrlByQuery(query);
                Response = await SendFlightRequest(urlFields);
                if (Response != null)
                    results = ParseResults(query, results);
            }
            return results.Results;
        }

        private FlightResultList ParseResults(FlightQuery query, FlightResultList results)
        {
            // Only economy searches produce results; any other cabin class returns the empty list.
            if (query.CabinClass != FlightClassType.ECONOMY)
                return results;

            foreach (var item in Response.FlightData)
            {
                if (CancellationToken.IsCancellationRequested)
                    break;

                var result = new FlightSearchResult();
                result.ServiceName = Models.BaseSearchObject.TypeServise.Skypicker;
                result.FlightType = query.FlightType;
                result.Price = item.Price;
                // The deep link is kept as NativeData so that GetUrlTicket and GetKiwiData can
                // read it later.
                result.NativeData = item.DeepLink;
                result.CurrencyCode = Response.CurrencyCode;
                // Offers that list no airline are dropped.
                if (item.Airlines.Any())
                {
                    // The first listed airline becomes the offer's carrier.
                    result.Carrier = new Airline { Code = item.Airlines.First() };
                    result.Trips = ParseTrips(item, result);
                    results.Add(result, query);
                }
            }
            return results;
        }

        private List<TripInfo> ParseTrips(Data item, FlightSearchResult result)
        {
            var trips = new List<TripInfo>();
            // The first segment's local departure time becomes the offer's departure time.
            var firstTry = true;
            foreach (var route in item.Route)
            {
                if (CancellationToken.IsCancellationRequested)
                    break;

                var departureTime = ParseDateTime(route.DepartureTime);
                var arrivalTime = ParseDateTime(route.ArrivalTime);
                var departureTimeUtc = ParseDateTime(route.dTimeUTC);
                var arrivalTimeUtc = ParseDateTime(route.aTimeUTC);
                // Duration comes from the UTC pair, so time-zone differences between airports do
                // not distort it. For example, a 10:00 UTC departure and a 12:30 UTC arrival give
                // 150 minutes.
                var duration = TotalDuration(arrivalTimeUtc, departureTimeUtc);

                if (firstTry)
                {
                    firstTry = false;
                    result.DepartureDateTime = DateTime.Parse(departureTime.ToString());
                }

                var trip = new TripInfo();
                trip.DepartureAirport = route.FlyFromCode;
                trip.ArrivalAirport = route.FlyToCode;
                trip.DepartureDateTime = departureTime.ToString();
                trip.ArrivalDateTime = arrivalTime.ToString();
                trip.FlightNumber = route.FlightNumber.ToString();
                trip.Duration = duration.ToString();
                trip.Carrier = new Airline { Code = route.Airline };
                // Counts the stops only for the direction of this segment, outbound or return.
                trip.Stops = GetStops(item.Route, route.Return);
                // Return 0 becomes trip 1 (outbound) and Return 1 becomes trip 2 (return).
                trip.TripNumber = route.Return + 1;
                trips.Add(trip);
            }
            return trips;
        }

        private DateTime ParseDateTime(long dateTime)
        {
            // Adds the API's seconds to the Unix epoch. The resulting DateTime has Kind
            // Unspecified.
            DateTime epochStart = new DateTime(1970, 1, 1, 0, 0, 0);
            return epochStart.AddSeconds(dateTime);
        }

        private double TotalDuration(DateTime arriveTime, DateTime departureTime)
        {
            TimeSpan du = arriveTime - departureTime;
            // Returns whole and fractional minutes, for example 90.0 for 1 h 30 min.
            return du.TotalMinutes;
        }

        public Task<string> GetUrlTicket(Models.BaseSearchObject.SearchResult result)
        {
            // Returns null if NativeData is not a string, and an empty string when there is no
            // result or no deep link.
            if (result != null && result.NativeData != null)
                return Task.FromResult(result.NativeData as string);
            return Task.FromResult("");
        }

        /// <summary>
        /// Numbers of airline stops in flight depends on its trip.
        /// Each trip have number.
        /// If trip number = 0, it means, that this is forward trip.
        /// If trip numer = 1, it means, that this is backward trip.
        /// </summary>
        /// <param name="trip"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        private string GetStops(List<Route> trip, int direction)
        {
            if (trip.Count > 0)
            {
                // The number of segments in this direction minus one. For example, three outbound
                // segments give "2" stops, and a single segment gives "0".
                countStops = trip.Where(x => x.Return == direction).Count() - 1;
            }
            return countStops.ToString();
        }

        public PaymentTicketData GetKiwiData(Models.BaseSearchObject.SearchResult result)
        {
            // GetUrlTicket returns an already completed task, so reading .Result does not block.
            var url = GetUrlTicket(result);
            var properties = url.Result.Split('&');

            string bookingToken = "";
            string flightsId = "";

            foreach (var property in properties)
            {
                if (property.Contains("booking_token"))
                {
                    var position = property.IndexOf("=");
                    // Takes everything after the first '=', so a token containing '=' stays whole:
                    // "booking_token=ab=c" gives "ab=c".
                    bookingToken = property.Substring(position + 1);
                }
                if (property.Contains("flightsId"))
                {
                    // Takes only the text between the first and second '=' of the segment.
                    flightsId = property.Split('=')[1];
                }
            }
            // Registers one hold-bag entry keyed by the flight id found in the link.
            var holdBags = new Dictionary<string, HoldBagsFlight>();
            holdBags.Add(flightsId, new HoldBagsFlight());

            var passenger = new Passenger()
            {
                Birthday = 724118400,
                Cardno = "4332434",
                Email = "test.passenger@mail.example",
                Expiration = 1454371200,
                Title = "mr",
                Name = "test",
                Surname = "test",
                Nationality = "UA",
                Phone = "+44 000000000000",
                HoldBags = holdBags
            };
            var passengers = new List<Passenger>();
            passengers.Add(passenger);

            // The currency comes from the app settings, and one bag is requested.
            return new PaymentTicketData()
            {
                BookingToken = bookingToken,
                Currency = Settings.CurrentCurrency,
                Affily = "YOUR_AFFILIATE_ID",
                Language = "en",
                Locale = "en",
                Bags = 1,
                Passengers = passengers
            };
        }

        /// <summary>
        /// Nothing needs doing after this provider's search.
        /// </summary>
        public void ProcessingAfterSearch(IEnumerable results)
        {
        }
        #endregion
    }
}
