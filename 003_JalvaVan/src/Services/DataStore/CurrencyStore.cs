/*
 * Creates and seeds a currency table on the shared SQLite connection, then answers lookups against
 * it. CreateTables creates the table and runs InitValue at once. InitValue works inside one
 * transaction: when the table has no rows, it reads an SQL script embedded in the assembly and
 * executes it statement by statement. The lookup methods query the table by code, or list its rows
 * ordered by code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using MvvmCrossLib.DataBase;
using MvvmCrossLib.Helper.Logs;
using JalvaVan.Models.Currency;
using JalvaVan.Services.DataStore.Base;

namespace JalvaVan.Services.DataStore
{
    public class CurrencyStore : IDataBaseService
    {
        /// <summary>
        /// Seeding runs synchronously here, and its bool result is wrapped in an already completed
        /// Task, so a failed seed shows up only in the log and never as a faulted task.
        /// </summary>
        public System.Threading.Tasks.Task CreateTables()
        {
            _dbConnection.CreateTable<Currency>();
            return System.Threading.Tasks.Task.FromResult(InitValue());
        }

        private bool InitValue()
        {
            var result = false;
            var commandText = "";
            try
            {
                // The row count and the script run in one transaction, so a statement failing
                // midway is rolled back; the table stays empty and the next call tries the whole
                // seed again.
                _dbConnection.BeginTransaction();
                var count = _dbConnection.ExecuteScalar<int>("SELECT Count(*) FROM currency");
                // Seeding only an empty table keeps repeated CreateTables calls from duplicating
                // rows.
                if (count <= 0)
                {
                    string initCommands;
                    using (var rd = new StreamReader(typeof(App).GetTypeInfo().Assembly.GetManifestResourceStream("JalvaVan.Resources.Sql.currency.sql")))
                    {
                        initCommands = rd.ReadToEnd();
                    }

                    // Line endings are normalized and the text is split on ";\n", so each
                    // statement must end with a semicolon at the end of a line. For example,
                    // "A;\r\nB;\r\n" becomes "A" and "B", and the empty tail is dropped.
                    var commandStrings = initCommands.Replace("\r\n", "\n")
                        .Split(new[] { ";\n" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var command in commandStrings)
                    {
                        commandText = command.Replace("\r\n", string.Empty);
                        // Skips whitespace-only fragments, such as the blank lines between
                        // statements.
                        if (!string.IsNullOrWhiteSpace(commandText))
                        {
                            _dbConnection.Execute(commandText);
                        }
                    }
                }
                _dbConnection.Commit();
                result = true;
            }
            catch (Exception ex)
            {
                result = false;
                // Discards any statements already run, so a partial seed never stays in the table.
                _dbConnection.Rollback();
                Logs.LogEx(ex, "CurrencyStore InitValue is failed", false);
            }
            return result;
        }

        public void ClearTable()
        {
            if (SQLiteDbConnection.TableExists<CurrencyConverterData>())
            {
                _dbConnection.DeleteAll<CurrencyConverterData>();
            }
        }

        public string GetSymbolByCode(string code)
        {
            var currency = GetCurrencyByCode(code);
            // Symbols are stored HTML-encoded and decoded here; an unknown code gives an empty
            // string, not null.
            return currency == null ? "" : WebUtility.HtmlDecode(currency.Symbol);
        }

        public Currency GetCurrencyByCode(string code)
        {
            // The code is bound as a parameter; the first matching row is returned, or null when
            // there is none.
            var sql = "SElECT * FROM currency WHERE Code=?";
            var cc = _dbConnection.Query<Currency>(sql, code);
            if (cc.Count() == 0)
            {
                return null;
            }

            return cc.First();
        }

        public List<string> GetCurrencyCodes()
        {
            // Sorting runs in SQL; the rows are materialized before they are projected to their
            // codes.
            var ret = _dbConnection.Table<Currency>().OrderBy(cur => cur.Code).ToList().Select(cur => cur.Code).ToList();
            return ret;
        }

        public List<Currency> GetCurrencies()
        {
            var ret = _dbConnection.Table<Currency>().OrderBy(cur => cur.Code).ToList();
            return ret;
        }

        private static readonly SQLite.SQLiteConnection _dbConnection = SQLiteDbConnection.Connection;
    }
}
