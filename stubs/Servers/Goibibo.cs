// Part of the remote APIs' stand-in: Goibibo's flight search (developer.goibibo.com GET /api/search/) as the app's
// GoibiboService calls it. Each onward flight carries its connecting flights and, for a round trip, the return
// journey; fares are in rupees from the shared timetable and rates, for the adults, children and seating class asked.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Servers.Data;

namespace Servers
{
    /// <summary>
    /// Answers only a GET to the search path, building each onward result from a timetable
    /// itinerary: the first journey's first leg carries its connections, and the later journey goes
    /// under returnfl; the whole trip's fare is summed and given in rupees, and returnflights stays
    /// empty.
    /// </summary>
    public static class Goibibo
    {
        [Host("developer.goibibo.com")]
        public static Task Serve(HttpContext context)
        {
            if (!HttpMethods.IsGet(context.Request.Method) || context.Request.Path != "/api/search/")
                return Reply.Status(context, 404);
            var query = context.Request.Query;
            if (!DateTime.TryParseExact(query["dateofdeparture"], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var departure))
                return Reply.Json(context, new { Error = "dateofdeparture is missing or invalid" });
            DateTime? back = DateTime.TryParseExact(query["dateofarrival"], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var r) ? r : null;
            int adults = Reply.Number(query["adults"], 1), children = Reply.Number(query["children"], 0);
            string cabin = query["seatingclass"] == "B" ? "B" : "Y";

            var itineraries = Timetable.Itineraries(query["source"], query["destination"], departure, back, false, false,
                Math.Max(1, Reply.Number(query["counter"], 100)));
            return Reply.Json(context, new
            {
                data = new
                {
                    onwardflights = itineraries.Select(trip =>
                    {
                        var onward = Flight(trip[0]);
                        onward["fare"] = new { totalfare = Rates.FromDollars(trip.Sum(j => Timetable.Price(j, adults, children, cabin)), "INR") };
                        onward["returnfl"] = trip.Skip(1).Select(Flight).ToArray();
                        return onward;
                    }),
                    returnflights = Array.Empty<object>(),
                }
            });
        }

        /// <summary>A journey's first flight, with the flights after it under "onwardflights".</summary>
        static Dictionary<string, object> Flight(Journey journey)
        {
            var legs = journey.Legs.Select(Leg).ToList();
            legs[0]["onwardflights"] = legs.Skip(1).ToArray();
            return legs[0];
        }

        static Dictionary<string, object> Leg(Leg leg) => new Dictionary<string, object>
        {
            ["origin"] = leg.Flight.From,
            ["destination"] = leg.Flight.To,
            ["depdate"] = leg.Departure.ToString("yyyy-MM-dd't'HHmm", CultureInfo.InvariantCulture),
            ["arrdate"] = leg.Arrival.ToString("yyyy-MM-dd't'HHmm", CultureInfo.InvariantCulture),
            ["deptime"] = leg.Departure.ToString("HH:mm", CultureInfo.InvariantCulture),
            ["arrtime"] = leg.Arrival.ToString("HH:mm", CultureInfo.InvariantCulture),
            ["flightno"] = leg.Flight.Number,
            ["flightcode"] = leg.Flight.FlightNumber,
            ["carrierid"] = leg.Flight.Carrier,
            ["airline"] = Timetable.CarrierNames.TryGetValue(leg.Flight.Carrier, out var name) ? name : leg.Flight.Carrier,
            ["splitduration"] = $"{(int)leg.Flight.Duration.TotalHours}h {leg.Flight.Duration.Minutes}m",
            ["stops"] = leg.Flight.Stops.ToString(CultureInfo.InvariantCulture),
            ["onwardflights"] = Array.Empty<object>(),
        };
    }
}
