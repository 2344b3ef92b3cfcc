using System.Linq;
using MvvmCrossLib.DataBase;
using JalvaVan.Models.DataBase;
using JalvaVan.Services.DataStore.Base;

namespace JalvaVan.Services.DataStore
{
    public class DataBaseSettingsStore : IDataBaseService
    {

        public System.Threading.Tasks.Task CreateTables()
        {
            _dbConnection.CreateTable<DataBaseSettings>();
            return System.Threading.Tasks.Task.FromResult(InitValue());
        }

        private bool InitValue()
        {
            // Every CreateTables call writes this version value again, whether or not a row
            // already exists.
            var settings = new DataBaseSettings {Name = "version", Value = "1.0.0"};
            SaveSettings(settings);
            return true;
        }

        private void SaveSettings(DataBaseSettings settings)
        {
            // The existence check matches on Name only; the Insert or Update that follows works on
            // the whole object.
            if (IsExistSettings(settings) == false)
            {
                _dbConnection.Insert(settings);
            }
            else
            {
                _dbConnection.Update(settings);
            }
        }

        private bool IsExistSettings(DataBaseSettings settings)
        {
            var sql = "SELECT * FROM dataBaseSettings WHERE name=?";
            var strs = _dbConnection.Query<DataBaseSettings>(sql, settings.Name).ToList();
            if (strs != null && strs.Count > 0)
                return true;
            return false;
        }

        public void ClearTable()
        {
            if (SQLiteDbConnection.TableExists<DataBaseSettings>())
            {
                _dbConnection.DeleteAll<DataBaseSettings>();
            }
        }

        /// <summary>
        /// Returns the Value of the first "version" row, or an empty string when none exists.
        /// </summary>
        public string GetVersion()
        {
            var sql = "SELECT * FROM dataBaseSettings WHERE name='version'";
            var strs = _dbConnection.Query<DataBaseSettings>(sql).ToList();
            if (strs == null || strs.Count() == 0)
                return "";
            return strs.First().Value;
        }

        private static readonly SQLite.SQLiteConnection _dbConnection = SQLiteDbConnection.Connection;
    }
}
