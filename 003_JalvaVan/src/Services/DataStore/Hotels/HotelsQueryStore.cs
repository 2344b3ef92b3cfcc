/*
 * Keeps a history of hotel search queries in a SQLite table, reached through one static connection
 * shared by every instance. Reads filter rows by query type and order them by id, so the highest
 * id counts as the latest query. Callers can fetch the latest query, the one before it, all
 * earlier ones, or a single query by id. HotelResultStore reads a query by id to decide whether
 * result events fire. DeleteFirstQuery trims the oldest row of a type once more than two are
 * stored.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCrossLib.DataBase;
using SQLite;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Hotels;
using JalvaVan.Services.DataStore.Base;

namespace JalvaVan.Services.DataStore.Hotels
{
    public class HotelsQueryStore : IDataBaseService, IQueryStory
    {
        private static SQLiteConnection _dbConnection = SQLiteDbConnection.Connection;

        public void ClearTable()
        {
            // DeleteAll runs only once the table exists, so calling ClearTable before CreateTables
            // does nothing.
            if (SQLiteDbConnection.TableExists<HotelsQuery>())
            {
                _dbConnection.DeleteAll<HotelsQuery>();
            }
        }

        public Task CreateTables()
        {
            _dbConnection.CreateTable<HotelsQuery>();
            return Task.FromResult(true);
        }

        public IEnumerable GetLastQueries(SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY)
        {
            // The enum is passed as its int value, and the highest id comes first.
            string text = "SELECT * from hotelsQuery WHERE queryType=? order by id DESC";
            return (from elem in _dbConnection.Query<HotelsQuery>(text, (int)queryType)
                    select elem).ToList();
        }

        public SearchQuery GetLastQuery(SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY)
        {
            string text = "SELECT * from hotelsQuery WHERE queryType=? order by id DESC limit 1";
            List<HotelsQuery> list = (from elem in _dbConnection.Query<HotelsQuery>(text, (int)queryType)
                                      select elem).ToList();
            // Zero matching rows give null rather than an exception from First.
            if (list == null || list.Count == 0)
            {
                return null;
            }
            return list.First();
        }

        public SearchQuery GetPreviousQuery(SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY)
        {
            HotelsQuery hotelsQuery = null;
            string text = "SELECT * from hotelsQuery WHERE queryType=? order by id DESC";
            List<HotelsQuery> list = (from elem in _dbConnection.Query<HotelsQuery>(text, (int)queryType)
                                      select elem).ToList();
            if (list == null || list.Count == 0)
            {
                return hotelsQuery;
            }
            // Index 1 is the second-highest id: for ids 9, 7 and 4 the result is 7, and one row
            // gives null.
            if (list.Count() > 1)
            {
                hotelsQuery = list[1];
            }
            return hotelsQuery;
        }

        public IEnumerable GetPreviousQuery(int lastQueryId, SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY)
        {
            // The strict comparison leaves out lastQueryId itself: ids 9, 7 and 4 with lastQueryId
            // 7 give only 4.
            string text = "SELECT * from hotelsQuery WHERE queryType=? AND id<? order by id DESC";
            return (from elem in _dbConnection.Query<HotelsQuery>(text, (int)queryType, lastQueryId)
                    select elem).ToList();
        }

        public void SaveQuery(SearchQuery query)
        {
            HotelsQuery hotelsQuery = query as HotelsQuery;
            _dbConnection.Insert(hotelsQuery, typeof(HotelsQuery));
        }

        public HotelsQuery GetQueryById(int queryId)
        {
            string text = "SELECT * FROM hotelsQuery WHERE id=?";
            List<HotelsQuery> list = (from entry in _dbConnection.Query<HotelsQuery>(text, queryId)
                                      select entry).ToList();
            // An unknown id gives null, which AddResults in HotelResultStore does not check before
            // reading it.
            if (list == null || list.Count == 0)
            {
                return null;
            }
            return list.First();
        }

        public void DeleteFirstQuery(SearchQueryType queryType = SearchQueryType.SIMPLE_QUERY)
        {
            string text = "SELECT * from hotelsQuery WHERE queryType=? order by id ASC";
            List<HotelsQuery> list = (from elem in _dbConnection.Query<HotelsQuery>(text, (int)queryType)
                                      select elem).ToList();
            if (list == null || list.Count == 0)
            {
                return;
            }
            // Removes the lowest id only when more than two rows of the type exist: ids 2, 5 and 8
            // lose 2, while two rows stay.
            if (list.Count() > 2)
            {
                DeleteQueryById(list[0].Id);
            }
        }

        public void DeleteQueryById(int queryId)
        {
            string query = "DELETE FROM hotelsQuery WHERE id=?";
            _dbConnection.Execute(query, queryId);
        }
    }
}
