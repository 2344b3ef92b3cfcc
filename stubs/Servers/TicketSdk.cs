// Part of the remote APIs' stand-in: the ticket-search SDK's server (the host the app gives the SDK in
// SdkConfig). POST /v1/search takes the SDK's signed search form and answers its proposals from the shared
// timetable, priced in dollars, with the shared rates; GET /v1/buy gives the booking url of one proposal
// of a search, for the gate that sells it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Servers.Data;

namespace Servers
{
    public static class TicketSdk
    {
        const string Attributes = "search[params_attributes]";

        /// <summary>Each search's proposals as (gate, booking url), by search id; a proposal's url id is its place + 1.</summary>
        static readonly ConcurrentDictionary<string, List<(string Gate, string Url)>> searches = new ConcurrentDictionary<string, List<(string, string)>>();

        [Host("www.travel-api.example")]
        public static Task Serve(HttpContext context)
        {
            var request = context.Request;
            if (request.Path == "/v1/search" && HttpMethods.IsPost(request.Method))
                return Search(context);
            if (request.Path == "/v1/buy" && HttpMethods.IsGet(request.Method))
                return Buy(context);
            return Reply.Status(context, 404);
        }

        /// <summary>One proposal for each choice of a journey per segment (the outbound and return of a round trip),
        /// sold by the first flight's carrier; none when the timetable doesn't fly a segment.</summary>
        static async Task Search(HttpContext context)
        {
            var form = await Reply.Form(context);
            if (string.IsNullOrEmpty(form["signature"]))
            {
                await Reply.Json(context, new { error = "no signature" }, 403);
                return;
            }
            var segments = new List<List<Journey>>();
            for (int n = 0; form.ContainsKey($"{Attributes}[segment_{n}][origin_iata]"); n++)
            {
                if (!DateTime.TryParseExact(form[$"{Attributes}[segment_{n}][date]"], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
                {
                    await Reply.Json(context, new { error = $"segment {n}: no date" }, 400);
                    return;
                }
                segments.Add(Timetable.Find(form[$"{Attributes}[segment_{n}][origin_iata]"], form[$"{Attributes}[segment_{n}][destination_iata]"], date, false));
            }
            int adults = Reply.Number(form[$"{Attributes}[passengers][adults]"], 1);
            int children = Reply.Number(form[$"{Attributes}[passengers][children]"], 0);
            int infants = Reply.Number(form[$"{Attributes}[passengers][infants]"], 0);
            string tripClass = form[$"{Attributes}[trip_class]"];

            IEnumerable<List<Journey>> trips = segments.Count == 0 ? Enumerable.Empty<List<Journey>>() : new[] { new List<Journey>() };
            foreach (var journeys in segments)
                trips = trips.SelectMany(trip => journeys.Select(journey => new List<Journey>(trip) { journey }));

            var searchId = Guid.NewGuid().ToString("N");
            var sold = new List<(string Gate, string Url)>();
            var proposals = new List<object>();
            foreach (var trip in trips)
            {
                var gate = trip[0].Carrier;
                var flights = string.Join(",", trip.SelectMany(j => j.Legs).Select(l => l.Flight.FlightNumber + "." + l.Departure.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)));
                sold.Add((gate, $"https://www.travel-api.example/book/{gate}?flights={flights}&adults={adults}&children={children}&infants={infants}&class={tripClass}"));
                proposals.Add(new
                {
                    validating_carrier = gate,
                    total_duration = (int)trip.Sum(j => j.Duration.TotalMinutes),
                    terms = new Dictionary<string, object>
                    {
                        [gate] = new { currency = "usd", price = (long)Math.Round(trip.Sum(j => Timetable.Price(j, adults, children, tripClass))), url = sold.Count },
                    },
                    segments = trip.Select(journey => new
                    {
                        flights = journey.Legs.Select((leg, i) => new
                        {
                            departure = leg.Flight.From,
                            arrival = leg.Flight.To,
                            departure_date = leg.Departure.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                            departure_time = leg.Departure.ToString("HH:mm", CultureInfo.InvariantCulture),
                            arrival_date = leg.Arrival.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                            arrival_time = leg.Arrival.ToString("HH:mm", CultureInfo.InvariantCulture),
                            duration = (int)leg.Flight.Duration.TotalMinutes,
                            delay = i == 0 ? 0 : (int)(leg.Departure - journey.Legs[i - 1].Arrival).TotalMinutes,
                            number = leg.Flight.Number,
                            operating_carrier = leg.Flight.Carrier,
                        }),
                    }),
                });
            }
            searches[searchId] = sold;
            await Reply.Json(context, new
            {
                search_id = searchId,
                proposals,
                currency_rates = Rates.PerDollar.ToDictionary(r => r.Key.ToLowerInvariant(), r => 1m / r.Value),
            });
        }

        static Task Buy(HttpContext context)
        {
            var query = context.Request.Query;
            if (!searches.TryGetValue(query["search_id"].ToString(), out var sold))
                return Reply.Json(context, new { error = "unknown search" }, 404);
            int url = Reply.Number(query["url"], 0);
            if (url < 1 || url > sold.Count || sold[url - 1].Gate != query["gate"])
                return Reply.Json(context, new { error = "no such proposal at this gate" }, 404);
            return Reply.Json(context, new { url = sold[url - 1].Url });
        }
    }
}
