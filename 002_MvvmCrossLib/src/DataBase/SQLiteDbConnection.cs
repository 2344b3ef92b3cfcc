using System;
using System.IO;
using MvvmCross;
using SQLite;

namespace MvvmCrossLib.DataBase
{
    /// <summary>
    /// The app's one database connection, opened through ISqLite on first use; SQLiteConfig names
    /// the file in the app's data folder.
    /// </summary>
    public static class SQLiteDbConnection
    {
        private static readonly object SyncRoot = new object();
        private static string _dbPath;
        private static SQLiteConnection _connection;

        public static SQLiteConnection Connection
        {
            get
            {
                lock (SyncRoot)
                {
                    return _connection ??= Mvx.IoCProvider.Resolve<ISqLite>().GetConnection(_dbPath);
                }
            }
        }

        /// <summary>
        /// An empty password means no key; the plain SQLite build here has no encryption.
        /// </summary>
        public static void SQLiteConfig(string dbName, string password)
        {
            _dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), dbName);
        }

        public static bool TableExists<T>()
        {
            var connection = Connection;
            return connection.GetTableInfo(connection.GetMapping<T>().TableName).Count > 0;
        }
    }
}
