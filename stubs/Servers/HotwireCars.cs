// Part of the remote APIs' stand-in: the rental car provider's search (GET /v1/search/car; its car images'
// host is served by Images). A search answers each car type of each agency at the pick-up airport, priced by the type's
// daily rate, the agency's factor and the days charged (each 24 hours begun), in the asked currency with
// the shared rates. Like the provider's own answers, an empty value is written as [] and an airport with
// no cars gets an empty answer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Servers.Data;

namespace Servers
{
    public static class HotwireCars
    {
        /// <summary>A car type: code, name, seats, doors, transmission, models and the daily rate in dollars.</summary>
        sealed record CarType(string Code, string Name, int Seats, int Doors, string Transmission, string Models, decimal DailyRate);

        /// <summary>An agency: the airports it rents at, the car types it has, its price factor and where its counter is.</summary>
        sealed record Agency(string[] Airports, string[] Types, decimal Factor, string Location);

        static readonly CarType[] types =
        {
            new CarType("ECAR", "Economy", 4, 2, "Automatic", "Chevrolet Spark or similar", 31m),
            new CarType("EDMR", "Economy (Manual)", 4, 4, "Manual", "Fiat 500 or similar", 27m),
            new CarType("CCAR", "Compact", 5, 4, "Automatic", "Nissan Versa or similar", 35m),
            new CarType("ICAR", "Midsize", 5, 4, "Automatic", "Toyota Corolla or similar", 40m),
            new CarType("FCAR", "Full Size", 5, 4, "Automatic", "Chevrolet Malibu or similar", 47m),
            new CarType("IFAR", "Midsize SUV", 5, 4, "Automatic", "Ford Escape or similar", 56m),
            new CarType("MVAR", "Minivan", 7, 4, "Automatic", "Chrysler Pacifica or similar", 69m),
            new CarType("STAR", "Convertible", 4, 2, "Automatic", "Ford Mustang Convertible or similar", 82m),
        };

        static readonly Agency[] agencies =
        {
            new Agency(new[] { "LAX", "SFO", "LAS", "MIA", "MCO" }, new[] { "ECAR", "CCAR", "ICAR", "IFAR", "STAR" }, 1m, "Shuttle to counter and car"),
            new Agency(new[] { "JFK", "EWR", "BOS", "ORD", "LAX" }, new[] { "CCAR", "FCAR", "MVAR" }, 1.15m, "Counter in terminal"),
            new Agency(new[] { "LHR", "CDG", "FRA", "MAD", "FCO" }, new[] { "EDMR", "CCAR", "ICAR" }, 1.1m, null),
        };

        [Host("api.hotwire.com")]
        public static Task Serve(HttpContext context)
        {
            if (context.Request.Path != "/v1/search/car" || !HttpMethods.IsGet(context.Request.Method))
                return Reply.Status(context, 404);
            var query = context.Request.Query;
            if (!At(query["startdate"], query["pickuptime"], out var pickUp) || !At(query["enddate"], query["dropofftime"], out var dropOff))
                return Reply.Json(context, new { Errors = new[] { new { ErrorMessage = "startdate, enddate, pickuptime and dropofftime are needed" } } }, 400);
            string currency = Rates.Asked(query["currency"]);
            int days = Math.Max(1, (int)Math.Ceiling((dropOff - pickUp).TotalHours / 24));
            string airport = query["dest"].ToString().ToUpperInvariant();

            var offers = agencies.Where(a => a.Airports.Contains(airport))
                .SelectMany(a => a.Types.Select(code => types.First(t => t.Code == code))
                    .Select(t => (Agency: a, Type: t, Daily: Rates.FromDollars(t.DailyRate * a.Factor, currency)))).ToList();
            var results = offers.Select(o => new
            {
                CarTypeCode = o.Type.Code,
                DailyRate = Money(o.Daily),
                RentalDays = days.ToString(CultureInfo.InvariantCulture),
                TotalPrice = Money(o.Daily * days),
                CurrencyCode = currency,
                PickupAirport = airport,
                LocationDescription = (object)o.Agency.Location ?? Array.Empty<object>(),
                DeepLink = $"https://www.hotwire.com/car/deeplink?pickup={airport}&type={o.Type.Code}&agency={Array.IndexOf(agencies, o.Agency) + 1}" +
                           $"&start={pickUp:yyyy-MM-ddTHH:mm}&end={dropOff:yyyy-MM-ddTHH:mm}&currency={currency}",
            }).ToList();
            var carTypes = offers.Select(o => o.Type).Distinct().Select(t => new
            {
                CarTypeCode = t.Code,
                CarTypeName = t.Name,
                TypicalSeating = $"{t.Seats} adults",
                PossibleModels = t.Models,
                PossibleFeatures = $"{t.Transmission} Transmission, Air Conditioning, {t.Doors} doors",
            }).ToList();
            return Reply.Json(context, new
            {
                Errors = Array.Empty<object>(),
                StatusCode = "0",
                StatusDesc = "success",
                MetaData = carTypes.Count == 0 ? Array.Empty<object>() : (object)new { CarMetaData = new { CarTypes = carTypes } },
                Result = results,
            });
        }

        /// <summary>A date (MM/dd/yyyy) at a time of day (HH:mm), as the search takes them.</summary>
        static bool At(string date, string time, out DateTime at) =>
            DateTime.TryParseExact(date + " " + time, "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out at);

        static string Money(decimal amount) => amount.ToString("0.00", CultureInfo.InvariantCulture);
    }
}
