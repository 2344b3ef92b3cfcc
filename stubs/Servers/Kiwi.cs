// Part of the remote APIs' stand-in: Kiwi's flight search (kiwicom-prod.apigee.net GET /v2/search) as the app's
// SkypickerService calls it: itineraries for each day from dateFrom to dateTo (and return_from to return_to), priced
// from the shared timetable and rates for the passengers and currency asked, each with its booking deep link.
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
    /// Answers a flight search by turning the departure and return date ranges into days (at most
    /// 31 each), asking the shared timetable for itineraries for every pairing of departure and
    /// return day, keeping the 100 cheapest by total fare, and writing each one's legs in order,
    /// marked outbound (0) or return (1), with a token built from its flight numbers and passenger
    /// count.
    /// </summary>
    public static class Kiwi
    {
        const int MostDays = 31;

        [Host("kiwicom-prod.apigee.net")]
        public static Task Serve(HttpContext context)
        {
            if (!HttpMethods.IsGet(context.Request.Method) || context.Request.Path != "/v2/search")
                return Reply.Status(context, 404);
            var query = context.Request.Query;
            var departures = Days(query["dateFrom"], query["dateTo"]);
            if (departures == null)
                return Reply.Json(context, new { error = "dateFrom and dateTo take dd/mm/yyyy" }, 422);
            var returns = string.IsNullOrEmpty(query["return_from"]) ? new DateTime?[] { null }
                : Days(query["return_from"], query["return_to"])?.Select(d => (DateTime?)d).ToArray();
            if (returns == null)
                return Reply.Json(context, new { error = "return_from and return_to take dd/mm/yyyy" }, 422);
            string currency = Rates.Asked(query["curr"]);
            int adults = Math.Max(1, Reply.Number(query["adults"], 1));
            bool nonStop = query["max_stopovers"] == "0";

            var itineraries = departures.SelectMany(d => returns.SelectMany(b => Timetable.Itineraries(query["flyFrom"], query["fly_to"], d, b, nonStop, nonStop)))
                .OrderBy(t => t.Sum(j => j.Fare)).Take(100);
            return Reply.Json(context, new
            {
                currency,
                data = itineraries.Select(trip =>
                {
                    var legs = trip.SelectMany((journey, way) => journey.Legs.Select(leg => (leg, way))).ToList();
                    var flights = string.Join("|", legs.Select(l => l.leg.Flight.FlightNumber + "-" + l.leg.Departure.ToString("yyyyMMddHHmm", CultureInfo.InvariantCulture)));
                    return new
                    {
                        price = Rates.FromDollars(trip.Sum(j => Timetable.Price(j, adults, 0, "Y")), currency),
                        airlines = legs.Select(l => l.leg.Flight.Carrier).Distinct(),
                        deep_link = "https://www.kiwi.com/deep?affilid=" + Uri.EscapeDataString(query["partner"].ToString())
                            + "&currency=" + currency + "&lang=" + Uri.EscapeDataString(query["locale"].ToString())
                            + "&passengers=" + adults + "&flightsId=" + Uri.EscapeDataString(flights)
                            + "&booking_token=" + Convert.ToHexString(System.Text.Encoding.UTF8.GetBytes(flights + "/" + adults)).ToLowerInvariant(),
                        route = legs.Select(l => new
                        {
                            flyFrom = l.leg.Flight.From,
                            flyTo = l.leg.Flight.To,
                            airline = l.leg.Flight.Carrier,
                            flight_no = int.Parse(l.leg.Flight.Number, CultureInfo.InvariantCulture),
                            @return = l.way,
                            dTime = Seconds(l.leg.Departure),
                            aTime = Seconds(l.leg.Arrival),
                            // The timetable keeps one clock for every airport, so local and UTC times are the same.
                            dTimeUTC = Seconds(l.leg.Departure),
                            aTimeUTC = Seconds(l.leg.Arrival),
                        }),
                    };
                }),
            });
        }

        /// <summary>The days from <paramref name="from"/> to <paramref name="to"/> (dd/mm/yyyy), at most a month; null when
        /// either is not a date.</summary>
        static List<DateTime> Days(string from, string to)
        {
            if (!DateTime.TryParseExact(from, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var first)
                || !DateTime.TryParseExact(string.IsNullOrEmpty(to) ? from : to, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var last))
                return null;
            var days = new List<DateTime>();
            for (var day = first; day <= last && days.Count < MostDays; day = day.AddDays(1))
                days.Add(day);
            return days;
        }

        static long Seconds(DateTime time) => (long)(time - DateTime.UnixEpoch).TotalSeconds;
    }
}
