/*
 * Android service that runs the repeated-search check. Each start command shows a foreground
 * notification on API 26 and above, then calls CheckerRepeatedSearch.Instance.StartCheck. An
 * intent whose action is the cancel constant instead removes the notification, leaves foreground
 * state and stops the service. It cannot be bound and returns NotSticky, so the system does not
 * recreate it after killing it unless start intents are pending.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using MvvmCross;
using MvvmCross.Platforms.Android.Views;
using JalvaVan.Services.DataStore;
using JalvaVan.Services.RepeatedService;

namespace JalvaVan.Droid.Services.BackgroundTask
{
    [Service]
    public class BackgroundService : Service
    {
        /// <summary>
        /// Serves as the intent action. nameof yields the same text as the value, so the switch
        /// case matches an intent built with this string.
        /// </summary>
        public static readonly string CANCEL_NOTIFICATION_AND_FINISH_SERVICE = "CANCEL_NOTIFICATION_AND_FINISH_SERVICE";

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            var store = new RepeatedTaskStore();

            switch (intent.Action)
            {
                case nameof(CANCEL_NOTIFICATION_AND_FINISH_SERVICE):
                    CancelNotification();
                    StopForeground(true);
                    StopSelf();
                    return StartCommandResult.NotSticky;
                default:
                    // Here: An intent of unknown type has been received by the service => ignore
                    break;
            }

            // Reached for every action except the cancel one, a null action included.
            ShowNotification();

            CheckerRepeatedSearch.Instance.StartCheck();

            return StartCommandResult.NotSticky;
        }

        private void OnTimer(object param)
        {
            CheckerRepeatedSearch.Instance.StartCheck();
        }

        public override void OnDestroy()
        {
            StopForeground(true);
            base.OnDestroy();
        }

        private void CancelNotification()
        {
            var notificationManager = (NotificationManager)GetSystemService(NotificationService);
            // Id 1 matches the id passed to StartForeground in ShowNotification.
            notificationManager.Cancel(1);
        }

        private void ShowNotification()
        {
            // Below API 26 no notification is posted, and the service runs as an ordinary started
            // service.
            if ((int)Build.VERSION.SdkInt >= 26)
            {
                var notificationChannel = PushNotifications.PushNotificationManager.GetNotificationChannel();
                var manager = (NotificationManager)GetSystemService(NotificationService);
                manager.CreateNotificationChannel(notificationChannel);
                var viewModel = MvvmCross.ViewModels.MvxViewModelRequest<JalvaVan.ViewModels.StartViewModel>.GetDefaultRequest();
                var intent = Mvx.IoCProvider.Resolve<IMvxAndroidViewModelRequestTranslator>().GetIntentFor(viewModel);
                // Tapping the notification opens the start screen through this intent;
                // UpdateCurrent refreshes the extras of an existing PendingIntent with request
                // code 0.
                intent.PutExtra("identifier", "0searchProgress");
                var pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.UpdateCurrent);

                var notification = new AndroidX.Core.App.NotificationCompat.Builder(this, PushNotifications.PushNotificationManager.NOTIFICATION_CHANNEL_ID)
                    .SetContentIntent(pendingIntent)
                    .SetSmallIcon(Resource.Drawable.icon_small)
                    .Build();

                StartForeground(1, notification);
            }
        }
    }
}
