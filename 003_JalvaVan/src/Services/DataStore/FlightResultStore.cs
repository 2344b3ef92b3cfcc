/*
 * Stores flight search results and their trip legs in SQLite, keyed by the query that produced
 * them, and rebuilds them for display. AddResults is the write path. Under a static lock and one
 * transaction, it skips results with a carrier id of -1 or lower, merges duplicates found by
 * GetEqualResult into the stored row, and inserts the rest with TripInfo rows linked by ResultId.
 * Readers load result rows by query and then attach trips. UpdateFullTripsForResults attaches the
 * raw legs with their carriers, while GetTripsResult collapses the legs into one summary leg per
 * TripNumber. All instances share one static connection and lock, and the tables must exist, which
 * CreateTables ensures.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SQLite;
using JalvaVan.Models;
using JalvaVan.Services.DataStore.Base;
using MvvmCrossLib.DataBase;
using MvvmCrossLib.EventFirer;
using MvvmCrossLib.Helper.Logs;

namespace JalvaVan.Services.DataStore
{
    public class FlightResultStore : IDataBaseService, IResultStore
    {
        /// <summary>
        /// Resolves carriers by id when reading and carrier ids by code when writing legs.
        /// </summary>
        private AirlineStore _airlineStore = new AirlineStore();
        /// <summary>
        /// Static, so every store instance uses the same connection, taken once when the class is
        /// first used.
        /// </summary>
        private static SQLiteConnection _dbConnection = SQLiteDbConnection.Connection;

        /// <summary>
        /// Read only in AddResults, together with the query type, to gate the 250 ms timing check.
        /// </summary>
        public bool IsSendEventAddResult { get; set; } = true;

        /// <summary>
        /// Static lock that serialises AddResults and DeleteResultByQueryId across all instances,
        /// since they share one connection.
        /// </summary>
        private static readonly object SyncRoot = new object();

        public Task CreateTables()
        {
            _dbConnection.CreateTable<FlightSearchResult>();
            _dbConnection.CreateTable<TripInfo>();

            return Task.FromResult(true);
        }

        public void ClearTable()
        {
            // The existence checks let ClearTable run before CreateTables; ClearResults makes no
            // such check.
            if (SQLiteDbConnection.TableExists<FlightSearchResult>())
                _dbConnection.DeleteAll<FlightSearchResult>();
            
            if (SQLiteDbConnection.TableExists<TripInfo>())
                _dbConnection.DeleteAll<TripInfo>();
        }

        /// <summary>
        /// Items are cast with as, so an item that is not a FlightSearchResult becomes null and its
        /// dereference throws. The whole transaction then rolls back and the error is logged below.
        /// </summary>
        public void AddResults(IEnumerable results, int queryId)
        {
            var updated = DateTime.Now;

            lock (SyncRoot)
            {
                try
                {
                    var fqs = new FlightQueryStore();
                    var query = fqs.GetQueryById(queryId);

                    var needEventFirer = query.QueryType == Models.BaseSearchObject.SearchQueryType.SIMPLE_QUERY;

                    _dbConnection.RunInTransaction(() =>
                    {
                        foreach (var r in results)
                        {
                            var result = r as FlightSearchResult;
                            // Carrier must be set. Its Id is copied into the stored CarrierId
                            // column, which the duplicate match and the skip check below rely on.
                            result.CarrierId = result.Carrier.Id;
                            result.QueryId = queryId;

                            // For example, a carrier id of -1 means the result is neither inserted
                            // nor merged.
                            if (result.CarrierId <= -1)
                                continue;

                            // A match needs the same price, carrier, cabin class and query id,
                            // plus the same sequence of trip legs.
                            var equalResult = GetEqualResult(result);

                            if (equalResult == null)
                            {
                                // Inserted before its legs because InsertTripInfoByResult reads
                                // result.Id to link each leg.
                                InsertResult(result);
                                InsertTripInfoByResult(result);
                                if (needEventFirer && IsSendEventAddResult)
                                {
                                    if ((DateTime.Now - updated).Ticks > TimeSpan.TicksPerMillisecond * 250)
                                    {
                                        updated = DateTime.Now;
                                    }
                                }
                            }
                            else
                            {
                                // A duplicate is never inserted again; at most its stored row is
                                // overwritten by a higher-priority service.
                                UpdateServicePriority(result, equalResult);
                            }
                        }

                        // Raised once per batch, inside the transaction, with the total stored
                        // count for the query, so earlier batches are included.
                        SafePartnerEventFirer.Instance.RaiseEvent("saveResult",
                            GetResultCountByQueryId(queryId));
                    });
                }
                catch (Exception ex)
                {
                    // Errors are logged and not rethrown, so the caller cannot tell whether the
                    // batch was saved.
                    Logs.LogEx(ex, "FlightSearchStore AddResults is failed");
                }
            }
        }

        private FlightSearchResult GetEqualResult(FlightSearchResult result)
        {
            FlightSearchResult equalDbResult = null;

            // Candidates are narrowed in SQL by four columns; the trip legs are compared in memory
            // below.
            var strQuery = $"SELECT * FROM flightSearchResult WHERE Price='{result.Price}' AND " +
                           $"CarrierId = '{result.CarrierId}' AND " +
                           $"CabinClass = '{result.CabinClass}' AND " +
                           $"QueryId = '{result.QueryId}'";

            foreach (var usersResult in _dbConnection.Query<FlightSearchResult>(strQuery).ToList())
            {
                // Stored rows come back without trips, so their raw legs are loaded in order to
                // compare them leg by leg with the incoming result.
                UpdateFullTripsForResults(usersResult);

                var trips = result.Trips;
                var dbTrips = usersResult.Trips;
                var tripsCount = trips.Count();

                // Different leg counts can never match, for example 2 incoming legs against 3
                // stored legs.
                if (tripsCount != dbTrips.Count())
                    continue;

                bool isEqual = true;

                // Legs at the same index are compared with !=. Any mismatch rules out the
                // candidate, and the first candidate that passes every index is returned.
                for (int i = 0; i < tripsCount; i++)
                {
                    if (trips[i] != dbTrips[i])
                    {
                        isEqual = false;
                    }
                }

                if (isEqual)
                {
                    equalDbResult = usersResult;
                    break;
                }
            }

            return equalDbResult;
        }

        /// <summary>
        /// Acts only when the incoming PriorityService is strictly greater. For example, stored 1
        /// and incoming 3 means the incoming result takes the stored Id and Update writes all its
        /// columns over the stored row. An equal or lower priority leaves the row unchanged.
        /// </summary>
        private static void UpdateServicePriority(FlightSearchResult result, FlightSearchResult dbResult)
        {
            if (dbResult.PriorityService < result.PriorityService)
            {
                dbResult.ServiceName = result.ServiceName;

                result.Id = dbResult.Id;
                _dbConnection.Update(result);
            }
        }

        /// <summary>
        /// Counts the rows stored for one query; AddResults sends this count with its event.
        /// </summary>
        public int GetResultCountByQueryId(int queryId)
        {
            string strQuery = $"SELECT count(*) FROM flightSearchResult WHERE QueryId = '{queryId}'";
            return _dbConnection.ExecuteScalar<int>(strQuery);
        }

        public void ClearResults()
        {
            _dbConnection.DeleteAll<FlightSearchResult>();
            _dbConnection.DeleteAll<TripInfo>();
        }

        /// <summary>
        /// Collects the ids of the query's results and deletes those results and their legs by id
        /// list. For example, ids 4 and 7 give "4,7". With no results, it returns before either
        /// delete runs.
        /// </summary>
        public void ClearResults(int queryId)
        {
            var strQuery = $"SELECT * FROM flightSearchResult WHERE QueryId={queryId}";
            var resultsId = _dbConnection.Query<FlightSearchResult>(strQuery).ToList().Select(r => r.Id).ToList();

            if (resultsId == null || resultsId.Count() == 0)
                return;

            var strIds = String.Join(",", resultsId);

            var querySearchResult = "DELETE FROM flightSearchResult WHERE id in (" + strIds + ")";

            _dbConnection.Execute(querySearchResult);

            var queryTrips = $"DELETE FROM tripInfo WHERE resultId in ({strIds})";

            _dbConnection.Execute(queryTrips);
        }

        /// <summary>
        /// Only results stored for queryId are returned. The second OrderBy replaces
        /// the first rather than adding a tiebreak.
        /// </summary>
        public List<FlightSearchResult> GetResults(int queryId)
        {
            var results = _dbConnection.Table<FlightSearchResult>()
                .Where(res => res.QueryId == queryId)
                .OrderBy(res => res.Price)
                .OrderBy(res => res.DepartureDateTime)
                .ToList();
                
            // The attached trips are summaries, one per TripNumber, not the raw legs.
            UpdateResults(results);

            return results;
        }

        public IEnumerable GetResultsByQueryId(int queryId)
        {
            // Sorts by Price and then DepartureDateTime, unlike GetResults.
            var strQuery = $"SELECT * FROM flightSearchResult WHERE QueryId = '{queryId}' ORDER BY Price, DepartureDateTime";
            
            var results = _dbConnection.Query<FlightSearchResult>(strQuery).ToList();
            
            UpdateResults(results);

            return results;
        }

        /// <summary>
        /// Only result.Id is used. First throws if that row no longer exists, and the returned
        /// object is a fresh copy carrying its carrier and raw legs.
        /// </summary>
        public FlightSearchResult GetResultWithFullInfo(FlightSearchResult result)
        {
            var strQuery = $"SELECT * FROM flightSearchResult WHERE id = '{result.Id}'";
            var fullResult = _dbConnection.Query<FlightSearchResult>(strQuery).ToList().First();

            FillFullInfo(fullResult);

            return fullResult;
        }

        private void FillFullInfo(FlightSearchResult result)
        {
            UpdateCarrierResults(result);
            UpdateFullTripsForResults(result);
        }

        /// <summary>
        /// Attaches one TripInfo per stored leg row, each with its carrier. With no ORDER BY, legs
        /// keep whatever order SQLite returns, and GetEqualResult compares them by index.
        /// </summary>
        private void UpdateFullTripsForResults(FlightSearchResult result)
        {
            var tripStrQuery = $"SELECT * FROM tripInfo WHERE resultId='{result.Id}'";
            var trips = _dbConnection.Query<TripInfo>(tripStrQuery).ToList();

            foreach (var trip in trips)
                trip.Carrier = GetCarrierById(trip.CarrierId);

            result.Trips = trips;
        }

        private void UpdateResults(List<FlightSearchResult> results)
        {
            foreach (var result in results)
            {
                UpdateTripsForResults(result);
            }
        }

        private void UpdateTripsForResults(FlightSearchResult result)
        {
            result.Trips = GetTripsResult(result);
        }

        public void UpdateCarrierResults(FlightSearchResult result)
        {
            result.Carrier = GetCarrierById(result.CarrierId);
        }

        private Airline GetCarrierById(int id)
        {
            return _airlineStore.GetAirlineById(id);
        }

        /// <summary>
        /// For example, two outbound legs with TripNumber 0 and one return leg with TripNumber 1
        /// yield two summary legs.
        /// </summary>
        private List<TripInfo> GetTripsResult(FlightSearchResult result)
        {
            var tripStrQuery = $"SELECT * FROM tripInfo WHERE resultId='{result.Id}'";

            var trips = _dbConnection.Query<TripInfo>(tripStrQuery).ToList()
                .GroupBy(t => t.TripNumber)
                .ToList();

            var tripsResult = new List<TripInfo>();

            foreach (var t in trips)
            {
                var tList = t.ToList();
                var groupTrips = GetGroupTrips(tList, result.Id);
                tripsResult.Add(groupTrips);
            }

            return tripsResult;
        }

        /// <summary>
        /// The first leg supplies departure and flight number, and the last supplies arrival. Stops
        /// is the number of legs minus one, so 3 legs give "2". Carrier and TripNumber are left
        /// unset on the summary.
        /// </summary>
        private TripInfo GetGroupTrips(List<TripInfo> trips, int resultId)
        {
            var firstTrip = trips.First();
            var lastTrip = trips.Last();
            var countStops = 0;

            if (trips.Count > 0)
                countStops = trips.Count - 1;

            return new TripInfo()
            {
                DepartureAirport = firstTrip.DepartureAirport,
                ArrivalAirport = lastTrip.ArrivalAirport,
                DepartureDateTime = firstTrip.DepartureDateTime,
                ArrivalDateTime = lastTrip.ArrivalDateTime,
                Stops = countStops.ToString(),
                Duration = GetDurationTrips(trips),
                ResultId = resultId,
                FlightNumber = firstTrip.FlightNumber
            };
        }

        /// <summary>
        /// Each Duration string is parsed as an int, so non-numeric text throws FormatException.
        /// For example, "90" and "45" give "135".
        /// </summary>
        private string GetDurationTrips(List<TripInfo> trips)
        {
            var duration = 0;

            foreach (var trip in trips)
            {
                duration += int.Parse(trip.Duration);
            }

            return duration.ToString();
        }

        private int InsertResult(FlightSearchResult result)
        {
            return _dbConnection.Insert(result);
        }

        /// <summary>
        /// result.Id must already be set. Each leg's CarrierId is looked up from its own carrier
        /// code rather than copied from the result.
        /// </summary>
        private void InsertTripInfoByResult(FlightSearchResult result)
        {
            foreach (var trip in result.Trips)
            {
                trip.ResultId = result.Id;
                trip.CarrierId = _airlineStore.GetIdByCode(trip.Carrier.Code);
                _dbConnection.Insert(trip);
            }
        }

        /// <summary>
        /// Under the shared lock and one transaction, it deletes the legs first and then the result
        /// rows; errors are logged, not rethrown.
        /// </summary>
        public void DeleteResultByQueryId(int queryId)
        {
            lock (SyncRoot)
            {
                try
                {
                    _dbConnection.RunInTransaction(() =>
                    {
                        // Loads the query's results only to get the Id of each one for deleting
                        // legs.
                        var results = GetResultsByQueryId(queryId);
                        if (DeleteTrips(results))
                        {
                            var strQuery = $"DELETE FROM flightSearchResult WHERE QueryId='{queryId}'";
                            _dbConnection.Execute(strQuery);
                        }
                        return;
                    });
                }
                catch (Exception ex)
                {
                    Logs.LogEx(ex, "FlightSearchStore DeleteResultByQueryId is failed");
                }
            }
        }

        private bool DeleteTrips(IEnumerable results)
        {
            bool accessDeleteDb = true;

            foreach (var r in results)
            {
                var oldResult = r as FlightSearchResult;

                var strQuery = $"DELETE FROM tripInfo WHERE resultId='{oldResult.Id}'";
                _dbConnection.Execute(strQuery);
            }

            return accessDeleteDb;
        }
    }
}
