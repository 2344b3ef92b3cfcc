/*
 * Persists flight search queries in the flightQuery table and keeps each query's trips in a
 * separate table through FlightQueryTripStore, linked by the query's Id. Saving inserts the query
 * row first and then stores the trips under query.Id, so the insert must have filled in that Id.
 * Reads filter by queryType and order by id descending, so the newest query comes first. Methods
 * that return a single query attach its trips, while methods that return lists leave FlightTrips
 * unset. Deleting removes the query row and then its trips.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MvvmCrossLib.DataBase;
using MvvmCrossLib.Helper.Logs;
using JalvaVan.Models;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Services.DataStore.AirportDataStore;
using JalvaVan.Services.DataStore.Base;

namespace JalvaVan.Services.DataStore
{
    public class FlightQueryStore : IDataBaseService, IQueryStory
    {
        private static readonly SQLite.SQLiteConnection _dbConnection = SQLiteDbConnection.Connection;
        /// <summary>
        /// Each instance creates its own helper stores; all of them use the one static connection.
        /// </summary>
        private FlightQueryTripStore _tripStore = new FlightQueryTripStore();
        private AirportStore _airportStore = new AirportStore();

        public System.Threading.Tasks.Task CreateTables()
        {
            _dbConnection.CreateTable<FlightQuery>();
            return System.Threading.Tasks.Task.FromResult(true);
        }

        public void ClearTable()
        {
            if (SQLiteDbConnection.TableExists<FlightQuery>())
            {
                _dbConnection.DeleteAll<FlightQuery>();
            }
        }

        public void SaveQuery(SearchQuery query)
        {
            // Failures are logged and swallowed, so the caller cannot tell whether the save
            // worked; a query row can remain without trips if saving the trips throws.
            try
            {
                var flightQuery = query as FlightQuery;
                if (query.QueryType == SearchQueryType.REPEATED_QUERY)
                {
                    // Repeated queries are inserted with the table mapping named explicitly as
                    // FlightQuery, rather than the one taken from the object's runtime type.
                    _dbConnection.Insert(flightQuery, typeof(FlightQuery));
                }
                else
                {
                    _dbConnection.Insert(flightQuery);
                }

                // query.Id is read after the insert, so the trips are linked to the row just
                // written.
                _tripStore.SaveQueryTrips(flightQuery.FlightTrips, query.Id);
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "FlightQueryStore SaveQuery is failed", true);
            }
        }

        public FlightQuery GetQueryById(int queryId)
        {
            var sql = string.Format("SELECT * FROM flightQuery WHERE id='{0}'", queryId);
            var queries = _dbConnection.Query<FlightQuery>(sql).ToList();
            if (queries == null || queries.Count == 0)
                return null;
            var trips = _tripStore.GetTripsByQueryId(queryId);
            var query = queries.First();
            query.FlightTrips = trips;
            return query;
        }

        /// <summary>
        /// Only the newest row of the type is read (LIMIT 1). FlightTrips becomes null when the
        /// query has no trips, because the trip store returns null for no rows.
        /// </summary>
        public SearchQuery GetLastQuery(SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY)
        {
            var sql = string.Format("SELECT * from flightQuery WHERE queryType={0} order by id DESC limit 1", (int)queryType);
            var queries = _dbConnection.Query<FlightQuery>(sql).ToList();
            if (queries == null || queries.Count == 0)
                return null;
            var query = queries.First();
            var trips = _tripStore.GetTripsByQueryId(query.Id);
            query.FlightTrips = trips;
            return query;
        }

        /// <summary>
        /// Rows come back newest first, without trips attached.
        /// </summary>
        public IEnumerable GetLastQueries(SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY)
        {
            var sql = string.Format("SELECT * from flightQuery WHERE queryType={0} order by id DESC", (int)queryType);
            var queries = _dbConnection.Query<FlightQuery>(sql).ToList();
            return queries;
        }

        /// <summary>
        /// Returns the second-newest query of the type, or null when fewer than two exist; with ids
        /// 5, 7 and 9 stored it returns 7.
        /// </summary>
        public SearchQuery GetPreviousQuery(SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY)
        {
            FlightQuery query = null;
            var sql = string.Format("SELECT * from flightQuery WHERE queryType={0} order by id DESC", (int)queryType);
            var queries = _dbConnection.Query<FlightQuery>(sql).ToList();
            if (queries == null || queries.Count == 0)
                return query;
            if (queries.Count() > 1)
            {
                var resultQuery = queries[1];
                var resultTrips = _tripStore.GetTripsByQueryId(resultQuery.Id);
                resultQuery.FlightTrips = resultTrips;
                query = resultQuery;
            }

            return query;
        }

        /// <summary>
        /// Returns every query of the type with an id below lastQueryId, newest first, without
        /// trips.
        /// </summary>
        public IEnumerable GetPreviousQuery(int lastQueryId, SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY)
        {
            var sql = string.Format("SELECT * from flightQuery WHERE queryType={0} AND id<{1} order by id DESC", (int)queryType, lastQueryId);
            var queries = _dbConnection.Query<FlightQuery>(sql).ToList();
            return queries;
        }

        /// <summary>
        /// tripNumber is zero-based. An empty string is returned when there are no trips or the
        /// index is past the end; otherwise the result reads "Origin - Destination " with a
        /// trailing space.
        /// </summary>
        public string GetCitiesTrip(int queryId, int tripNumber)
        {
            var text = "";
            var trips = _tripStore.GetTripsByQueryId(queryId);
            if (trips != null && trips.Count() > tripNumber)
            {
                var trip = trips[tripNumber];
                text += _airportStore.GetCityNameByAirportCode(trip.OriginAirportCode);
                text += " - ";
                text += _airportStore.GetCityNameByAirportCode(trip.DestinationAirportCode);
                text += " ";
            }

            return text;
        }

        /// <summary>
        /// Same shape as GetCitiesTrip but with raw airport codes, for example "JFK - LHR ".
        /// </summary>
        public string GetCodesTrip(int queryId, int tripNumber)
        {
            var text = "";
            var trips = _tripStore.GetTripsByQueryId(queryId);
            if (trips != null && trips.Count() > tripNumber)
            {
                var trip = trips[tripNumber];
                text += trip.OriginAirportCode;
                text += " - ";
                text += trip.DestinationAirportCode;
                text += " ";
            }

            return text;
        }

        /// <summary>
        /// Deletes the oldest query of the type only when more than two exist; with ids 1, 2 and 3
        /// stored, id 1 is removed and two remain. Each call removes at most one query.
        /// </summary>
        public void DeleteFirstQuery(SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY)
        {
            var sql = string.Format("SELECT * from flightQuery WHERE queryType={0} order by id ASC", (int)queryType);
            var queries = _dbConnection.Query<FlightQuery>(sql).ToList();
            if (queries == null || queries.Count == 0)
                return;
            if (queries.Count() > 2)
            {
                DeleteQueryById(queries[0].Id);
            }
        }

        /// <summary>
        /// The query row and its trips are deleted by two separate statements, not within one
        /// transaction.
        /// </summary>
        public void DeleteQueryById(int queryId)
        {
            string sql = string.Format("DELETE FROM flightQuery WHERE id='{0}'", queryId);
            _dbConnection.Execute(sql);
            _tripStore.DeleteFromQueryId(queryId);
        }

        public List<FlightQueryTrip> GetTripsByQueryId(int queryId)
        {
            return _tripStore.GetTripsByQueryId(queryId);
        }

        /// <summary>
        /// Writes only the query row; the stored trips are left unchanged.
        /// </summary>
        public void UpdateQuery(FlightQuery query)
        {
            _dbConnection.Update(query);
        }
    }
}
