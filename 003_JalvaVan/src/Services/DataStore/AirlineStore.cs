/*
 * Keeps a SQLite table of airlines. It is seeded once from an SQL script embedded in the assembly
 * and later extended with airlines that arrive at runtime. CreateTables creates the table and,
 * only when it is empty, runs each statement of the script inside one transaction. Lookups by code
 * use a parameterised query and take the first match, returning null, "" or -1 when nothing
 * matches. SaveAirlines adds only codes that are not stored yet, all in one transaction under a
 * static lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCrossLib.Helper.Logs;
using JalvaVan.Models;

namespace JalvaVan.Services.DataStore
{
    public class AirlineStore : IDataBaseService
    {
        #region Fields

        private static SQLite.SQLiteConnection _dbConnection = MvvmCrossLib.DataBase.SQLiteDbConnection.Connection;
        private static readonly object SyncRoot = new object();

        #endregion

        #region Public Methods

        public Task CreateTables()
        {
            _dbConnection.CreateTable<Airline>();
            try
            {
                _dbConnection.BeginTransaction();
                // The script runs only while the table is empty, so later startups do not insert
                // its rows again.
                if (_dbConnection.ExecuteScalar<int>("SELECT Count(*) FROM airline") <= 0)
                {
                    string sql;
                    using (var steam = new StreamReader(typeof(JalvaVan.App).GetTypeInfo().Assembly.GetManifestResourceStream("JalvaVan.Resources.Sql.airline.sql")))
                    {
                        sql = steam.ReadToEnd();
                    }
                    // Each ';'-separated piece runs as its own statement. CRLF pairs are removed,
                    // and blank pieces, such as the one after the final ';', are skipped.
                    var commands = sql.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var item in commands)
                    {
                        var cleanItem = item.Replace("\r\n", string.Empty);
                        if (!string.IsNullOrWhiteSpace(cleanItem))
                            _dbConnection.Execute(cleanItem);
                    }
                }
                // Commits the seed only if every statement succeeded.
                _dbConnection.Commit();
                return Task.FromResult(true);
            }
            catch (Exception ex)
            {
                // On any failure the whole seed is rolled back and logged. The method still
                // returns a completed task, so startup carries on with an empty table.
                _dbConnection.Rollback();
                Logs.LogEx(ex, "AirlineStore CreateTables is failed", true);
            }
            return Task.FromResult(true);
        }

        public void ClearTable()
        {
            if (MvvmCrossLib.DataBase.SQLiteDbConnection.TableExists<Airline>())
                _dbConnection.DeleteAll<Airline>();
        }

        public string GetNameByCode(string code)
        {
            var airline = GetAirlineByCode(code);
            var name = airline?.AirlineName;
            // Returns an empty string both for an unknown code and for an airline whose name is
            // null.
            return name ?? "";
        }

        public Airline GetAirlineByCode(string code)
        {
            var query = "SELECT * FROM airline WHERE code=?";
            var dbListAirlines = _dbConnection.Query<Airline>(query, code);
            // If several rows share a code, the first one returned is used.
            if (dbListAirlines == null || dbListAirlines.Count == 0)
                return null;
            return dbListAirlines.First();
        }

        /// <summary>
        /// save airlines from ContryData 
        /// ex: 
        /// airlines: [{id: "KT", name: "Kin Tong Airlines", companyName: "Kin Tong Airlines"},{id: "AA", name: "American Airlines", companyName: "American Eagle Airlines"}],
        /// </summary>
        /// <param name="airlines"></param>
        public void SaveAirlines(List<Airline> airlines)
        {
            lock (SyncRoot)
            {
                try
                {
                    _dbConnection.RunInTransaction(() =>
                    {
                        foreach (var airline in airlines)
                        {
                            // Each insert runs on the same connection inside the open transaction,
                            // so a code that appears twice in the list is stored only once.
                            SaveAirline(airline);
                        }
                    });
                }
                catch (System.Exception ex)
                {
                    // A failure rolls back the whole batch, not just the airline that failed.
                    Logs.LogEx(ex, "AirlineStore SaveAirlines is failed");
                }
            }
        }

        /// <summary>
        /// Saves the airline if its code is not stored yet.
        /// </summary>
        /// <param name="airline"></param>
        public void SaveAirline(Airline airline)
        {
            // A code that already exists is left as it is, even when the incoming name differs.
            if (!IsExistCodeAirline(airline))
            {
                _dbConnection.Insert(airline);
                Logs.LogInfo($"New Airline with code:{airline.Code}, name:{airline.AirlineName}, altername={airline.CompanyName}", true);
            }
        }

        private bool IsExistCodeAirline(Airline airline)
        {
            var rez = GetAirlineByCode(airline.Code) != null;
            return rez;
        }

        public Airline GetAirlineById(int carrierId)
        {
            var query = $"SELECT * FROM airline WHERE id='{carrierId}'";
            var dbListAirlines = _dbConnection.Query<Airline>(query);
            if (dbListAirlines == null || dbListAirlines.Count == 0)
                return null;
            return dbListAirlines.First();
        }

        public int GetIdByCode(string code)
        {
            var query = "SELECT * FROM airline WHERE code=?";
            var dbListAirlines = _dbConnection.Query<Airline>(query, code);
            // -1 signals an unknown code.
            if (dbListAirlines == null || dbListAirlines.Count == 0)
                return -1;
            return dbListAirlines.First().Id;
        }

        #endregion
    }
}
