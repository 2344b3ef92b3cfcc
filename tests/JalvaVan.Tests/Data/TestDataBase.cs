using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using JalvaVan.Models.RentalCar.TravellAssistant;
using JalvaVan.Services;
using MvvmCross;
using MvvmCrossLib.DataBase;

namespace JalvaVan.Tests.Data
{
    /// <summary>
    /// The stores keep the connection in static fields, so one database serves the whole test
    /// process: a fresh temporary data folder, created and seeded by the app's own code once.
    /// </summary>
    public static class TestDataBase
    {
        private static readonly Lazy<string> Folder = new Lazy<string>(() =>
        {
            var folder = Path.Combine(Path.GetTempPath(), "jalvavan-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            AppDomain.CurrentDomain.ProcessExit += (sender, args) => Directory.Delete(folder, true);
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", folder);
            if (!Mvx.IoCProvider.CanResolve<ISqLite>())
                Mvx.IoCProvider.RegisterSingleton<ISqLite>(new MvvmCrossLib.Droid.DataBase.SqLite());
            SQLiteDbConnection.SQLiteConfig("JalvaVan.db3", "");
            InitTables();
            return folder;
        });

        public static string EnsureCreated() => Folder.Value;

        /// <summary>
        /// DataBaseManager.InitTables is async void: wait until the last store's table exists.
        /// </summary>
        public static void InitTables()
        {
            DataBaseManager.InitTables();
            var watch = Stopwatch.StartNew();
            while (!SQLiteDbConnection.TableExists<TravelAssistantRentalCarQuerySettings>() && watch.Elapsed < TimeSpan.FromSeconds(30))
                Thread.Sleep(50);
        }

        public static int Count(string table) =>
            SQLiteDbConnection.Connection.ExecuteScalar<int>("SELECT Count(*) FROM " + table);
    }
}
