/*
 * Persists TravelAssistantRentalCarQuerySettings rows and reads them back by query id. SaveSetting
 * always inserts, so changes to an existing row go through Update or UpdateStartRemindTwice, which
 * find the row by Id.
 */
using MvvmCrossLib.DataBase;
using System.Linq;
using System.Threading.Tasks;
using JalvaVan.Models.RentalCar.TravellAssistant;

namespace JalvaVan.Services.DataStore.Cars
{
    public class RentalCarTravelAssistanQuerySettingsStore : IDataBaseService
    {
        private static SQLite.SQLiteConnection _dbConnection = SQLiteDbConnection.Connection;

        public Task CreateTables()
        {
            _dbConnection.CreateTable<TravelAssistantRentalCarQuerySettings>();
            return Task.FromResult(true);
        }

        public void ClearTable()
        {
            if (SQLiteDbConnection.TableExists<TravelAssistantRentalCarQuerySettings>())
            {
                _dbConnection.DeleteAll<TravelAssistantRentalCarQuerySettings>();
            }
        }

        public void SaveSetting(TravelAssistantRentalCarQuerySettings setting)
        {
            _dbConnection.Insert(setting);
        }

        /// <summary>
        /// Returns the first row whose queryId matches the given id, or null when there is none.
        /// </summary>
        public TravelAssistantRentalCarQuerySettings GetSettingsByQueryId(int queryId)
        {
            string sqlExpression = string.Format("SELECT * FROM TravelAssistantRentalCarQuerySettings WHERE queryId='{0}'", queryId);
            var settings = _dbConnection.Query<TravelAssistantRentalCarQuerySettings>(sqlExpression).ToList();
            if (settings == null || settings.Count == 0)
            {
                return null;
            }
            else
            {
                return settings.First();
            }
        }

        public void Update(TravelAssistantRentalCarQuerySettings settings)
        {
            _dbConnection.Update(settings);
        }

        /// <summary>
        /// Writes only the StartRemindTwice column of the row with settings.Id. Other columns keep
        /// their stored values even if the object's fields differ.
        /// </summary>
        public void UpdateStartRemindTwice(TravelAssistantRentalCarQuerySettings settings)
        {
            string sqlExpression = "UPDATE TravelAssistantRentalCarQuerySettings SET startRemindTwice=? WHERE id=?";
            _dbConnection.Execute(sqlExpression, settings.StartRemindTwice, settings.Id);
        }
    }
}
