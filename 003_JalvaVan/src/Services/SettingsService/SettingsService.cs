/*
 * Copies the two call-service flags from a settings response into local app settings, logs them,
 * and raises the "refreshMenu" event so that its subscribers can redraw the menu.
 */
using MvvmCrossLib.EventFirer;
using MvvmCrossLib.Helper.Logs;
using Plugin.Settings;
using JalvaVan.Helpers;
using JalvaVan.Models.Response;

namespace JalvaVan.Services.SettingsService
{
    public class SettingsService
    {
        /// <summary>
        /// Метод, который сохраняет настройки приложения в локальную память
        /// </summary>
        public static void SaveSettingsApp(SettingsApp settings)
        {
            // A null response changes nothing and raises no event.
            if (settings != null)
            {
                Settings.IsShowInnerCallService = settings.IsSupportAppInnerCall;
                Settings.IsShowFreeCallService = settings.IsSupportAppFreeCall;
                Logs.LogInfo($"SaveSettingsApp IsShowInnerCallService={Settings.IsShowInnerCallService}, IsShowFreeCallService={Settings.IsShowFreeCallService}");
                SafePartnerEventFirer.Instance.RaiseEvent("refreshMenu");
            }
        }
    }
}
