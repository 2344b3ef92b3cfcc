/*
 * Holds the city table, seeded once from an embedded city.sql script, and answers city lookups by
 * id, by name prefix and by name with country and state. State and country details come from its
 * own StateStore and CountryStore instances: city-based methods first load the City row by id,
 * then ask those stores using the row's IdState or IdCountry. A missing row gives an empty string,
 * null or -1, depending on the method. FormatCity turns a City into a display label, preferring
 * its Address when one is set and appending an airport code when one is present.
 */
using MvvmCrossLib.DataBase;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using JalvaVan.Models.Flight.AirportModels;
using MvvmCrossLib.Helper.Logs;
using System;
using System.Reflection;
using System.IO;
using JalvaVan.Extensions;

namespace JalvaVan.Services.DataStore.AirportDataStore
{
    public class CityStore : IDataBaseService
    {
        private static SQLite.SQLiteConnection _dbConnection = SQLiteDbConnection.Connection;

        /// <summary>
        /// Same seeding flow as the airport table: create the table, and only if it is empty run
        /// each semicolon-separated statement of city.sql in one transaction. Any error rolls back
        /// and returns a completed false task.
        /// </summary>
        public Task CreateTables()
        {
            _dbConnection.CreateTable<City>();
            string line = "";
            try
            {
                _dbConnection.BeginTransaction();
                var citiesCount = _dbConnection.ExecuteScalar<int>("SELECT Count(*) FROM City");
                if (citiesCount <= 0)
                {
                    var assembly = typeof(App).GetTypeInfo().Assembly;
                    Stream stream = assembly.GetManifestResourceStream("JalvaVan.Resources.Sql.city.sql");
                    string text;
                    using (var reader = new System.IO.StreamReader(stream))
                    {
                        text = reader.ReadToEnd();
                    }
                    string[] commands = text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string command in commands)
                    {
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
                Logs.LogEx(lExc, "CityStore CreateTables is failed", false);
            }

            return Task.FromResult(false);
        }
        /// <summary>
        /// Created with each CityStore, so every instance, including the one inside AirportStore,
        /// has its own CountryStore and StateStore objects.
        /// </summary>
        private CountryStore _countryStore = new CountryStore();
        private StateStore _stateStore = new StateStore();
        public void ClearTable()
        {
            if (SQLiteDbConnection.TableExists<City>())
            {
                _dbConnection.DeleteAll<City>();
            }
        }

        /// <summary>
        /// Runs two queries, the city row and then the state for its IdState. An unknown city gives
        /// "", and an unknown state gives "" from StateStore.GetCodeById.
        /// </summary>
        public string GetStateCodeByCityId(int cityId)
        {
            var city = GetCityById(cityId);
            if (city == null)
            {
                return "";
            }
            return _stateStore.GetCodeById(city.IdState);
        }

        public string GetCountryNameByCityId(int cityId)
        {
            var city = GetCityById(cityId);
            if (city == null)
            {
                return "";
            }
            return _countryStore.GetNameById(city.IdCountry);
        }

        public string GetCountryCodeByCityId(int cityId)
        {
            var city = GetCityById(cityId);
            if (city == null)
            {
                return "";
            }
            return _countryStore.GetCodeById(city.IdCountry);
        }

        public City GetCityById(int id)
        {
            // The int id is interpolated into the SQL text. String.Format gets a string that is
            // already built and has no format items. If more than one row has the id, the first is
            // used.
            string sqlExpression = String.Format($"Select * From city Where id={id}");
            var cities = _dbConnection.Query<City>(sqlExpression);
            if (cities.Count() == 0)
            {
                return null;
            }
            return cities.First();
        }


        public string GetNameById(int cityId)
        {
            var city = GetCityById(cityId);
            if (city == null)
            {
                return "";
            }
            return city.Name;
        }


        /// <summary>
        /// The state code comes from IdState when it is positive, otherwise from a lookup by the
        /// city Id. The country code likewise comes from IdCountry or the city Id, so a City built
        /// without foreign keys still gets codes. A non-empty Address is used as is, whatever the
        /// state code. Example: Name "Lyon", IdState 0, Id 0, IdCountry 3 with code "FR",
        /// AirportCode "LYS" gives "Lyon, FR (LYS)".
        /// </summary>
        public string FormatCity(City city)
        {
            string retVal = "";
            string stateCode = "";
            if (city.IdState > 0)
            {
                stateCode = GetStateCodeByStateId(city.IdState);
            }
            else if (city.Id > 0)
            {
                stateCode = GetStateCodeByCityId(city.Id);
            }

            string countryCode = "";
            if (city.IdCountry > 0)
            {
                countryCode = GetStateCodeByCountryId(city.IdCountry);
            }
            else if (city.Id > 0)
            {
                countryCode = GetCountryCodeByCityId(city.Id);
            }

            if (!string.IsNullOrEmpty(city.Address) && string.IsNullOrEmpty(stateCode))
            {
                retVal = city.Address;
            }
            else if (!string.IsNullOrEmpty(city.Address) && !string.IsNullOrEmpty(stateCode))
            {
                retVal = city.Address;
            }
            else if (string.IsNullOrEmpty(stateCode))
            {
                retVal = $"{city.Name}, {countryCode}";
            }
            else
            {
                retVal = $"{city.Name}, {stateCode}, {countryCode}";
            }

            // The airport code is appended to whichever form was chosen above, including an
            // Address.
            if (!string.IsNullOrEmpty(city.AirportCode))
            {
                retVal = retVal + " (" + city.AirportCode + ")";
            }

            return retVal;
        }

        private string GetStateCodeByStateId(int idState)
        {
            return _stateStore.GetCodeById(idState);
        }

        /// <summary>
        /// Returns the code of country idCountry from CountryStore, or "" when the country is
        /// unknown.
        /// </summary>
        private string GetStateCodeByCountryId(int idCountry)
        {
            return _countryStore.GetCodeById(idCountry);
        }

        /// <summary>
        /// Prefix search on city names after Escape and Trim. Blank input returns an empty list,
        /// and results are sorted by name.
        /// </summary>
        public List<City> FilterCities(string search)
        {
            string escapedString = search.Escape();
            escapedString = escapedString.Trim();
            if (string.IsNullOrEmpty(escapedString))
            {
                return new List<City>();
            }
            string sqlExpression = $"SELECT * FROM city WHERE name LIKE '" + escapedString + "%' ORDER BY name ASC";
            List<City> filteredCities = _dbConnection.Query<City>(sqlExpression);
            return filteredCities.ToList();
        }

        public int GetCountryIdByCode(string countryCode)
        {
            return _countryStore.GetIdByCode(countryCode);
        }

        public int GetStateIdByCode(string stateCode)
        {
            return _stateStore.GetIdByCode(stateCode);
        }

        public int GetStateIdByName(string stateName)
        {
            return _stateStore.GetIdByName(stateName);
        }


        /// <summary>
        /// Matches cities whose name starts with city.Name (the name plus % is bound as a
        /// parameter), with exact IdCountry and IdState, and returns the alphabetically first id,
        /// or -1. Example: "San" matches both "San Diego" and "Santa Ana" and returns the id of
        /// "San Diego", because a space sorts before "t".
        /// </summary>
        public int GetCityId(City city)
        {
            string sqlExpression = "SELECT * FROM city WHERE name LIKE ? AND idCountry=? AND idState=? ORDER BY name ASC";
            var filteredCities = _dbConnection.Query<City>(sqlExpression, city.Name + "%", city.IdCountry, city.IdState);
            if (filteredCities == null || filteredCities.Count == 0)
            {
                return -1;
            }
            return filteredCities.First().Id;
        }
    }
}
