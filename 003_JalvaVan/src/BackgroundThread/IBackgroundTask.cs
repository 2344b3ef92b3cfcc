/*
 * Starts an IActionTask in the background, handing it one string parameter.
 */
using JalvaVan.Services;

namespace JalvaVan.BackgroundThread
{
    public interface IBackgroundTask
    {
        void StartTask(IActionTask action, string param);
    }
}
