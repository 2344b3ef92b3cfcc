/*
 * On each alarm broadcast, starts BackgroundService, but only when the repeated-task store holds
 * at least one task.
 */
using Android.Content;
using Android.OS;
using MvvmCross;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;
using System;
using JalvaVan.Services.DataStore;
using Android.App;
using JalvaVan.ViewModels;
using JalvaVan.Models.RepeatedTask;

namespace JalvaVan.Droid.Services.BackgroundTask
{
    [BroadcastReceiver]
    public class AlarmReceiver : MvxBroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            base.OnReceive(context, intent);

            var serviceIntent = new Intent(context, typeof(BackgroundService));
            var store = new RepeatedTaskStore();
            // The store is read on every broadcast; an empty list ends here without starting the
            // service.
            var tasks = new MvxObservableCollection<RepeatedTask>(store.GetAllTasks());

            if (tasks == null)
                return;
            if (tasks.Count <= 0)
                return;

            // From API level 26 a service started from the background must be launched as a
            // foreground service, which BackgroundService fulfils by posting its notification in
            // ShowNotification.
            if ((int)Build.VERSION.SdkInt >= 26)
            {
                context.StartForegroundService(serviceIntent);
            }
            else
            {
                context.StartService(serviceIntent);
            }
        }
    }
}
