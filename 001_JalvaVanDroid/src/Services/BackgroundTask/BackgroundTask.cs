/*
 * Runs an IActionTask with a string parameter. StartTask is async void, so callers cannot await
 * it, and any exception from the action is caught and logged. The action's result is discarded.
 */
using System;
using MvvmCross;
using MvvmCrossLib.Helper.Logs;
using JalvaVan.BackgroundThread;
using JalvaVan.Models;
using JalvaVan.Services;
using JalvaVan.Services.RepeatedService;

namespace JalvaVan.Droid.Services.BackgroundTask
{
    public class BackgroundTask : JalvaVan.BackgroundThread.IBackgroundTask
    {
        public async void StartTask(JalvaVan.Services.IActionTask action, string param)
        {
            Logs.LogInfo("Start BackgroundTask", true);

            try
            {
                var isComplete = await action.Invoke(param);
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "BackgroundTask StartTask is failed");
            }

        }
    }
}
