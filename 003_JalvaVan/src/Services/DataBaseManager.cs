/*
 * Assembles every table store the app uses, creates their tables, and then upgrades the schema
 * with SQL scripts embedded in the assembly. InitTables awaits each store's CreateTables in list
 * order. A store that fails is logged and skipped. After all stores are tried, UpdateTable
 * compares the version kept by DataBaseSettingsStore with "1.0.0" and asks UpdateDB for the
 * scripts in between. Each script runs in its own transaction on the shared
 * SQLiteDbConnection.Connection. The store lists are built fresh on every call, so
 * ClearFlightSearchTable can clear only the search-result group.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using MvvmCross;
using MvvmCrossLib.DataBase;
using MvvmCrossLib.Helper.Logs;
using SQLite;
using JalvaVan.Services.DataStore;
using JalvaVan.Services.DataStore.AirportDataStore;
using JalvaVan.Services.DataStore.Base;
using JalvaVan.Services.DataStore.Call;
using JalvaVan.Services.DataStore.Cars;
using JalvaVan.Services.DataStore.Hotels;

namespace JalvaVan.Services
{
    public static class DataBaseManager
    {
        /// <summary>
        /// The flight result store is kept in its own group so ClearFlightSearchTable can clear it
        /// without touching query, airline or airport data.
        /// </summary>
        static List<IDataBaseService> GetFlightSearchDBServices()
        {
            return new List<IDataBaseService>
            {
                new FlightResultStore()
            };
        }

        static List<IDataBaseService> GetAirportDBServices()
        {
            return new List<IDataBaseService>
            {
                new AirportStore(),
                new CityStore(),
                new CountryStore(),
                new StateStore()
            };
        }

        static List<IDataBaseService> GetFlightConstDBServices()
        {
            return new List<IDataBaseService>
            {
                new AirlineStore(),
                new FlightQueryStore(),
                new FlightRepeatedQuerySettingsStore(),
                new FlightQueryTripStore(),
                new CurrencyConverterStore(),
                new CurrencyStore(),
                new RepeatedTaskStore()
            };
        }

        static List<IDataBaseService> GetHotelsConstDBServices()
        {
            return new List<IDataBaseService>
            {
                new HotelsQueryStore(),
                new HotelResultStore(),
                new HotelsRepeatedQuerySettingsStore()
            };
        }

        static List<IDataBaseService> GetRentalCarConstDBServices()
        {
            return new List<IDataBaseService>
            {
                new RentalCarQueryStore(),
                new CarSearchService.RentalCarResultStore(),
                new RentalCarTravelAssistanQuerySettingsStore()
            };
        }



        /// <summary>
        /// Tables are created in this order: settings and contacts first, then airport, flight,
        /// flight search, hotel and rental car stores.
        /// </summary>
        static List<IDataBaseService> GetDBServices()
        {
            List<IDataBaseService> listService = new List<IDataBaseService>
            {
                new DataBaseSettingsStore(),
                new ContactStore()
            };

            listService.AddRange(GetAirportDBServices());
            listService.AddRange(GetFlightConstDBServices());
            listService.AddRange(GetFlightSearchDBServices());
            listService.AddRange(GetHotelsConstDBServices());
            listService.AddRange(GetRentalCarConstDBServices());

            return listService;
        }

        /// <summary>
        /// Callers cannot await this method. Code after the call keeps running once the first
        /// CreateTables yields, so the tables and upgrades may not be finished yet.
        /// </summary>
        public static async void InitTables()
        {
            List<IDataBaseService> listService = GetDBServices();

            foreach (IDataBaseService item in listService)
            {
                try
                {
                    await item.CreateTables();
                }
                catch (Exception ex)
                {
                    // A failing store does not stop the loop, so the other stores still get their
                    // tables and the upgrade still runs.
                    Logs.LogEx(ex, "Create table in service in failed", true);
                }
            }

            UpdateTable();
        }

        private static void UpdateTable()
        {
            // The Version constructor throws if the stored text is not a version string. For
            // example, a stored "0.9" is less than 1.0.0, so scripts run; "1.0.0" or higher runs
            // nothing.
            Version dbVersion = new Version(GetDBVersion());
            Version lastVersion = new Version("1.0.0");
            if (dbVersion < lastVersion)
            {
                UpdateTableFromScripts(UpdateDB.Instance.GetScriptsByVersion(dbVersion, lastVersion));
            }
        }

        /// <summary>
        /// Each script has its own transaction. A failing script rolls back only its own
        /// statements, and the loop goes on with the next script name.
        /// </summary>
        static void UpdateTableFromScripts(List<string> scripts)
        {
            SQLiteConnection _connection = SQLiteDbConnection.Connection;

            foreach (string scriptName in scripts)
            {
                try
                {
                    _connection.BeginTransaction();

                    // Script names are looked up as manifest resources of the assembly that
                    // contains App.
                    Assembly assembly = typeof(App).GetTypeInfo().Assembly;

                    string script;
                    // If no resource has that name, GetManifestResourceStream returns null and the
                    // StreamReader constructor throws; the catch then rolls back and logs the
                    // name.
                    using (StreamReader stream = new StreamReader(assembly.GetManifestResourceStream(scriptName)))
                    {
                        script = stream.ReadToEnd();
                    }

                    // Statements are separated by ";". Empty pieces are dropped, CRLF pairs are
                    // removed, and pieces that are only whitespace are not executed.
                    string[] querys = script.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string query in querys)
                    {
                        string queryFormated = query.Replace("\r\n", string.Empty);
                        if (!string.IsNullOrWhiteSpace(queryFormated))
                            _connection.Execute(queryFormated);
                    }

                    _connection.Commit();
                }
                catch (Exception ex)
                {
                    _connection.Rollback();
                    Logs.LogEx(ex, $"DataBaseManager UpdateTableFromScripts script ({scriptName}) is failed", false);
                }
            }
        }

        static string GetDBVersion()
        {
            DataBaseSettingsStore store = new DataBaseSettingsStore();
            return store.GetVersion();
        }

        /// <summary>
        /// Only the stores from GetFlightSearchDBServices are cleared, using new instances of them.
        /// </summary>
        public static void ClearFlightSearchTable()
        {
            var services = GetFlightSearchDBServices();

            foreach (var service in services)
            {
                service.ClearTable();
            }
        }

    }
}
