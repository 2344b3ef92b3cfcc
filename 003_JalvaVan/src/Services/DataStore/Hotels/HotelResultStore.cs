/*
 * Saves hotel search results and their hotel details in two SQLite tables through one shared
 * static connection. AddResults tags each incoming result with its query id and inserts it inside
 * a transaction. For simple queries it also raises "saveResult" with the running row count, no
 * more often than every quarter second. Results that are not detailed take the detail link from an
 * earlier row for the same hotel, and the readers attach a HotelResultInfo row through InfoId.
 * UpdateResultInfo and UpdateResultDistance create or refresh that info row and point the result
 * at it. AddResults depends on HotelsQueryStore to learn the query's type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCrossLib.DataBase;
using MvvmCrossLib.EventFirer;
using MvvmCrossLib.Helper.Logs;
using Newtonsoft.Json;
using SQLite;
using JalvaVan.Models.BaseSearchObject;
using JalvaVan.Models.Hotels;
using JalvaVan.Services.DataStore.Base;

namespace JalvaVan.Services.DataStore.Hotels
{
    public class HotelResultStore : IDataBaseService, IResultStore
    {
        private static SQLiteConnection _dbConnection = SQLiteDbConnection.Connection;
        /// <summary>
        /// Static, so calls to AddResults from any instance of this store run one at a time.
        /// </summary>
        private static readonly object SyncRoot = new object();

        /// <summary>
        /// When false, AddResults still inserts rows but raises no "saveResult" events.
        /// </summary>
        public bool IsSendEventAddResult { get; set; } = true;

        public void ClearTable()
        {
            if (SQLiteDbConnection.TableExists<HotelSearchResult>())
            {
                _dbConnection.DeleteAll<HotelSearchResult>();
            }
        }

        public Task CreateTables()
        {
            _dbConnection.CreateTable<HotelSearchResult>();
            _dbConnection.CreateTable<HotelResultInfo>();
            return Task.FromResult(true);
        }

        public void AddResults(IEnumerable results, int queryId)
        {
            lock (SyncRoot)
            {
                var updated = DateTime.Now;
                try
                {
                    // The query row decides whether events are raised; if queryId matches no row,
                    // reading QueryType throws, the catch logs it, and nothing is added.
                    var store = new HotelsQueryStore();
                    HotelsQuery query = store.GetQueryById(queryId);
                    bool needEventFirer = query.QueryType == SearchQueryType.SIMPLE_QUERY;
                    // Inserting every result in one transaction means an exception part way
                    // through rolls back the earlier inserts of this call before the catch logs
                    // it.
                    _dbConnection.RunInTransaction(delegate
                    {
                        foreach (object obj in results)
                        {
                            HotelSearchResult hotelSearchResult = obj as HotelSearchResult;
                            // Each element must be a HotelSearchResult; anything else turns into
                            // null here and throws on this assignment.
                            hotelSearchResult.QueryId = queryId;
                            // Results arriving without detail take InfoId and IsDetail from a
                            // stored row for the same hotel, so they can show hotel info without
                            // fetching it again.
                            if (hotelSearchResult.IsNotDetail)
                            {
                                hotelSearchResult = GetResultWithDetailInfo(hotelSearchResult);
                            }
                            HotelSearchResult equalResult = GetEqualResult(hotelSearchResult);
                            if (equalResult == null)
                            {
                                _dbConnection.Insert(hotelSearchResult);
                                if (needEventFirer && IsSendEventAddResult)
                                {
                                    DateTime now = DateTime.Now;
                                    TimeSpan timeSpan = now - updated;
                                    // One tick is 100 ns, so 2,500,000 ticks are 0.25 s; a result
                                    // inserted 0.1 s after the last event raises nothing, and one
                                    // at 0.3 s raises an event and restarts the clock.
                                    if (timeSpan.Ticks > 2500000L)
                                    {
                                        updated = DateTime.Now;
                                        // The count is read inside the open transaction, so it
                                        // includes the rows this call has inserted so far.
                                        SafePartnerEventFirer.Instance.RaiseEvent("saveResult", GetResultCountByQueryId(queryId));
                                    }
                                }
                            }
                            else
                            {
                                UpdateServicePriority(hotelSearchResult, equalResult);
                            }
                        }
                    });
                }
                catch (Exception exception)
                {
                    // The exception is logged and not rethrown, so callers learn of a failed batch
                    // only from the log.
                    Logs.LogEx(exception, "HotelSearchStore AddResults is failed", false);
                }
            }
        }

        private HotelSearchResult GetResultWithDetailInfo(HotelSearchResult result)
        {
            string text = "SELECT * FROM hotelSearchResult WHERE hotelId = ?";
            // Only the first stored row for the hotel is checked; when it is not detailed, the
            // result is returned unchanged.
            List<HotelSearchResult> list = (from elem in _dbConnection.Query<HotelSearchResult>(text, result.HotelId)
                                            select elem).ToList();
            HotelSearchResult hotelSearchResult = null;
            if (list != null && list.Count > 0)
            {
                hotelSearchResult = list.First();
            }
            if (hotelSearchResult != null && hotelSearchResult.IsDetail)
            {
                result.InfoId = hotelSearchResult.InfoId;
                result.IsDetail = true;
            }
            return result;
        }

        private HotelSearchResult GetEqualResult(HotelSearchResult result)
        {
            return null;
        }

        private static void UpdateServicePriority(HotelSearchResult result, HotelSearchResult dbResult)
        {
            // Only a result with a higher PriorityService replaces the stored row; it takes the
            // stored Id so that Update overwrites that row.
            if (dbResult.PriorityService < result.PriorityService)
            {
                dbResult.ServiceName = result.ServiceName;
                result.Id = dbResult.Id;
                _dbConnection.Update(result);
            }
        }

        public void ClearResults(int queryId)
        {
            string text = "SELECT * FROM hotelSearchResult WHERE QueryId=?";
            // Matching rows are loaded only to gather their ids, and the delete then names those
            // ids.
            List<int> list = (from r in (from elem in _dbConnection.Query<HotelSearchResult>(text, queryId)
                                         select elem).ToList()
                              select r.Id).ToList();
            if (list == null || list.Count() == 0)
            {
                // Leaving early keeps the DELETE from being built with an empty "in ()" list.
                return;
            }
            // The ids are ints, so the SQL text holds only digits and commas: ids 3 and 7 give "id
            // in (3,7)".
            string arg = string.Join<int>(",", list);
            string query = "DELETE FROM hotelSearchResult WHERE id in (" + arg + ")";
            _dbConnection.Execute(query, new object[0]);
        }

        public int GetResultCountByQueryId(int queryId)
        {
            string query = "SELECT count(*) FROM hotelSearchResult WHERE QueryId = ?";
            return _dbConnection.ExecuteScalar<int>(query, queryId);
        }

        public IEnumerable GetResultsByQueryId(int queryId)
        {
            // Results come cheapest first, and each gets its Info attached before it is returned.
            string text = "SELECT * FROM hotelSearchResult WHERE QueryId = ? ORDER BY Price";
            List<HotelSearchResult> list = (from elem in _dbConnection.Query<HotelSearchResult>(text, queryId)
                                            select elem).ToList();
            AddResultsInfo(list);
            return list;
        }

        private void AddResultsInfo(List<HotelSearchResult> results)
        {
            foreach (HotelSearchResult hotelSearchResult in results)
            {
                // False accepts partial info rows here, so list results show what is stored even
                // when the full details are not yet loaded.
                hotelSearchResult.Info = GetHotelInfoById(hotelSearchResult.InfoId, false);
            }
        }

        public HotelSearchResult GetResultsById(int resultId)
        {
            string text = "SELECT * FROM hotelSearchResult WHERE Id = ?";
            List<HotelSearchResult> list = (from elem in _dbConnection.Query<HotelSearchResult>(text, resultId)
                                            select elem).ToList();
            HotelSearchResult hotelSearchResult = null;
            if (list != null && list.Count > 0)
            {
                hotelSearchResult = list.First();
                // The single-result reader asks for full info, so Info stays null until
                // UpdateResultInfo has stored the full details.
                hotelSearchResult.Info = GetHotelInfoById(hotelSearchResult.InfoId, true);
            }
            return hotelSearchResult;
        }

        public HotelResultInfo GetHotelById(int hotelId)
        {
            string text = "SELECT * FROM hotelResultInfo WHERE hotelId = ?";
            List<HotelResultInfo> list = (from entry in _dbConnection.Query<HotelResultInfo>(text, hotelId)
                                          select entry).ToList();
            HotelResultInfo hotelResultInfo = null;
            if (list != null && list.Count > 0)
            {
                hotelResultInfo = list.First();
            }
            return hotelResultInfo;
        }

        private HotelResultInfo GetHotelInfoById(int infoId, bool needFullInfo = true)
        {
            HotelResultInfo hotelResultInfo = null;
            string text = "SELECT * FROM hotelResultInfo WHERE id = ?";
            List<HotelResultInfo> list = (from entry in _dbConnection.Query<HotelResultInfo>(text, infoId)
                                          select entry).ToList();
            if (list != null && list.Count > 0)
            {
                hotelResultInfo = list.First();
                // When full info is asked for and the row holds only partial data, null is
                // returned as if the row were missing.
                if (needFullInfo && !hotelResultInfo.IsFullInfo)
                {
                    hotelResultInfo = null;
                }
            }
            return hotelResultInfo;
        }

        public void UpdateResultInfo(HotelSearchResult result, HotelResultInfo resInfo)
        {
            // Inserts read their id back from the shared connection: see BaseManagerService.
            lock (_dbConnection)
            {
                HotelResultInfo resultInfoByHotelId = GetResultInfoByHotelId(resInfo.HotelId);
                // Photos and ShortFacilities are stored as JSON text columns, so they are
                // serialized before either the update or the insert.
                resInfo.PhotoListJson = JsonConvert.SerializeObject(resInfo.Photos);
                resInfo.ShortFacilitiesListJson = JsonConvert.SerializeObject(resInfo.ShortFacilities);
                if (resultInfoByHotelId != null)
                {
                    // An existing row for the hotel keeps its id, is marked full and takes the new
                    // values, and from then on it stands in for resInfo, so the result points at
                    // that row.
                    resultInfoByHotelId.IsFullInfo = true;
                    resultInfoByHotelId.CopyInfo(resInfo);
                    _dbConnection.Update(resultInfoByHotelId);
                    resInfo = resultInfoByHotelId;
                }
                else
                {
                    _dbConnection.Insert(resInfo);
                }
                result.Info = resInfo;
                // resInfo.Id is read only after the Insert above has given the new row its id.
                result.InfoId = resInfo.Id;
                result.IsDetail = true;
                _dbConnection.Update(result);
            }
        }

        private HotelResultInfo GetResultInfoByHotelId(int hotelId)
        {
            string text = "SELECT * FROM hotelResultInfo WHERE hotelId = ?";
            List<HotelResultInfo> list = (from entry in _dbConnection.Query<HotelResultInfo>(text, hotelId)
                                          select entry).ToList();
            if (list == null || list.Count == 0)
            {
                return null;
            }
            return list.First();
        }

        public void UpdateResultDistance(HotelSearchResult result, HotelResultInfo resInfo)
        {
            // Inserts read their id back from the shared connection: see BaseManagerService.
            lock (_dbConnection)
            {
                // The lookup uses the result's HotelId, not the one on resInfo.
                HotelResultInfo resultInfoByHotelId = GetResultInfoByHotelId(result.HotelId);
                if (resultInfoByHotelId != null)
                {
                    // Only distance and rating are written, so the other stored details stay; the
                    // in-memory copy below is changed to match.
                    string query = "UPDATE hotelResultInfo SET distance=?, rating=? WHERE id=?";
                    _dbConnection.Execute(query, new object[]
                    {
                        resInfo.Distance,
                        resInfo.Rating,
                        resultInfoByHotelId.Id
                    });
                    resultInfoByHotelId.Distance = resInfo.Distance;
                    resultInfoByHotelId.Rating = resInfo.Rating;
                    result.InfoId = resultInfoByHotelId.Id;
                    result.Info = resultInfoByHotelId;
                }
                else
                {
                    // With no stored row, the whole resInfo is inserted, and the id it receives
                    // links the result to it.
                    _dbConnection.Insert(resInfo);
                    result.InfoId = resInfo.Id;
                    result.Info = resInfo;
                }
                // Whichever path ran, the result row is saved again so that its new InfoId is
                // stored.
                _dbConnection.Update(result);
            }
        }
    }
}
