/*
 * Owns the state table, seeded once from the embedded state.sql when it is empty, and converts
 * between state ids, codes and names for CityStore. A lookup by id returns an empty code when no
 * row matches, and lookups by code or name return -1. GetIdByName builds its command with a named
 * parameter through CreateCommand and Bind, while the other lookups pass positional ? arguments to
 * Query.
 */
using MvvmCrossLib.DataBase;
using System.Threading.Tasks;
using JalvaVan.Models.Flight.AirportModels;
using MvvmCrossLib.Helper.Logs;
using System;
using System.Reflection;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace JalvaVan.Services.DataStore.AirportDataStore
{
    public class StateStore : IDataBaseService
    {
        private static SQLite.SQLiteConnection _dbConnection = SQLiteDbConnection.Connection;
        /// <summary>
        /// Creates the table, seeds it only when Count(*) is zero, and commits. Any exception rolls
        /// back, is logged and yields a completed false task.
        /// </summary>
        public Task CreateTables()
        {
            _dbConnection.CreateTable<State>();
            try
            {
                _dbConnection.BeginTransaction();
                var statesCount = _dbConnection.ExecuteScalar<int>("SELECT Count(*) FROM State");
                if (statesCount <= 0)
                {
                    var assembly = typeof(App).GetTypeInfo().Assembly;
                    Stream stream = assembly.GetManifestResourceStream("JalvaVan.Resources.Sql.state.sql");
                    string text;
                    using (var reader = new System.IO.StreamReader(stream))
                    {
                        text = reader.ReadToEnd();
                    }
                    string[] commands = text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string command in commands)
                    {
                        string line = command.Replace("\r\n", string.Empty);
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
                Logs.LogEx(lExc, "StateStory CreateTables is failed", false);
            }

            return Task.FromResult(false);
        }

        public void ClearTable()
        {
            if (SQLiteDbConnection.TableExists<State>())
            {
                _dbConnection.DeleteAll<State>();
            }
        }

        /// <summary>
        /// Returns "" when the id has no row. CityStore.FormatCity reads that as no state and
        /// leaves the state part out.
        /// </summary>
        public string GetCodeById(int idState)
        {
            var state = GetStateById(idState);
            if (state == null)
            {
                return "";
            }
            return state.Code;
        }

        /// <summary>
        /// The int id is formatted into the SQL. The first row is returned, or null when there is
        /// none.
        /// </summary>
        private State GetStateById(int id)
        {
            string sqlExpression = String.Format($"Select * From state Where id={id}");
            var states = _dbConnection.Query<State>(sqlExpression);
            if (states.Count() == 0)
            {
                return null;
            }
            return states.First();
        }

        public int GetIdByCode(string stateCode)
        {
            string sqlExpression = "Select * From state Where code=?";
            List<State> states = _dbConnection.Query<State>(sqlExpression, stateCode);
            if (states.Count() == 0)
            {
                return -1;
            }
            return states.First().Id;
        }

        /// <summary>
        /// Exact name match (= rather than LIKE), with the name bound through CreateCommand.
        /// Returns -1 when no state has that name.
        /// </summary>
        public int GetIdByName(string stateName)
        {

            string sqlExpression = "Select * From state Where name=@stateName";
            var query = _dbConnection.CreateCommand(sqlExpression);
            query.Bind("@stateName", stateName);
            List<State> states = query.ExecuteQuery<State>();
            if (states.Count() == 0)
            {
                return -1;
            }
            return states.First().Id;
        }
    }
}
