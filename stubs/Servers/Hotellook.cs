// Part of the remote APIs' stand-in: the hotel search engine's price cache (engine.hotellook.com, GET
// /api/v2/cache.json) answered from the shared hotel list, priced in the asked currency with the shared
// rates (its photo host is served by Images).
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Servers.Data;

namespace Servers
{
    public static class Hotellook
    {
        /// <summary>The hotels of the city code in <c>location</c> with the price of the stay (checkIn to checkOut,
        /// adults and children in one room) in <c>currency</c>, cheapest first, at most <c>limit</c>; an unknown
        /// location has none.</summary>
        [Host("engine.hotellook.com")]
        public static Task Serve(HttpContext context)
        {
            var request = context.Request;
            if (request.Path != "/api/v2/cache.json" || !HttpMethods.IsGet(request.Method))
                return Reply.Status(context, 404);
            var query = request.Query;
            int nights = Hotels.Nights(query["checkIn"], query["checkOut"]);
            if (nights < 1)
                return Reply.Json(context, new { status = "error", message = "checkIn and checkOut must be dates, checkOut later" }, 400);
            int guests = Reply.Number(query["adults"], 1) + Reply.Number(query["children"], 0);
            string currency = query["currency"];
            var hotels = Hotels.In(query["location"])
                .Select(h => new { hotel = h, price = Rates.FromDollars(Hotels.Price(h, nights, guests, 1), currency) })
                .OrderBy(x => x.price)
                .Take(Reply.Number(query["limit"], 100))
                .Select(x => new { hotelId = x.hotel.Id, hotelName = x.hotel.Name, locationId = x.hotel.City.LocationId, stars = x.hotel.Stars, priceFrom = x.price });
            return Reply.Json(context, hotels);
        }
    }
}
