using SQLite;

namespace MvvmCrossLib.DataBase
{
    /// <summary>
    /// Opens the platform's SQLite connection for a database file path.
    /// </summary>
    public interface ISqLite
    {
        SQLiteConnection GetConnection(string dbPath);
    }
}
