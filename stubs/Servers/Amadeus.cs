// Part of the remote APIs' stand-in: the travel API at test.api.amadeus.com. POST /v1/security/oauth2/token
// gives a bearer token for client credentials; GET /v2/shopping/hotel-offers, with a token, answers the
// shared hotel list's hotels of a city with one offer each, priced in the asked currency with the shared rates.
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

        /// <summary>Each hotel of <c>cityCode</c> with its distance from the centre in km and the price of the stay
        /// (checkInDate to checkOutDate, <c>adults</c> guests in <c>roomQuantity</c> rooms), cheapest first.</summary>
        static Task HotelOffers(HttpContext context)
        {
            var request = context.Request;
            var authorization = request.Headers.Authorization.ToString();
            if (!authorization.StartsWith("Bearer ") || !tokens.ContainsKey(authorization.Substring(7)))
                return Reply.Json(context, new { errors = new[] { new { status = 401, title = "Invalid access token" } } }, 401);
            var query = request.Query;
            int nights = Hotels.Nights(query["checkInDate"], query["checkOutDate"]);
            if (nights < 1)
                return Reply.Json(context, new { errors = new[] { new { status = 400, title = "INVALID DATE" } } }, 400);
            string currency = Rates.Knows(query["currency"]) ? query["currency"].ToString().ToUpperInvariant() : "USD";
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
