/*
 * Opens sqlite-net connections for a path that the caller supplies. Each call returns a new
 * connection, and the caller owns it.
 */
using MvvmCrossLib.DataBase;
using SQLite;

namespace MvvmCrossLib.Droid.DataBase
{
    public class SqLite : ISqLite
    {
		public SQLiteAsyncConnection GetAsyncConnection(string dbPath)
		{
			// ReadWrite with Create opens the file and creates it if it is missing, and FullMutex
			// serializes access. The final true stores DateTime values as ticks.
			var conn = new SQLiteAsyncConnection(dbPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create | SQLiteOpenFlags.FullMutex, true);

			return conn;
		}

		public SQLiteConnection GetConnection(string dbPath)
		{
			var conn = new SQLiteConnection(dbPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create | SQLiteOpenFlags.FullMutex, true);

			return conn;
		}
    }
}
