// Part of the remote APIs' stand-in: the travel API at test.api.amadeus.com. POST /v1/security/oauth2/token
// gives a bearer token for client credentials; with a token, GET /v1/shopping/flight-offers answers the shared
// timetable's itineraries for the route, dates, passengers and class asked, and GET /v2/shopping/hotel-offers
// the shared hotel list's hotels of a city with one offer each, both priced in the asked currency with the shared rates.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Servers.Data;

namespace Servers
{
    public static class Amadeus
    {
        static readonly ConcurrentDictionary<string, bool> tokens = new ConcurrentDictionary<string, bool>();

        [Host("test.api.amadeus.com")]
        public static Task Serve(HttpContext context)
        {
            var request = context.Request;
            switch (request.Path.Value)
            {
                case "/v1/security/oauth2/token" when HttpMethods.IsPost(request.Method):
                    return Token(context);
                case "/v1/shopping/flight-offers" or "/v2/shopping/hotel-offers" when HttpMethods.IsGet(request.Method) && !Authorized(request):
                    return Reply.Json(context, new { errors = new[] { new { status = 401, title = "Invalid access token" } } }, 401);
                case "/v1/shopping/flight-offers" when HttpMethods.IsGet(request.Method):
                    return FlightOffers(context);
                case "/v2/shopping/hotel-offers" when HttpMethods.IsGet(request.Method):
                    return HotelOffers(context);
                default:
                    return Reply.Status(context, 404);
            }
        }

        static async Task Token(HttpContext context)
        {
            var form = await Reply.Form(context);
            if (form["grant_type"] != "client_credentials" || string.IsNullOrEmpty(form["client_id"]) || string.IsNullOrEmpty(form["client_secret"]))
            {
                await Reply.Json(context, new { error = "invalid_client" }, 401);
                return;
            }
            var token = Guid.NewGuid().ToString("N");
            tokens[token] = true;
            await Reply.Json(context, new { type = "amadeusOAuth2Token", access_token = token, token_type = "Bearer", expires_in = 1799 });
        }

        static bool Authorized(HttpRequest request)
        {
            var authorization = request.Headers.Authorization.ToString();
            return authorization.StartsWith("Bearer ") && tokens.ContainsKey(authorization.Substring(7));
        }

        /// <summary>The itineraries from <c>origin</c> to <c>destination</c> on <c>departureDate</c> (and back on
        /// <c>returnDate</c>), cheapest first, at most <c>max</c>, each one offer priced for the adults, seniors (an
        /// adult's fare) and children in <c>travelClass</c>; an empty list when the timetable doesn't fly them.</summary>
        static Task FlightOffers(HttpContext context)
        {
            var query = context.Request.Query;
            if (!DateTime.TryParseExact(query["departureDate"], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var departure))
                return Reply.Json(context, new { errors = new[] { new { status = 400, title = "INVALID FORMAT", detail = "departureDate" } } }, 400);
            DateTime? back = DateTime.TryParseExact(query["returnDate"], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var r) ? r : null;
            string currency = Rates.Asked(query["currency"]);
            int adults = Reply.Number(query["adults"], 1) + Reply.Number(query["seniors"], 0), children = Reply.Number(query["children"], 0);

            var itineraries = Timetable.Itineraries(query["origin"], query["destination"], departure, back, false, false, Math.Max(1, Reply.Number(query["max"], 50)));
            return Reply.Json(context, new
            {
                data = itineraries.Select((trip, i) => new
                {
                    type = "flight-offer",
                    id = (i + 1).ToString(CultureInfo.InvariantCulture),
                    offerItems = new[]
                    {
                        new
                        {
                            services = trip.Select(journey => new { segments = journey.Legs.Select(leg => new { flightSegment = Segment(leg) }) }),
                            price = new
                            {
                                currency,
                                total = Rates.FromDollars(trip.Sum(j => Timetable.Price(j, adults, children, query["travelClass"])), currency).ToString("0.00", CultureInfo.InvariantCulture),
                            },
                        },
                    },
                }),
                dictionaries = new { carriers = itineraries.SelectMany(t => t).SelectMany(j => j.Legs).Select(l => l.Flight.Carrier).Distinct().ToDictionary(c => c, c => Timetable.CarrierNames[c]) },
            });
        }

        /// <summary>A flight with its times (the timetable keeps one clock for every airport, so at UTC) and its
        /// duration as days, hours and minutes.</summary>
        static object Segment(Leg leg) => new
        {
            departure = new { iataCode = leg.Flight.From, at = leg.Departure.ToString("yyyy-MM-ddTHH:mm:ss+00:00", CultureInfo.InvariantCulture) },
            arrival = new { iataCode = leg.Flight.To, at = leg.Arrival.ToString("yyyy-MM-ddTHH:mm:ss+00:00", CultureInfo.InvariantCulture) },
            carrierCode = leg.Flight.Carrier,
            number = leg.Flight.Number,
            duration = $"{leg.Flight.Duration.Days}DT{leg.Flight.Duration.Hours}H{leg.Flight.Duration.Minutes}M",
        };

        /// <summary>Each hotel of <c>cityCode</c> with its distance from the centre in km and the price of the stay
        /// (checkInDate to checkOutDate, <c>adults</c> guests in <c>roomQuantity</c> rooms), cheapest first.</summary>
        static Task HotelOffers(HttpContext context)
        {
            var request = context.Request;
            var query = request.Query;
            int nights = Hotels.Nights(query["checkInDate"], query["checkOutDate"]);
            if (nights < 1)
                return Reply.Json(context, new { errors = new[] { new { status = 400, title = "INVALID DATE" } } }, 400);
            string currency = Rates.Asked(query["currency"]);
            int guests = Reply.Number(query["adults"], 1), rooms = Reply.Number(query["roomQuantity"], 1);
            var data = Hotels.In(query["cityCode"])
                .Select(h => (hotel: h, price: Rates.FromDollars(Hotels.Price(h, nights, guests, rooms), currency)))
                .OrderBy(x => x.price)
                .Select(x => new
                {
                    type = "hotel-offers",
                    hotel = new
                    {
                        hotelId = x.hotel.AmadeusId,
                        name = x.hotel.Name,
                        rating = x.hotel.Stars.ToString(CultureInfo.InvariantCulture),
                        latitude = x.hotel.Lat,
                        longitude = x.hotel.Lon,
                        hotelDistance = new { distance = Math.Round(Hotels.Miles(x.hotel.Lat, x.hotel.Lon, x.hotel.City.Lat, x.hotel.City.Lon) * 1.609344, 2), distanceUnit = "KM" },
                        address = new { lines = new[] { x.hotel.Address } },
                        amenities = Hotels.AmenityNames(x.hotel, "en"),
                        media = Enumerable.Range(1, x.hotel.Photos).Select(n => new { uri = $"https://dev.assets.example/hotels/{x.hotel.AmadeusId}_{n}.jpg" }),
                    },
                    offers = new[] { new { price = new { currency, total = x.price.ToString("0.00", CultureInfo.InvariantCulture) } } },
                });
            return Reply.Json(context, new { data });
        }
    }
}
