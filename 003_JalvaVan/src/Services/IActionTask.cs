/*
 * A unit of work invoked with one string, resolving to a bool.
 */
using System.Threading.Tasks;

namespace JalvaVan.Services
{
    public interface IActionTask
    {
        Task<bool> Invoke(string param);
    }
}
