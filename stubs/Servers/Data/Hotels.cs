// Part of the remote APIs' stand-in: the one hotel list every hotel provider answers from (the hotel search
// engines and the app's own backend, which keeps the details of the hotels it has stored). A few hotels in
// some of the app's seed cities (003 src/Resources/Sql/city.sql: the city codes and centres are the same).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Servers.Data
{
    /// <summary>A city the hotels are in: its code, the search engine's location id for it and its centre.</summary>
    public sealed class HotelCity
    {
        public string Code;
        public int LocationId;
        public double Lat, Lon;
    }

    /// <summary>One hotel: the engine's id, its city, stars, guest rating (1..10), place, nightly price of a
    /// room for two in dollars, its facts and amenities, how many photos it has, and whether the app's
    /// backend has stored its details.</summary>
    public sealed class Hotel
    {
        public int Id;
        public HotelCity City;
        public string Name, Address, Opened, Renovated, CheckIn, CheckOut;
        public int Stars, Rating, Floors, Rooms, Photos;
        public double Lat, Lon;
        public decimal Nightly;
        public string[] Amenities;
        public bool Stored;

        /// <summary>The id the second provider (Amadeus) knows the hotel by.</summary>
        public int AmadeusId => 90000 + Id;

        /// <summary>Miles from its city's centre, to one place.</summary>
        public double Distance => Math.Round(Hotels.Miles(Lat, Lon, City.Lat, City.Lon), 1);
    }

    public static class Hotels
    {
        public static readonly IReadOnlyList<HotelCity> Cities = new[]
        {
            new HotelCity { Code = "NYC", LocationId = 1001, Lat = 40.7128, Lon = -74.006 },
            new HotelCity { Code = "LON", LocationId = 1023, Lat = 51.5074, Lon = -0.1278 },
            new HotelCity { Code = "PAR", LocationId = 1025, Lat = 48.8566, Lon = 2.3522 },
            new HotelCity { Code = "BER", LocationId = 1027, Lat = 52.52, Lon = 13.405 },
        };

        /// <summary>Amenity names by key, in English and Russian (other languages get English).</summary>
        static readonly Dictionary<string, (string En, string Ru)> amenities = new Dictionary<string, (string, string)>
        {
            ["wifi"] = ("Free Wi-Fi", "Бесплатный Wi-Fi"), ["parking"] = ("Parking", "Парковка"), ["pool"] = ("Swimming pool", "Бассейн"),
            ["gym"] = ("Fitness centre", "Фитнес-центр"), ["spa"] = ("Spa", "Спа"), ["restaurant"] = ("Restaurant", "Ресторан"),
            ["bar"] = ("Bar", "Бар"), ["breakfast"] = ("Breakfast", "Завтрак"), ["shuttle"] = ("Airport shuttle", "Трансфер"),
            ["pets"] = ("Pets allowed", "Можно с животными"),
        };

        // id city name | stars rating | address | lat lon | nightly floors rooms opened renovated check-in check-out | amenities | photos stored
        static readonly string[] Lines =
        {
            "2101 NYC Hudson Park Hotel|4 8|356 W 58th St, New York|40.7681 -73.9850|289 22 310 1931 2015 15:00 11:00|wifi gym restaurant bar|4 yes",
            "2102 NYC Bowery Lane Inn|3 7|230 Bowery, New York|40.7228 -73.9931|179 8 96 1998 0 14:00 12:00|wifi breakfast|3 yes",
            "2103 NYC Midtown Grand|5 9|768 5th Ave, New York|40.7644 -73.9745|545 19 282 1907 2017 16:00 12:00|wifi pool gym spa restaurant bar|5 yes",
            "2104 NYC Queens Plaza Lodge|2 6|29-11 Queens Plaza N, Long Island City|40.7506 -73.9383|119 6 74 2009 0 15:00 11:00|wifi parking|2 no",
            "2301 LON Covent Garden House|4 8|10 Monmouth St, London|51.5138 -0.1268|262 7 58 1886 2012 15:00 11:00|wifi restaurant bar|4 yes",
            "2302 LON Thames Bank Hotel|3 7|1 Westminster Bridge Rd, London|51.5010 -0.1160|181 10 230 1970 2008 14:00 11:00|wifi breakfast gym|3 yes",
            "2303 LON Kensington Gardens Hotel|5 9|1 Kensington Ct, London|51.5016 -0.1890|420 6 150 1902 2019 15:00 12:00|wifi spa restaurant bar shuttle|5 yes",
            "2501 PAR Hotel Rive Gauche|3 8|15 Rue Jacob, Paris|48.8556 2.3339|165 5 34 1920 2011 15:00 12:00|wifi breakfast|3 yes",
            "2502 PAR Opera Lumiere|4 9|4 Rue Scribe, Paris|48.8712 2.3306|248 7 120 1862 2016 15:00 12:00|wifi restaurant bar gym|4 yes",
            "2503 PAR Palais Vendome|5 9|15 Place Vendome, Paris|48.8675 2.3294|690 6 142 1898 2016 15:00 12:00|wifi pool spa restaurant bar|5 yes",
            "2504 PAR Gare du Nord Express|2 6|31 Rue de Dunkerque, Paris|48.8805 2.3540|98 6 60 1975 0 14:00 11:00|wifi pets|2 no",
            "2701 BER Spree Ufer Hotel|3 8|Friedrichstr. 103, Berlin|52.5222 13.3870|132 8 170 1994 2013 15:00 11:00|wifi breakfast bar|3 yes",
            "2702 BER Tiergarten Residenz|4 9|Potsdamer Platz 3, Berlin|52.5096 13.3759|198 11 220 1998 2018 15:00 12:00|wifi gym spa parking|4 yes",
            "2703 BER Alexanderplatz Hostel|1 6|Alexanderstr. 7, Berlin|52.5219 13.4132|54 5 80 2004 0 14:00 10:00|wifi|1 no",
        };

        public static readonly IReadOnlyList<Hotel> All = Lines.Select(Parse).ToList();

        static Hotel Parse(string line)
        {
            var parts = line.Split('|');
            var head = parts[0].Split(' ', 3);
            var rated = parts[1].Split(' ');
            var at = parts[3].Split(' ');
            var facts = parts[4].Split(' ');
            var tail = parts[6].Split(' ');
            double Number(string s) => double.Parse(s, CultureInfo.InvariantCulture);
            return new Hotel
            {
                Id = int.Parse(head[0]), City = Cities.First(c => c.Code == head[1]), Name = head[2],
                Stars = int.Parse(rated[0]), Rating = int.Parse(rated[1]), Address = parts[2], Lat = Number(at[0]), Lon = Number(at[1]),
                Nightly = decimal.Parse(facts[0], CultureInfo.InvariantCulture), Floors = int.Parse(facts[1]), Rooms = int.Parse(facts[2]),
                Opened = facts[3], Renovated = facts[4], CheckIn = facts[5], CheckOut = facts[6],
                Amenities = parts[5].Split(' '), Photos = int.Parse(tail[0]), Stored = tail[1] == "yes",
            };
        }

        /// <summary>The hotels of a city code (none for a city not listed).</summary>
        public static List<Hotel> In(string cityCode) => All.Where(h => string.Equals(h.City.Code, cityCode, StringComparison.OrdinalIgnoreCase)).ToList();

        /// <summary>A stay in dollars: the nightly price per room and night, and a quarter of it more per night for
        /// each guest past two in a room.</summary>
        public static decimal Price(Hotel hotel, int nights, int guests, int rooms)
        {
            rooms = Math.Max(rooms, 1);
            int extraGuests = Math.Max(0, guests - 2 * rooms);
            return Math.Round(hotel.Nightly * nights * (rooms + extraGuests * 0.25m), 2);
        }

        /// <summary>Nights between two yyyy-MM-dd dates; 0 when either is missing or check-out is not later.</summary>
        public static int Nights(string checkIn, string checkOut) =>
            DateTime.TryParseExact(checkIn, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var from)
            && DateTime.TryParseExact(checkOut, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var to)
            && to > from ? (to - from).Days : 0;

        /// <summary>The amenities' names in a language.</summary>
        public static List<string> AmenityNames(Hotel hotel, string language) =>
            hotel.Amenities.Select(a => language == "ru" ? amenities[a].Ru : amenities[a].En).ToList();

        /// <summary>Great-circle distance in miles.</summary>
        public static double Miles(double lat1, double lon1, double lat2, double lon2)
        {
            double Radians(double degrees) => degrees * Math.PI / 180;
            var a = Math.Pow(Math.Sin(Radians(lat2 - lat1) / 2), 2) + Math.Cos(Radians(lat1)) * Math.Cos(Radians(lat2)) * Math.Pow(Math.Sin(Radians(lon2 - lon1) / 2), 2);
            return 3958.8 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }
    }
}
