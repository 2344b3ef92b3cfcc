/*
 * Stores the trips of flight queries, each row linked to its query by QueryId. Saving stamps each
 * trip with the query id and inserts the whole batch under a lock and within a transaction. Reads
 * and deletes select rows by queryId.
 */
using System.Collections.Generic;
using System.Linq;
using MvvmCrossLib.DataBase;
using JalvaVan.Models;
using JalvaVan.Services.DataStore.Base;

namespace JalvaVan.Services.DataStore
{
    public class FlightQueryTripStore : IDataBaseService
    {
        private static readonly SQLite.SQLiteConnection _dbConnection = SQLiteDbConnection.Connection;
        /// <summary>
        /// A static lock shared by every instance, so saves from different store objects are
        /// serialized as well.
        /// </summary>
        private static readonly object SyncRoot = new object();

        public System.Threading.Tasks.Task CreateTables()
        {
            _dbConnection.CreateTable<FlightQueryTrip>();
            return System.Threading.Tasks.Task.FromResult(true);
        }

        public void ClearTable()
        {
            if (SQLiteDbConnection.TableExists<FlightQueryTrip>())
            {
                _dbConnection.DeleteAll<FlightQueryTrip>();
            }
        }

        public void SaveQueryTrips(List<FlightQueryTrip> trips, int queryId)
        {
            lock (SyncRoot)
            {
                // The transaction makes the batch all-or-nothing, so a query never keeps only some
                // of its trips.
                _dbConnection.RunInTransaction(() =>
                {
                    foreach (var trip in trips)
                    {
                        // Changes the caller's trip objects in place, setting their QueryId.
                        trip.QueryId = queryId;
                        _dbConnection.Insert(trip);
                    }
                });
            }
        }

        /// <summary>
        /// Returns null rather than an empty list when the query has no trips, and callers check
        /// for null.
        /// </summary>
        public List<FlightQueryTrip> GetTripsByQueryId(int queryId)
        {
            var sql = string.Format("SELECT * FROM flightQueryTrip WHERE queryId='{0}'", queryId);
            var trips = _dbConnection.Query<FlightQueryTrip>(sql).ToList();
            if (trips == null || trips.Count == 0)
                return null;
            return trips;
        }

        /// <summary>
        /// Removes every trip of the query; when there are none, nothing changes.
        /// </summary>
        public void DeleteFromQueryId(int queryId)
        {
            var sql = string.Format("DELETE FROM flightQueryTrip WHERE queryId='{0}'", queryId);
            _dbConnection.Execute(sql);
        }


    }
}
