// Part of the remote APIs' stand-in: Sabre's REST API (api.test.sabre.com) as the app's SabreService calls it: a
// client-credentials token (POST /v2/auth/token), then the flight shop (GET /v1/shop/flights) with that bearer
// token, each itinerary priced in dollars from the shared timetable in each cabin for the passengers asked.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Servers.Data;

namespace Servers
{
    /// <summary>
    /// Issues a token for any Basic client-credentials request, and lets a shop search through only
    /// with a bearer token it issued; each itinerary is listed once per cabin.
    /// </summary>
    public static class Sabre
    {
        /// <summary>The cabins each itinerary is priced in: economy, business, first.</summary>
        static readonly string[] Cabins = { "Y", "C", "F" };

        /// <summary>
        /// Tokens are kept for as long as the process runs and are never expired here, whereas
        /// Sabre's tokens lapse after expires_in seconds.
        /// </summary>
        static readonly ConcurrentDictionary<string, bool> tokens = new ConcurrentDictionary<string, bool>();

        [Host("api.test.sabre.com")]
        public static async Task Serve(HttpContext context)
        {
            var request = context.Request;
            if (HttpMethods.IsPost(request.Method) && request.Path == "/v2/auth/token")
                await Token(context);
            else if (HttpMethods.IsGet(request.Method) && request.Path == "/v1/shop/flights")
                await Shop(context);
            else
                await Reply.Status(context, 404);
        }

        static async Task Token(HttpContext context)
        {
            // Any Basic header passes: this stub does not check the client id or secret, while
            // Sabre answers unknown clients with 401.
            if (!context.Request.Headers.Authorization.ToString().StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                await Reply.Json(context, new { error = "invalid_client" }, 401);
                return;
            }
            var form = await Reply.Form(context);
            if (form["grant_type"] != "client_credentials")
            {
                await Reply.Json(context, new { error = "unsupported_grant_type" }, 400);
                return;
            }
            var token = Guid.NewGuid().ToString("N");
            tokens[token] = true;
            await Reply.Json(context, new { access_token = token, token_type = "bearer", expires_in = 604800 });
        }

        static Task Shop(HttpContext context)
        {
            var header = context.Request.Headers.Authorization.ToString();
            if (!header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) || !tokens.ContainsKey(header.Substring(7).Trim()))
                return Reply.Json(context, new { status = "NotAuthorized", message = "Authentication data is missing or invalid" }, 401);
            var query = context.Request.Query;
            if (!DateTime.TryParseExact(query["departuredate"], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var departure))
                return Reply.Json(context, new { status = "NotProcessed", message = "departuredate is missing or invalid" }, 400);
            DateTime? back = DateTime.TryParseExact(query["returndate"], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var r) ? r : null;
            int passengers = Math.Max(1, Reply.Number(query["passengercount"], 1));

            var itineraries = Timetable.Itineraries(query["origin"], query["destination"], departure, back,
                query["outboundflightstops"] == "0", query["inboundflightstops"] == "0");
            return Reply.Json(context, new
            {
                PricedItineraries = itineraries.SelectMany(trip => Cabins, (trip, cabin) => new
                {
                    AirItinerary = new
                    {
                        OriginDestinationOptions = new
                        {
                            OriginDestinationOption = trip.Select(journey => new { FlightSegment = journey.Legs.Select(Segment) })
                        }
                    },
                    AirItineraryPricingInfo = new
                    {
                        ItinTotalFare = new { TotalFare = new { Amount = trip.Sum(j => Timetable.Price(j, passengers, 0, cabin)), CurrencyCode = "USD" } },
                        FareInfos = new { FareInfo = trip.SelectMany(j => j.Legs).Select(l => new { TPA_Extensions = new { Cabin = new { Cabin = cabin } } }) }
                    },
                    TPA_Extensions = new { ValidatingCarrier = new { Code = trip[0].Carrier } }
                })
            });
        }

        static object Segment(Leg leg) => new
        {
            DepartureAirport = new { LocationCode = leg.Flight.From },
            ArrivalAirport = new { LocationCode = leg.Flight.To },
            DepartureDateTime = leg.Departure.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
            ArrivalDateTime = leg.Arrival.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
            FlightNumber = int.Parse(leg.Flight.Number, CultureInfo.InvariantCulture),
            ElapsedTime = (int)leg.Flight.Duration.TotalMinutes,
            StopQuantity = leg.Flight.Stops,
            OperatingAirline = new { Code = leg.Flight.Carrier },
        };
    }
}
