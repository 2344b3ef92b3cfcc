/*
 * Stores currency conversion rates in SQLite as rows of (from, to, value). CreateTables creates
 * the table and writes one built-in USD to INR rate, either inserting it or updating the existing
 * pair. GetValue looks up the direct rate first and otherwise inverts the reverse rate. It returns
 * 0 when neither direction is stored.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using JalvaVan.Models.Currency;

namespace JalvaVan.Services.DataStore
{
    public class CurrencyConverterStore : IDataBaseService
    {
        #region Fields

        private static SQLite.SQLiteConnection _dbConnection = MvvmCrossLib.DataBase.SQLiteDbConnection.Connection;

        #endregion

        #region Public Methods

        public Task CreateTables()
        {
            _dbConnection.CreateTable<CurrencyConverterData>();
            // Runs on every CreateTables call, so the built-in rate is written again each time.
            InitValue();
            return Task.FromResult(true);
        }

        /// <summary>
        /// Stores the hardcoded default rate via SaveCurrencyData.
        /// </summary>
        private void InitValue()
        {
            CurrencyConverterData data = new CurrencyConverterData()
            {
                CurrencyFrom = "USD",
                CurrencyTo = "INR",
                Value = Double.Parse("64.1136", CultureInfo.InvariantCulture),
            };
            SaveCurrencyData(data);
        }

        private void SaveCurrencyData(CurrencyConverterData currData)
        {
            // Whether to insert or update depends only on the from/to pair already existing, not
            // on the value.
            if (!IsExistData(currData))
            {
                _dbConnection.Insert(currData);
            }
            else
            {
                _dbConnection.Update(currData);
            }
        }

        private bool IsExistData(CurrencyConverterData currData)
        {
            var query = "SELECT * FROM currencyConverterData WHERE CurrencyFrom=? AND CurrencyTo=?";
            var dbListAirlines = _dbConnection.Query<CurrencyConverterData>(query, currData.CurrencyFrom, currData.CurrencyTo);
            // True when at least one row holds this from/to pair.
            return dbListAirlines != null && dbListAirlines.Count > 0;
        }

        /// <summary>
        /// Gets value of convertation to one currency into another via DB
        /// </summary>
        /// <param name="currencyFrom">Convert from</param>
        /// <param name="currencyTo">Convert to</param>
        /// <returns>Value of currency</returns>
        public double GetValue(string currencyFrom, string currencyTo)
        {
            // 0 is what comes back when no rate is stored in either direction.
            double currency = 0;

            var query = "SELECT * FROM currencyConverterData WHERE CurrencyFrom=? AND CurrencyTo=?";
            var dbListCurrency = _dbConnection.Query<CurrencyConverterData>(query, currencyFrom, currencyTo);
            if (dbListCurrency != null && dbListCurrency.Count > 0)
            {
                currency = dbListCurrency.First().Value;
            }
            else
            {
                dbListCurrency = _dbConnection.Query<CurrencyConverterData>(query, currencyTo, currencyFrom);
                if (dbListCurrency != null && dbListCurrency.Count > 0)
                {
                    // For example, with only USD→INR = 64.1136 stored, GetValue("INR", "USD")
                    // returns 1 / 64.1136 ≈ 0.0156.
                    currency = 1 / dbListCurrency.First().Value;
                }
            }

            return currency;
        }

        public void ClearTable()
        {
            if (MvvmCrossLib.DataBase.SQLiteDbConnection.TableExists<CurrencyConverterData>())
                _dbConnection.DeleteAll<CurrencyConverterData>();
        }

        #endregion
    }
}
