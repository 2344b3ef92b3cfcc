/*
 * Stores the settings for repeated hotel searches in a SQLite table, each row tied to a query
 * through queryId. Rows are inserted whole, read by query id, and updated either whole or through
 * the single startRemindTwice column. CreateTables has to run before the other calls can reach the
 * table.
 */
using System.Linq;
using MvvmCrossLib.DataBase;
using SQLite;
using JalvaVan.Models.Hotels.RepeatedSearch;

namespace JalvaVan.Services.DataStore.Hotels
{
    public class HotelsRepeatedQuerySettingsStore : IDataBaseService
    {
        private static SQLiteConnection _dbConnection = SQLiteDbConnection.Connection;

        public System.Threading.Tasks.Task CreateTables()
        {
            _dbConnection.CreateTable<HotelsRepeatedQuerySettings>();
            return System.Threading.Tasks.Task.FromResult(true);
        }

        public void ClearTable()
        {
            if (SQLiteDbConnection.TableExists<HotelsRepeatedQuerySettings>())
            {
                _dbConnection.DeleteAll<HotelsRepeatedQuerySettings>();
            }
        }

        public void SaveSetting(HotelsRepeatedQuerySettings setting)
        {
            _dbConnection.Insert(setting);
        }


        public HotelsRepeatedQuerySettings GetSettingsByQueryId(int queryId)
        {
            // If several rows share a queryId, only the first one the query returns is used; none
            // gives null.
            string text = "SELECT * FROM hotelsRepeatedQuerySettings WHERE queryId=?";
            var list = (from entry in _dbConnection.Query<HotelsRepeatedQuerySettings>(text, queryId)
                        select entry).ToList();
            if (list == null || list.Count == 0)
            {
                return null;
            }
            return list.First();
        }

        public void Update(HotelsRepeatedQuerySettings settings)
        {
            _dbConnection.Update(settings);
        }

        public void UpdateStartRemindTwice(HotelsRepeatedQuerySettings settings)
        {
            // Writes just the startRemindTwice column of the row with this Id and leaves every
            // other stored setting as it is.
            string query = "UPDATE hotelsRepeatedQuerySettings SET startRemindTwice=? WHERE id=?";
            _dbConnection.Execute(query, new object[]
            {
                settings.StartRemindTwice,
                settings.Id
            });
        }
    }
}
