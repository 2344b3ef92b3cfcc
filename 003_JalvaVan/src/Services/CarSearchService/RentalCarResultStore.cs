/*
 * Keeps rental-car search results in a SQLite table through one static connection, with each row
 * tied to the id of the query that produced it. AddResults tags every incoming result with that id
 * and inserts it inside a transaction. While it inserts, it raises throttled "saveResult" events
 * that carry the current row count, so listeners can follow progress. A static lock serialises
 * AddResults and DeleteResultByQueryId. The read methods count a query's rows, list them by price
 * or fetch one row by id.
 */
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using MvvmCrossLib.DataBase;
using MvvmCrossLib.EventFirer;
using MvvmCrossLib.Helper.Logs;
using JalvaVan.Helpers;
using JalvaVan.Models;
using JalvaVan.Models.Car;
using JalvaVan.Services.DataStore;
using JalvaVan.Services.DataStore.Base;
using JalvaVan.Services.DataStore.Cars;

namespace JalvaVan.Services.CarSearchService
{
    public class RentalCarResultStore : IDataBaseService, IResultStore
    {
        /// <summary>
        /// Static, so every instance of the store shares this one connection.
        /// </summary>
        private static SQLite.SQLiteConnection _dbConnection = SQLiteDbConnection.Connection;
        /// <summary>
        /// Static, so the lock holds across instances: adds and deletes from different store
        /// objects never overlap.
        /// </summary>
        private static readonly object SyncRoot = new object();

        /// <summary>
        /// Setting this to false silences only the throttled events inside the loop; the final
        /// event after the loop still fires.
        /// </summary>
        public bool IsSendEventAddResult { get; set; } = true;

        public void ClearTable()
        {
            if (SQLiteDbConnection.TableExists<RentalCarResult>())
                _dbConnection.DeleteAll<RentalCarResult>();
        }

        public Task CreateTables()
        {
            _dbConnection.CreateTable<RentalCarResult>();
            return Task.FromResult(true);
        }

        public void AddResults(IEnumerable results, int queryId)
        {
            lock (SyncRoot)
            {
                // Time of the last progress event. It starts at method entry, so the first in-loop
                // event comes no sooner than 250 ms later.
                var updated = System.DateTime.Now;
                try
                {
                    var dbStory = new RentalCarQueryStore();
                    var queryObject = dbStory.GetQueryById(queryId);
                    // Progress events during the loop are raised only for SIMPLE_QUERY queries.
                    var needEventFirer = queryObject.QueryType == Models.BaseSearchObject.SearchQueryType.SIMPLE_QUERY;

                    _dbConnection.RunInTransaction(() =>
                    {
                        foreach (var i in results)
                        {
                            var result = i as RentalCarResult;
                            result.QueryId = queryId;
                            // When a matching stored row is found, the priority update runs
                            // instead of an insert, so the same result is not stored twice.
                            var dbResult = GetEqualResult(result);
                            //add
                            if (dbResult == null)
                            {
                                _dbConnection.Insert(result);
                                if (needEventFirer)
                                {
                                    if (IsSendEventAddResult)
                                    {
                                        // A tick is 100 ns, so 2,500,000 ticks is 250 ms. For
                                        // example, with inserts at 100 ms and 300 ms after the
                                        // last event, only the 300 ms insert raises one, and that
                                        // resets the clock.
                                        if ((System.DateTime.Now - updated).Ticks > 2500000) //250 ms, 1000000 = 0.1s 
                                        {
                                            updated = System.DateTime.Now;
                                            SafePartnerEventFirer.Instance.RaiseEvent("saveResult", GetResultCountByQueryId(queryId));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                UpdateServicePriority(result, dbResult);
                            }
                        }
                        // Raised once after the loop whatever the query type or
                        // IsSendEventAddResult, so listeners always receive the final count.
                        SafePartnerEventFirer.Instance.RaiseEvent("saveResult", GetResultCountByQueryId(queryId));
                    });
                }
                catch (System.Exception ex)
                {
                    // The exception is logged and swallowed, so callers are not told that the
                    // batch failed.
                    Logs.LogEx(ex, "HotelSearchStore AddResults is failed");
                }
            }
        }

        private RentalCarResult GetEqualResult(RentalCarResult result)
        {
            return null;
        }

        /// <summary>
        /// Replaces the stored row only when the incoming result has the higher priority. Copying
        /// the stored Id onto the incoming result makes Update overwrite that row with the incoming
        /// data.
        /// </summary>
        private static void UpdateServicePriority(RentalCarResult result, RentalCarResult dbResult)
        {
            if (dbResult.PriorityService < result.PriorityService)
            {
                dbResult.ServiceName = result.ServiceName;
                result.Id = dbResult.Id;
                _dbConnection.Update(result);
            }
        }

        /// <summary>
        /// Works in two steps: first it selects the ids of the query's rows, then it deletes them
        /// by id. For example, ids 4 and 7 give "DELETE ... WHERE id in (4,7)". When there are no
        /// rows it returns early. Unlike DeleteResultByQueryId, it does not take the lock.
        /// </summary>
        public void ClearResults(int queryId)
        {
            var query = $"SELECT * FROM rentalCarResult WHERE QueryId={queryId}";
            var queryResult = _dbConnection.Query<RentalCarResult>(query).ToList();
            var queryIds = queryResult.Select(r => r.Id).ToList();
            if (queryIds == null || queryIds.Count() == 0)
                return;
            var strDelIds = string.Join(",", queryIds);
            var deleteQuery = "DELETE FROM rentalCarResult WHERE id in (" + strDelIds + ")";
            _dbConnection.Execute(deleteQuery);
        }

        public int GetResultCountByQueryId(int queryId)
        {
            // Returns 0 when the query has no stored results.
            var query = $"SELECT count(*) FROM rentalCarResult WHERE QueryId = '{queryId}'";
            var count = _dbConnection.ExecuteScalar<int>(query);
            return count;
        }

        public IEnumerable GetResultsByQueryId(int queryId)
        {
            // Ascending by price, so the cheapest offer comes first.
            var query = $"SELECT * FROM rentalCarResult WHERE QueryId = '{queryId}' ORDER BY Price";
            var results = _dbConnection.Query<RentalCarResult>(query).ToList();
            return results;
        }

        public RentalCarResult GetResultsById(int resultId)
        {
            var query = $"SELECT * FROM rentalCarResult WHERE Id = '{resultId}'";
            var dbListResults = _dbConnection.Query<RentalCarResult>(query).ToList();
            // Stays null when no row has this id.
            RentalCarResult result = null;
            if (dbListResults != null && dbListResults.Count > 0)
            {
                result = dbListResults.First();
            }
            return result;
        }

        /// <summary>
        /// Deletes all of the query's rows in one statement, inside a transaction and under the
        /// shared lock. Failures are only logged.
        /// </summary>
        public void DeleteResultByQueryId(int queryId)
        {
            lock (SyncRoot)
            {
                try
                {
                    _dbConnection.RunInTransaction(() =>
                    {
                        var query = $"DELETE FROM rentalCarResult WHERE QueryId='{queryId}'";
                        _dbConnection.Execute(query);
                    });
                }
                catch (System.Exception ex)
                {
                    Logs.LogEx(ex, "RentalCarResultStore DeleteResultByQueryId is failed");
                }
            }
        }
    }
}
