/*
 * Keeps RepeatedTask rows in the shared SQLite connection and offers narrow updates. Each Update
 * method writes only the named columns of the row whose id equals task.Id, storing bools as 1 or
 * 0. Other in-memory changes to the task are therefore not saved by these methods. AddTask and
 * Delete work on the whole object, and GetTaskById returns null when no row matches.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Threading.Tasks;
using SQLite;
using JalvaVan.Models.RepeatedTask;
using MvvmCrossLib.DataBase;
using MvvmCrossLib.Helper.Logs;

namespace JalvaVan.Services.DataStore
{
    public class RepeatedTaskStore : IDataBaseService
    {
        /// <summary>
        /// Static, so all instances share the one connection taken when the class is first used.
        /// </summary>
        private static SQLiteConnection _dbConnection = SQLiteDbConnection.Connection;

        public Task CreateTables()
        {
            _dbConnection.CreateTable<RepeatedTask>();

            return Task.FromResult(true);
        }

        public void ClearTable()
        {
            // The existence check lets this run before CreateTables has created the table.
            if (SQLiteDbConnection.TableExists<RepeatedTask>())
                _dbConnection.DeleteAll<RepeatedTask>();
        }

        public void UpdateStartDateTimeTask(RepeatedTask task)
        {
            // The ? placeholders are bound in order, so StartDateTime fills the first and Id the
            // second.
            string updateStrQuery = "UPDATE repeatedTask SET startDateTime=? WHERE id=?";

            _dbConnection.Execute(updateStrQuery, task.StartDateTime, task.Id);
        }

        public void UpdateStartedTask(RepeatedTask task)
        {
            string updateStrQuery = "UPDATE repeatedTask SET started=? WHERE id=?";

            _dbConnection.Execute(updateStrQuery, task.Started ? 1 : 0, task.Id);
        }

        public void UpdateEnableTask(RepeatedTask task)
        {
            string updateStrQuery = "UPDATE repeatedTask SET enable=? WHERE id=?";

            _dbConnection.Execute(updateStrQuery, (task.Enable ? 1 : 0), task.Id);
        }

        public void UpdateTask(RepeatedTask task)
        {
            // Writes the three result columns together. IsFoundResult is stored as 1 or 0, and
            // fields not listed stay as they are in the database.
            string updateStrQuery = "UPDATE repeatedTask SET bestResult=?,isFoundResult = ?,lastResultFoundDate=? WHERE id=?";

            _dbConnection.Execute(updateStrQuery, task.BestResult, task.IsFoundResult ? 1 : 0, task.LastResultFoundDate, task.Id);
        }

        public void UpdateStateStarted(RepeatedTask task)
        {
            string updateStrQuery = "UPDATE repeatedTask SET started = ? WHERE id=?";

            _dbConnection.Execute(updateStrQuery, (task.Started ? 1 : 0), task.Id);
        }

        /// <summary>
        /// A failed read is logged and an empty list returned, so an empty result can mean either
        /// no tasks or an error.
        /// </summary>
        public List<RepeatedTask> GetAllTasks()
        {
            var tasks = new List<RepeatedTask>();
            
            try
            {
                tasks = _dbConnection.Table<RepeatedTask>().ToList();
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "GetAllTasks is failed", true);
            }
            
            return tasks;
        }

        public List<RepeatedTask> GetAllOpeningTasks()
        {
            // Selects tasks whose ended column is 0, that is, tasks not marked ended.
            var strQuery = "SELECT * FROM repeatedTask WHERE ended=0";
            return _dbConnection.Query<RepeatedTask>(strQuery).ToList();
        }

        public void AddTask(RepeatedTask task)
        {
            _dbConnection.Insert(task, typeof (RepeatedTask));
        }

        public RepeatedTask GetTaskById(int taskId)
        {
            var strQuery = $"SELECT * FROM repeatedTask WHERE id='{ taskId }'";
            var tasks = _dbConnection.Query<RepeatedTask>(strQuery).ToList();

            // Returns null when no row has this id; otherwise the first matching row.
            if (tasks == null || tasks.Count() == 0)
                return null;

            return tasks.First();
        }

        public void DeleteTaskById(int taskId)
        {
            var strQuery = $"DELETE FROM repeatedTask WHERE id='{ taskId }'";
            var task = _dbConnection.Query<RepeatedTask>(strQuery);
        }

        public void Delete(RepeatedTask task)
        {
            // Deletes by the task's primary key.
            _dbConnection.Delete(task);
        }

        public void UpdateQueryId(RepeatedTask task)
        {
            // Changes only the queryId column of the row with the task's Id.
            string updateStrQuery = "UPDATE repeatedTask SET queryId=? WHERE id=?";

            _dbConnection.Execute(updateStrQuery, task.QueryId, task.Id);
        }
    }
}
