/*
 * Serves airport lookups from a local SQLite airport table and links airports to city, state and
 * country data through a CityStore it owns. CreateTables seeds the table on first run from an
 * embedded SQL script, and the query methods read that table through the connection taken from
 * SQLiteDbConnection.Connection. The search methods run prefix LIKE queries over airport and city
 * names, then put exact code matches first, flagged with FoundByCode. The formatting and city-name
 * methods turn an airport code into its city id, then ask CityStore for names and codes, and
 * return an empty string when the code is unknown.
 */
using MvvmCrossLib.DataBase;
using System.Collections.Generic;
using System.Threading.Tasks;
using JalvaVan.Models;
using MvvmCrossLib.Helper.Logs;
using System;
using System.Linq;
using System.Reflection;
using System.IO;
using Plugin.Settings;
using JalvaVan.Models.Flight.AirportModels;
using JalvaVan.Extensions;

namespace JalvaVan.Services.DataStore.AirportDataStore
{
    public class AirportStore : IDataBaseService
    {
        /// <summary>
        /// Static, so every AirportStore instance uses the one connection read from
        /// SQLiteDbConnection.Connection when the type is initialised.
        /// </summary>
        private static SQLite.SQLiteConnection _dbConnection = SQLiteDbConnection.Connection;

        /// <summary>
        /// Creates the airport table if needed and fills it only when it has no rows, by running
        /// each statement of the embedded airport.sql inside one transaction. The returned task is
        /// already complete: true after the commit. On any exception the inserts are rolled back
        /// and the task is false, so the table stays at zero rows and the next call seeds it again.
        /// </summary>
        public Task CreateTables()
        {
            _dbConnection.CreateTable<Airport>();
            string line = "";
            try
            {
                _dbConnection.BeginTransaction();
                // The row count is the only guard against seeding twice; a table with even one row
                // is left as it is.
                var airportsCount = _dbConnection.ExecuteScalar<int>("SELECT Count(*) FROM airport");
                if (airportsCount <= 0)
                {
                    var assembly = typeof(App).GetTypeInfo().Assembly;
                    Stream stream = assembly.GetManifestResourceStream("JalvaVan.Resources.Sql.airport.sql");

                    string text;
                    using (var reader = new System.IO.StreamReader(stream))
                    {
                        text = reader.ReadToEnd();
                    }
                    // Statements are split on every semicolon. Empty pieces are dropped by the
                    // split option.
                    string[] commands = text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string command in commands)
                    {
                        // Windows line breaks are stripped before a statement runs. Pieces that
                        // are only whitespace, such as text after the last semicolon, are skipped
                        // by the check below.
                        line = command.Replace("\r\n", string.Empty);
                        if (!string.IsNullOrWhiteSpace(line))
                        {
                            _dbConnection.Execute(line);
                        }
                    }
                }
                _dbConnection.Commit();
                return Task.FromResult(true);
            }
            catch (Exception lExc)
            {
                _dbConnection.Rollback();
                Logs.LogEx(lExc, "AirportStore CreateTables is failed", false);
            }

            return Task.FromResult(false);
        }

        /// <summary>
        /// Used to go from an airport's IdCity to the city name, state code and country code.
        /// </summary>
        private CityStore _cityStore = new CityStore();

        /// <summary>
        /// Deletes every airport row but keeps the table, and does nothing if the table was never
        /// created.
        /// </summary>
        public void ClearTable()
        {
            if (SQLiteDbConnection.TableExists<Airport>())
            {
                _dbConnection.DeleteAll<Airport>();
            }
        }

        /// <summary>
        /// Returns exact code matches first, then airports whose name or code starts with the
        /// search text and cities whose name starts with it. City rows come back as Airport objects
        /// with a null Code, which lets callers tell them apart. Any exception is logged and gives
        /// an empty list.
        /// </summary>
        public List<Airport> FilterAirportAndCity(string search, int limit)
        {
            try
            {
                // Escape runs before Trim here, while FilterAirportsByCode trims first. A search
                // that is empty or only spaces returns an empty list without a query.
                string escapedString = search.Escape();
                escapedString = escapedString.Trim();
                if (string.IsNullOrEmpty(escapedString))
                {
                    return new List<Airport>();
                }
                // The SQL UNION removes rows that are duplicated between the two halves, and the
                // outer SELECT sorts the combined set by name, then country code, then state code.
                string sqlExpression = "SELECT * FROM (SELECT id, code, name, country_code ,state_code " +
                                           " FROM airport " +
                                           " WHERE name LIKE '" + escapedString + "%' OR code LIKE '" + escapedString + "%'" +
                                          " UNION " +
                                          " SELECT id, null as code, name, country_code, state_code FROM city " +
                                          " WHERE name LIKE '" + escapedString + "%') " +
                                       $" ORDER BY name, country_code, state_code";
                List<Airport> foundAirports = _dbConnection.Query<Airport>(sqlExpression);
                // Code matches come first. Enumerable.Union then appends the name matches,
                // skipping any that Airport's equality treats as already present.
                return FilterAirportsByCode(search, limit).Union(foundAirports).ToList();
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "AirportStore FilterAirportAndCity is failed", false);
                return new List<Airport>();
            }
        }

        /// <summary>
        /// Works like FilterAirportAndCity but searches airport names only, returns no city rows
        /// and does not catch exceptions.
        /// </summary>
        public List<Airport> FilterAirports(string search, int limit)
        {
            string escapedString = search.Escape();
            escapedString = escapedString.Trim();
            if (string.IsNullOrEmpty(escapedString))
            {
                return new List<Airport>();
            }
            string sqlExpression = $"SELECT * FROM airport WHERE name LIKE '" + escapedString + "%' ORDER BY name ASC";
            List<Airport> foundAirports = _dbConnection.Query<Airport>(sqlExpression);

            return FilterAirportsByCode(search, limit).Union(foundAirports).ToList();
        }

        /// <summary>
        /// Finds airports whose code equals the trimmed, escaped search text, ignoring case, so
        /// "jfk" matches "JFK". Each result is marked FoundByCode = true so callers can tell exact
        /// code hits from name hits.
        /// </summary>
        public List<Airport> FilterAirportsByCode(string search, int limit)
        {

            if (string.IsNullOrEmpty(search))
            {
                return new List<Airport>();
            }

            string escapedString = search.Trim();

            escapedString = escapedString.Escape();
            if (string.IsNullOrEmpty(escapedString))
            {
                return new List<Airport>();
            }

            string sqlExpression = "SELECT * FROM airport WHERE code='" + escapedString + "' COLLATE NOCASE";
            List<Airport> foundAirports = _dbConnection.Query<Airport>(sqlExpression);

            foundAirports.ForEach((a) =>
            {
                a.FoundByCode = true;
            });
            return foundAirports;
        }

        /// <summary>
        /// Builds a label of the form "CODE: name, ST, CC" from the airport's city, leaving out the
        /// state part when the city has no state code. An unknown airport code gives an empty
        /// string. The name argument is used as given and is not read from the table.
        /// </summary>
        public string FormatAirport(string code, string name)
        {
            int idCity = GetCityIdByAirportCode(code);
            if (idCity == -1)
            {
                return "";
            }
            string stateCode = _cityStore.GetStateCodeByCityId(idCity);
            string countryCode = _cityStore.GetCountryCodeByCityId(idCity);
            if (string.IsNullOrEmpty(stateCode))
            {
                return $"{code}: {name}, {countryCode}";
            }
            return $"{code}: {name}, {stateCode}, {countryCode}";
        }

        /// <summary>
        /// Returns -1 as the not-found marker, which FormatAirport and GetCityNameByAirportCode
        /// check before calling CityStore.
        /// </summary>
        private int GetCityIdByAirportCode(string code)
        {
            Airport airport = GetAirportByCode(code);
            if (airport == null)
            {
                return -1;
            }
            return airport.IdCity;
        }

        public string FormatAirportForCode(string code, string name)
        {
            return $"{code} ({name})";
        }

        public string GetAirportNameByCode(string code)
        {
            return GetAirportByCode(code).Name;
        }

        /// <summary>
        /// Matches the code through a bound parameter. When several rows share the code the first
        /// one returned is used, and no rows gives null.
        /// </summary>
        private Airport GetAirportByCode(string code)
        {
            string sqlExpression = "SELECT * FROM airport WHERE code = ?";
            List<Airport> airports = _dbConnection.Query<Airport>(sqlExpression, code);
            if (airports == null || airports.Count() == 0)
            {
                return null;
            }
            return airports.First();
        }

        /// <summary>
        /// Returns "" for an unknown airport code, or "" from CityStore when the city row is
        /// missing.
        /// </summary>
        public string GetCityNameByAirportCode(string originAirportCode)
        {
            int cityId = GetCityIdByAirportCode(originAirportCode);
            if (cityId == -1)
            {
                return "";
            }
            return _cityStore.GetNameById(cityId);
        }

        public string GetCityNameByCityId(int cityId)
        {
            return _cityStore.GetNameById(cityId);
        }

        /// <summary>
        /// Turns each exact code match into its City and sets the airport code on it, so that
        /// CityStore.FormatCity appends the code in parentheses.
        /// </summary>
        public List<City> GetCitiesByAirportCode(string airportCode)
        {
            List<City> cities = new List<City>();
            var airports = FilterAirportsByCode(airportCode,10);
            foreach(Airport airport in airports)
            {
                var city = _cityStore.GetCityById(airport.IdCity);
                city.AirportCode = airport.Code;
                cities.Add(city);
            }
            return cities;
        }
    }
}
