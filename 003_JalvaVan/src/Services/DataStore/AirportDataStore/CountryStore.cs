/*
 * Owns the country table. It seeds the table once from the embedded country.sql when it is empty,
 * maps country ids to names and codes, and maps codes back to ids. CityStore calls these lookups
 * with a City's IdCountry. Each lookup runs its own query on the static connection: a missing id
 * gives an empty string, and a missing code gives -1.
 */
using MvvmCrossLib.DataBase;
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using JalvaVan.Models.Flight.AirportModels;
using MvvmCrossLib.Helper.Logs;
using System.Collections.Generic;
using System.Linq;

namespace JalvaVan.Services.DataStore.AirportDataStore
{
    public class CountryStore : IDataBaseService
    {
        private static SQLite.SQLiteConnection _dbConnection = SQLiteDbConnection.Connection;
        /// <summary>
        /// Seeds inside one transaction. A failure rolls back the inserts, is logged and completes
        /// the task with false, so the empty table is seeded again on the next call.
        /// </summary>
        public Task CreateTables()
        {
            _dbConnection.CreateTable<Country>();
            string line = "";
            try
            {
                _dbConnection.BeginTransaction();
                var countriesCount = _dbConnection.ExecuteScalar<int>("SELECT Count(*) FROM Country");
                if (countriesCount <= 0)
                {
                    var assembly = typeof(App).GetTypeInfo().Assembly;
                    Stream stream = assembly.GetManifestResourceStream("JalvaVan.Resources.Sql.country.sql");

                    string text;
                    using (var reader = new System.IO.StreamReader(stream))
                    {
                        text = reader.ReadToEnd();
                    }
                    // Semicolons split the script into statements. CRLF pairs are removed and
                    // blank pieces are skipped before each Execute.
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
                Logs.LogEx(lExc, "CountryStore CreateTables is failed", false);
            }

            return Task.FromResult(false);
        }

        public void ClearTable()
        {
            if (SQLiteDbConnection.TableExists<Country>())
            {
                _dbConnection.DeleteAll<Country>();
            }
        }

        /// <summary>
        /// Returns "" for an unknown id, so callers can build labels without null checks.
        /// </summary>
        public string GetNameById(int idCountry)
        {
            var country = GetCountryById(idCountry);
            if (country == null)
            {
                return "";
            }
            return country.Name;
        }

        public string GetCodeById(int idCountry)
        {
            var country = GetCountryById(idCountry);
            if (country == null)
            {
                return "";
            }
            return country.Code;
        }

        /// <summary>
        /// The int id is formatted straight into the SQL. The first matching row is returned, or
        /// null when there is none.
        /// </summary>
        private Country GetCountryById(int id)
        {
            string sqlExpression = String.Format($"Select * From country Where id={id}");
            var countries = _dbConnection.Query<Country>(sqlExpression);
            if (countries.Count() == 0)
            {
                return null;
            }
            return countries.First();
        }

        /// <summary>
        /// The code is bound as a parameter and compared with =. The first matching row's Id is
        /// returned, or -1 if there is none.
        /// </summary>
        public int GetIdByCode(string code)
        {
            string sqlExpression = "Select * From country Where code=?";
            List<Country> countries = _dbConnection.Query<Country>(sqlExpression, code);
            if (countries.Count() == 0)
            {
                return -1;
            }
            return countries.First().Id;
        }
    }
}
