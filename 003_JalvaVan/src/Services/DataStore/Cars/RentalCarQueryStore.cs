/*
 * Keeps a history of rental-car search queries in a SQLite table, reached through one static
 * connection shared by every instance. Reads filter rows by query type and order them by id, so
 * the highest id counts as the latest query. Callers can take that latest query, the one before
 * it, or every earlier one below a given id. DeleteFirstQuery trims the oldest row of a type, and
 * GetResultCountByQueryId counts rows in the separate rentalCarResult table that point at a query.
 * CreateTables has to run before the other calls can reach the table.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCrossLib.DataBase;
using SQLite;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Car;
using JalvaVan.Services.DataStore.Base;

namespace JalvaVan.Services.DataStore.Cars
{
    public class RentalCarQueryStore : IDataBaseService, IQueryStory
    {
        /// <summary>
        /// Static, so every instance of this store writes through the same connection that
        /// SQLiteDbConnection holds when the class is first used.
        /// </summary>
        private static SQLiteConnection _dbConnection = SQLiteDbConnection.Connection;

        public void ClearTable()
        {
            // DeleteAll runs only once the table exists, so calling ClearTable before CreateTables
            // does nothing.
            if (SQLiteDbConnection.TableExists<RentalCarQuery>())
            {
                _dbConnection.DeleteAll<RentalCarQuery>();
            }
        }

        public Task CreateTables()
        {
            _dbConnection.CreateTable<RentalCarQuery>();
            // The table is created synchronously, and the task returned here is already complete.
            return Task.FromResult(true);
        }

        public IEnumerable GetLastQueries(SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY)
        {
            // The enum goes into the query as its int value, which is how queryType is compared in
            // the table; the highest id comes first.
            string text = "SELECT * from rentalCarQuery WHERE queryType=? order by id DESC";
            return (from elem in _dbConnection.Query<RentalCarQuery>(text, (int)queryType)
                    select elem).ToList();
        }

        public SearchQuery GetLastQuery(SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY)
        {
            string text = "SELECT * from rentalCarQuery WHERE queryType=? order by id DESC limit 1";
            List<RentalCarQuery> list = (from elem in _dbConnection.Query<RentalCarQuery>(text, (int)queryType)
                                         select elem).ToList();
            // An empty table or no row of this type gives null rather than an exception from
            // First.
            if (list == null || list.Count == 0)
            {
                return null;
            }
            return list.First();
        }

        public SearchQuery GetPreviousQuery(SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY)
        {
            RentalCarQuery rentalCarQuery = null;
            // This reads every row of the type just to pick the second one.
            string text = "SELECT * from rentalCarQuery WHERE queryType=? order by id DESC";
            List<RentalCarQuery> list = (from elem in _dbConnection.Query<RentalCarQuery>(text, (int)queryType)
                                         select elem).ToList();
            if (list == null || list.Count == 0)
            {
                return rentalCarQuery;
            }
            // Index 1 is the second-highest id: for ids 9, 7 and 4 the result is 7, and a single
            // row gives null, the same as no rows.
            if (list.Count() > 1)
            {
                rentalCarQuery = list[1];
            }
            return rentalCarQuery;
        }

        public IEnumerable GetPreviousQuery(int lastQueryId, SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY)
        {
            // The comparison is strict, so the query with lastQueryId is left out: for ids 9, 7
            // and 4 with lastQueryId 7, the result holds only 4.
            string text = "SELECT * from rentalCarQuery WHERE queryType=? AND id<? order by id DESC";
            return (from elem in _dbConnection.Query<RentalCarQuery>(text, (int)queryType, lastQueryId)
                    select elem).ToList();
        }

        public void SaveQuery(SearchQuery query)
        {
            RentalCarQuery rentalCarQuery = query as RentalCarQuery;
            _dbConnection.Insert(rentalCarQuery, typeof(RentalCarQuery));
        }

        public RentalCarQuery GetQueryById(int queryId)
        {
            string text = "SELECT * FROM rentalCarQuery WHERE id=?";
            List<RentalCarQuery> list = (from entry in _dbConnection.Query<RentalCarQuery>(text, queryId)
                                         select entry).ToList();
            if (list == null || list.Count == 0)
            {
                return null;
            }
            return list.First();
        }

        public int GetResultCountByQueryId(int queryId)
        {
            // The count comes from rentalCarResult, not from this store's table, and zero matching
            // rows give 0.
            string query = "SELECT count(*) FROM rentalCarResult WHERE QueryId = ?";
            return _dbConnection.ExecuteScalar<int>(query, queryId);
        }

        public void DeleteFirstQuery(SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY)
        {
            string text = "SELECT * from rentalCarQuery WHERE queryType=? order by id ASC";
            List<RentalCarQuery> list = (from elem in _dbConnection.Query<RentalCarQuery>(text, (int)queryType)
                                         select elem).ToList();
            if (list == null || list.Count == 0)
            {
                return;
            }
            // Removes only the lowest id, and only when more than two rows of the type exist: ids
            // 2, 5 and 8 lose 2, while two rows stay as they are.
            if (list.Count() > 2)
            {
                DeleteQueryById(list[0].Id);
            }
        }

        public void DeleteQueryById(int queryId)
        {
            string query = "DELETE FROM rentalCarQuery WHERE id=?";
            _dbConnection.Execute(query, queryId);
        }

        public void UpdateQuery(RentalCarQuery query)
        {
            _dbConnection.Update(query);
        }
    }
}
