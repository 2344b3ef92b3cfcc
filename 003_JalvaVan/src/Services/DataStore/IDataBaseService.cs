/*
 * Creates the local database tables asynchronously and clears a table synchronously.
 */
using System.Threading.Tasks;

namespace JalvaVan.Services.DataStore
{
    public interface IDataBaseService
    {
        Task CreateTables();

        void ClearTable();
    }
}
