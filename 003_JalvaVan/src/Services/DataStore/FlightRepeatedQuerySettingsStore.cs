/*
 * Stores the settings of repeated flight searches, found by the id of the query they belong to.
 * Settings are inserted whole, updated whole by their primary key, or have only the
 * startRemindTwice column changed.
 */
using System.Linq;
using MvvmCrossLib.DataBase;
using JalvaVan.Models.Flight.RepeatedSearch;
using JalvaVan.Services.DataStore.Base;

namespace JalvaVan.Services.DataStore
{
    public class FlightRepeatedQuerySettingsStore : IDataBaseService
    {
        private static readonly SQLite.SQLiteConnection _dbConnection = SQLiteDbConnection.Connection;

        public System.Threading.Tasks.Task CreateTables()
        {
            _dbConnection.CreateTable<FlightRepeatedQuerySettings>();
            return System.Threading.Tasks.Task.FromResult(true);
        }

        public void ClearTable()
        {
            if (SQLiteDbConnection.TableExists<FlightRepeatedQuerySettings>())
            {
                _dbConnection.DeleteAll<FlightRepeatedQuerySettings>();
            }
        }

        /// <summary>
        /// Inserts without checking for an existing row with the same queryId; if duplicates exist,
        /// GetSettingsByQueryId returns whichever row the query yields first.
        /// </summary>
        public void SaveSetting(FlightRepeatedQuerySettings setting)
        {
            _dbConnection.Insert(setting);
        }

        /// <summary>
        /// Returns null when the query has no settings.
        /// </summary>
        public FlightRepeatedQuerySettings GetSettingsByQueryId(int queryId)
        {
            var sql = string.Format("SELECT * FROM flightRepeatedQuerySettings WHERE queryId='{0}'", queryId);
            var settings = _dbConnection.Query<FlightRepeatedQuerySettings>(sql).ToList();
            if (settings == null || settings.Count == 0)
                return null;
            return settings.First();
        }

        public void Update(FlightRepeatedQuerySettings settings)
        {
            // Updates the row matched by the object's primary key, writing all of its mapped
            // columns.
            _dbConnection.Update(settings);
        }

        /// <summary>
        /// Changes only startRemindTwice for the row with settings.Id, leaving the other columns as
        /// stored; the two values are bound to the placeholders in order.
        /// </summary>
        public void UpdateStartRemindTwice(FlightRepeatedQuerySettings settings)
        {
            string sql = "UPDATE flightRepeatedQuerySettings SET startRemindTwice=? WHERE id=?";
            _dbConnection.Execute(sql, settings.StartRemindTwice, settings.Id);
        }
    }
}
