// Part of the remote APIs' stand-in: the one flight timetable every flight provider answers from. Each line
// flies a route both ways on its weekdays; a journey is a direct flight or two flights joined at a hub.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Servers.Data
{
    /// <summary>One scheduled flight: carrier, number, airports, weekdays (1 = Monday ... 7 = Sunday), local
    /// departure time, duration, stops on the way and the one-way economy fare for an adult in dollars.</summary>
    public sealed class ScheduledFlight
    {
        public string Carrier, Number, From, To, Days;
        public TimeSpan Departs, Duration;
        public int Stops;
        public decimal Fare;

        public string FlightNumber => Carrier + Number;

        public bool FliesOn(DateTime date) => Days.Contains(((int)date.DayOfWeek == 0 ? 7 : (int)date.DayOfWeek).ToString());
    }

    /// <summary>A flight on a date.</summary>
    public sealed class Leg
    {
        public ScheduledFlight Flight;
        public DateTime Departure, Arrival;
    }

    /// <summary>The flights that take a traveller from one airport to another, in order.</summary>
    public sealed class Journey
    {
        public List<Leg> Legs = new List<Leg>();
        public DateTime Departure => Legs[0].Departure;
        public DateTime Arrival => Legs[Legs.Count - 1].Arrival;
        public TimeSpan Duration => Arrival - Departure;
        public string Carrier => Legs[0].Flight.Carrier;
        /// <summary>Stops on the way: the flights' own stops and each change of plane.</summary>
        public int Stops => Legs.Sum(l => l.Flight.Stops) + Legs.Count - 1;
        /// <summary>One adult's economy fare in dollars; a connection costs less than its two flights.</summary>
        public decimal Fare => Legs.Count == 1 ? Legs[0].Flight.Fare : Math.Round(Legs.Sum(l => l.Flight.Fare) * 0.85m, 2);
    }

    public static class Timetable
    {
        // carrier number from to weekdays departures(outbound/return) duration stops fare
        static readonly string[] Lines =
        {
            "BA 304 LHR CDG 1234567 07:15,18:40/09:30,20:10 01:20 0 96",
            "AF 1081 LHR CDG 1234567 12:05/14:25 01:15 0 88",
            "U2 8011 LGW CDG 12345 06:50/10:05 01:25 0 54",
            "BA 117 LHR JFK 1234567 08:25/18:30 08:05 0 520",
            "AA 101 LHR JFK 1357 13:10/22:15 08:10 0 489",
            "DL 3 LHR JFK 246 17:20/07:40 08:15 0 455",
            "AF 22 CDG JFK 1234567 10:30/16:40 08:20 0 505",
            "LH 400 FRA JFK 1234567 10:05/17:45 08:50 0 540",
            "DL 401 JFK LAX 1234567 07:00,16:30/08:45,15:10 06:20 0 240",
            "AA 1 JFK LAX 1234567 09:00/12:00 06:15 0 265",
            "UA 535 EWR SFO 1234567 08:10/13:55 06:30 0 230",
            "AF 1204 CDG FCO 1234567 09:50/13:15 02:05 0 120",
            "AZ 319 CDG FCO 12345 17:35/07:05 02:10 0 112",
            "IB 3163 LHR MAD 1234567 07:40/15:20 02:25 0 135",
            "BA 458 LHR MAD 1357 11:35/19:05 02:20 0 128",
            "KL 1000 AMS LHR 1234567 08:35/11:20 01:15 0 99",
            "LH 900 FRA LHR 1234567 07:30/10:20 01:40 0 142",
            "EK 2 DXB LHR 1234567 07:45/14:15 07:40 0 610",
            "TK 1971 IST LHR 1234567 08:05/13:30 04:05 0 210",
            "PS 101 KBP LHR 246 09:20/16:05 03:40 0 230",
            "SU 2580 SVO LHR 1357 10:10/17:40 04:10 0 260",
            "AI 864 DEL BOM 1234567 06:00,17:00/09:30,20:30 02:10 0 75",
            "6E 2131 DEL BOM 1234567 12:15/15:45 02:05 0 62",
            "AI 131 DEL LHR 1234567 14:10/21:40 09:35 0 690",
            "LX 317 ZRH LHR 1234567 07:20/10:45 01:35 0 160",
        };

        /// <summary>The carriers' names, as the seed airlines name them.</summary>
        public static readonly IReadOnlyDictionary<string, string> CarrierNames = new Dictionary<string, string>
        {
            ["AA"] = "American Airlines", ["AF"] = "Air France", ["AI"] = "Air India", ["AZ"] = "ITA Airways",
            ["BA"] = "British Airways", ["DL"] = "Delta Air Lines", ["EK"] = "Emirates", ["IB"] = "Iberia",
            ["KL"] = "KLM", ["LH"] = "Lufthansa", ["LX"] = "SWISS", ["PS"] = "Ukraine International Airlines",
            ["SU"] = "Aeroflot", ["TK"] = "Turkish Airlines", ["U2"] = "easyJet", ["UA"] = "United Airlines",
            ["6E"] = "IndiGo",
        };

        static readonly List<ScheduledFlight> flights = Parse();

        public static IReadOnlyList<ScheduledFlight> Flights => flights;

        static List<ScheduledFlight> Parse()
        {
            var list = new List<ScheduledFlight>();
            foreach (var line in Lines)
            {
                var f = line.Split(' ');
                var times = f[5].Split('/');
                int number = int.Parse(f[1], CultureInfo.InvariantCulture);
                for (int way = 0; way < 2; way++)
                {
                    var departures = times[way].Split(',');
                    for (int i = 0; i < departures.Length; i++)
                        list.Add(new ScheduledFlight
                        {
                            Carrier = f[0],
                            Number = (number + 2 * i + way).ToString(CultureInfo.InvariantCulture),
                            From = way == 0 ? f[2] : f[3],
                            To = way == 0 ? f[3] : f[2],
                            Days = f[4],
                            Departs = TimeSpan.Parse(departures[i], CultureInfo.InvariantCulture),
                            Duration = TimeSpan.Parse(f[6], CultureInfo.InvariantCulture),
                            Stops = int.Parse(f[7], CultureInfo.InvariantCulture),
                            Fare = decimal.Parse(f[8], CultureInfo.InvariantCulture),
                        });
                }
            }
            return list;
        }

        static Leg On(ScheduledFlight flight, DateTime date)
        {
            var departure = date.Date + flight.Departs;
            return new Leg { Flight = flight, Departure = departure, Arrival = departure + flight.Duration };
        }

        /// <summary>The journeys from <paramref name="from"/> to <paramref name="to"/> leaving on <paramref name="date"/>,
        /// cheapest first: direct flights, and (unless <paramref name="nonStop"/>) two flights with a change of
        /// one to eight hours at a hub. None when the timetable doesn't fly the route.</summary>
        public static List<Journey> Find(string from, string to, DateTime date, bool nonStop)
        {
            var journeys = new List<Journey>();
            foreach (var first in flights.Where(f => Same(f.From, from) && f.FliesOn(date)))
            {
                var leg = On(first, date);
                if (Same(first.To, to))
                {
                    if (!nonStop || first.Stops == 0)
                        journeys.Add(new Journey { Legs = { leg } });
                    continue;
                }
                if (nonStop)
                    continue;
                foreach (var second in flights.Where(f => Same(f.From, first.To) && Same(f.To, to)))
                    foreach (var day in new[] { leg.Arrival.Date, leg.Arrival.Date.AddDays(1) })
                    {
                        if (!second.FliesOn(day))
                            continue;
                        var next = On(second, day);
                        var change = next.Departure - leg.Arrival;
                        if (change >= TimeSpan.FromHours(1) && change <= TimeSpan.FromHours(8))
                            journeys.Add(new Journey { Legs = { leg, next } });
                    }
            }
            return journeys.OrderBy(j => j.Fare).ThenBy(j => j.Departure).ToList();
        }

        /// <summary>What a provider offers for a one-way trip (<paramref name="back"/> null: each journey alone) or a
        /// round trip (each outbound journey with each return journey leaving after it lands), cheapest first, at most
        /// <paramref name="limit"/>. None when the timetable doesn't fly the route on those days.</summary>
        public static List<Journey[]> Itineraries(string from, string to, DateTime departure, DateTime? back, bool nonStop, bool nonStopBack, int limit = 40)
        {
            var outbound = Find(from, to, departure, nonStop);
            if (back == null)
                return outbound.Take(limit).Select(j => new[] { j }).ToList();
            var inbound = Find(to, from, back.Value, nonStopBack);
            return outbound.SelectMany(o => inbound.Where(i => i.Departure > o.Arrival).Select(i => new[] { o, i }))
                .OrderBy(t => t.Sum(j => j.Fare)).ThenBy(t => t[0].Departure).Take(limit).ToList();
        }

        /// <summary>What the passengers pay, in dollars, for one journey in a cabin: children pay three quarters
        /// of an adult's fare; premium economy (W), business (C/J) and first (F/P) cost more than economy.</summary>
        public static decimal Price(Journey journey, int adults, int children, string cabin)
        {
            decimal factor = (cabin ?? "").ToUpperInvariant() switch
            {
                "W" or "PREMIUM_ECONOMY" => 1.6m,
                "C" or "J" or "B" or "BUSINESS" => 3m,
                "F" or "P" or "FIRST" => 5m,
                _ => 1m,
            };
            return Math.Round(journey.Fare * factor * (adults + children * 0.75m), 2);
        }

        static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    }
}
