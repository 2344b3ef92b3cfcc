/*
 * Posts, removes and answers local notifications on a single channel. Create derives a stable id
 * from a request ID. It builds a notification whose body tap and buttons each open StartViewModel
 * through a PendingIntent carrying that request ID, posts it, and starts BackgroundService. Delete
 * cancels by the same id. When a tap comes back to the activity, DidReceiveNotificationResponse
 * reads the request ID from the extras and may cancel the notification for OK or Cancel.
 * ParseIdentifier then turns the digits of the ID into navigation. CreateNotificationChannel has
 * to run before posting on Android 8 and later.
 */
using System;
using System.Text;

using JalvaVan.PushNotifications;
using JalvaVan.Services;
using JalvaVan.Services.DataStore;

using Android.Content;
using Android.OS;
using Android.App;
using Android.Graphics;
using AndroidX.Core.App;
using System.Text.RegularExpressions;
using JalvaVan.ViewModels;
using MvvmCross;
using MvvmCross.Platforms.Android.Views;
using MvvmCrossLib.Helper.Logs;
using JalvaVan.Droid.Services.BackgroundTask;
using MvvmCross.ViewModels;
using System.Linq;

namespace JalvaVan.Droid.PushNotifications
{
    public class PushNotificationManager : IPushNotification
    {
        /// <summary>
        /// Extra key that carries the request ID from CreateIntentForNotificationAction to
        /// DidReceiveNotificationResponse.
        /// </summary>
        internal static readonly string IDENTIFIER_KEY = "identifier";
        /// <summary>
        /// Create posts to this channel id, so it has to match the channel that
        /// GetNotificationChannel registers.
        /// </summary>
        public static readonly string NOTIFICATION_CHANNEL_ID = "travel_notification_id";

        #region IPushNotification

        public static void CreateNotificationChannel()
        {
            // Notification channels exist only from Android 8 (Oreo) onward, so older versions
            // post without one.
            if (Build.VERSION.SdkInt < BuildVersionCodes.Oreo)
            {
                return;
            }

            var notificationChannel = GetNotificationChannel();
            var notificationManager = (NotificationManager)Android.App.Application.Context.GetSystemService(Context.NotificationService);
            // Registering an existing channel id again does not create a second channel, so this
            // can run on every start.
            notificationManager.CreateNotificationChannel(notificationChannel);
        }

        public static NotificationChannel GetNotificationChannel()
        {
            string channelName = "JalvaVan Notifications";
            string channelDescription = "The Travel Beggins";

            Java.Lang.ICharSequence name = new Java.Lang.String(channelName);
            // Default importance means the notification makes a sound but does not pop up as a
            // heads-up banner.
            NotificationChannel channel = new NotificationChannel(NOTIFICATION_CHANNEL_ID, name, NotificationImportance.Default)
            {
                Description = channelDescription
            };

            return channel;
        }

        /// <summary>
        /// Builds the PendingIntent that opens the activity for StartViewModel, with the request ID
        /// as an extra. All intents of one notification share the notification id as request code.
        /// Android tells them apart by action, so the body tap (no action) and each button get
        /// separate PendingIntents. UpdateCurrent refreshes the extras of one that already exists.
        /// </summary>
        PendingIntent CreateIntentForNotificationAction(string action, PushNotificationItem item, int notificationId)
        {
            var vmRequest = MvxViewModelRequest<StartViewModel>.GetDefaultRequest();
            Intent intent = Mvx.IoCProvider.Resolve<IMvxAndroidViewModelRequestTranslator>().GetIntentFor(vmRequest);
            if (!action.Equals(""))
                intent.SetAction(action);
            // Only on API 21 and 22, ClearTop removes the activities above the target when it is
            // opened.
            if (Android.OS.Build.VERSION.SdkInt.Equals(Android.OS.BuildVersionCodes.Lollipop) ||
                Android.OS.Build.VERSION.SdkInt.Equals(Android.OS.BuildVersionCodes.LollipopMr1))
                intent.SetFlags(ActivityFlags.ClearTop);

            intent.PutExtra(IDENTIFIER_KEY, item.RequestID);

            var pi = PendingIntent.GetActivity(Android.App.Application.Context, notificationId, intent, PendingIntentFlags.UpdateCurrent);
            return pi;
        }

        public void Create(PushNotificationItem item)
        {
            try
            {
                // The id is derived from the request ID, so Delete and
                // DidReceiveNotificationResponse can cancel this notification without storing it.
                int id = NotificationId(item.RequestID);

                var pendingIntent = CreateIntentForNotificationAction("", item, id);

                NotificationCompat.Builder notificationBuilder = new NotificationCompat.Builder(Android.App.Application.Context, NOTIFICATION_CHANNEL_ID)
                        .SetAutoCancel(true) // auto remove alert after user interaction
                        .SetContentTitle(item.Title) // title for notification
                        .SetDefaults((int)(NotificationDefaults.Sound | NotificationDefaults.Vibrate))
                        .SetSmallIcon(Resource.Mipmap.logo) // set icon for notification
                        .SetContentIntent(pendingIntent)
                        .SetColor(new Color(159,102,20))
                        .SetLargeIcon(BitmapFactory.DecodeResource(Android.App.Application.Context.Resources, Resource.Mipmap.notification_logo)) 
                        .SetStyle(new NotificationCompat.BigTextStyle().BigText(Unescape(item.Message)));

                if (item.Buttons.Count > 0)
                {
                    // Each key of Buttons becomes a button's intent action and its value the
                    // label. A press comes back through StartView.OnNewIntent carrying that
                    // action.
                    foreach (string actionIdentifier in item.Buttons.Keys)
                    {
                        var pendingIntentAction = CreateIntentForNotificationAction(actionIdentifier, item, id);

                        notificationBuilder.AddAction(Resource.Mipmap.ic_launcher, item.Buttons[actionIdentifier], pendingIntentAction);
                    }
                }

                var notification = notificationBuilder.Build();
                var notificationManager = Android.App.Application.Context.GetSystemService(Context.NotificationService) as NotificationManager;
                notificationManager.Notify(id, notification);

                var intentBackgroundService = new Intent(Android.App.Application.Context,typeof(BackgroundService));
                intentBackgroundService.SetAction("CANCEL_NOTIFICATION_AND_FINISH_SERVICE");
                Android.App.Application.Context.StartService(intentBackgroundService);
            }
            catch (Exception ex)
            {
                // Any failure while building or posting is logged and swallowed here, so Create
                // never throws to its caller.
                Logs.LogEx(ex, "PushNotification Create is failed");
            }
        }

        public void Delete(string requestID)
        {
            int id = NotificationId(requestID);
            var notificationManager = Android.App.Application.Context.GetSystemService(Context.NotificationService) as NotificationManager;
            notificationManager.Cancel(id);

            // Counts the stored repeated tasks. With none or one stored, BackgroundService is
            // asked to cancel its notification and finish; with two or more, only the notification
            // is cancelled.
            var repeatedTaskStore = new RepeatedTaskStore();
            var allRepeatedTasks = new MvxObservableCollection<Models.RepeatedTask.RepeatedTask>(repeatedTaskStore.GetAllTasks());
            if (allRepeatedTasks.Count <= 1)
            {
                var intent = new Intent(Android.App.Application.Context, typeof(BackgroundService));
                intent.SetAction(BackgroundService.CANCEL_NOTIFICATION_AND_FINISH_SERVICE);
                Android.App.Application.Context.StartService(intent);
            }
        }

        /// <summary>
        /// The same for a request ID in every run, and apart for different ones, whose digits alone
        /// can be the same (a flight's and a car's query 2, a task's reminder and a query's found
        /// price, the background service's notification 1); never negative.
        /// </summary>
        static int NotificationId(string requestID) => requestID.Aggregate(17, (hash, c) => unchecked(hash * 31 + c)) & int.MaxValue;

        /// <summary>
        /// Replaces each two-character sequence of a backslash followed by n with a newline. Any
        /// other escape is left as it is.
        /// </summary>
        string Unescape(string text)
        {
            string newString = "";
            newString = text.Replace("\\n", "\n");
            return newString;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Did receive notification response.
        /// </summary>
        /// <param name="intent">Intent.</param>
        public static void DidReceiveNotificationResponse(Intent intent)
        {
            // The request ID put in by CreateIntentForNotificationAction, or an empty string when
            // the extra is absent.
            var key = intent.Extras.GetString(IDENTIFIER_KEY, "");
            var action = intent.Action;
            if (action != null)
            {
                if (action.Equals("OKIdentifier") || action.Equals("CancelIdentifier"))
                {
                    // Letters and spaces are removed first, so the ID has to reduce to digits
                    // only. For example, "searchProgress 12" gives 12. Any other leftover
                    // character, such as a dash, makes int.Parse throw.
                    string temp = Regex.Replace(key, "[A-Za-z ]", "");
                    int id = int.Parse(temp);

                    // With this number the notification stays posted and ParseIdentifier is not
                    // reached.
                    if (id == 99999)
                    {
                        return;
                    }

                    var notificationManager = Android.App.Application.Context.GetSystemService(Context.NotificationService) as NotificationManager;
                    // The id it was posted with, as in Create.
                    notificationManager.Cancel(NotificationId(key));
                }
            }

            // Runs for every intent, including a plain body tap that has no action.
            ParseIdentifier(key, action);
        }

        /// <summary>
        /// Uses the first run of digits in the identifier as a query id, and ignores identifiers
        /// that contain no digits. "searchProgress" opens the assistant list and tells it whether
        /// Cancel was pressed. "searchFoundPrice" first goes back through the earlier screens, then
        /// opens the result view for that query.
        /// </summary>
        static void ParseIdentifier(string actionIdentifier, string action)
        {
            var regex = new Regex(@"\d+");
            var match = regex.Match(actionIdentifier);
            if (!match.Success)
            {
                return;
            }

            if (actionIdentifier.Contains("searchProgress"))
            {
                // This parse is outside any try, so a digit run too large for an int throws out of
                // the method.
                int queryId = int.Parse(match.Value);

                bool notificationWasStopped = action == "CancelIdentifier";
                var mvxNavigate = new ManagerNavigateViewModel();
                mvxNavigate.ShowAssistantListViewModel(queryId, notificationWasStopped);
            }
            else if (actionIdentifier.Contains("searchFoundPrice"))
            {
                try
                {
                    int queryId = int.Parse(match.Value);

                    var mvxNavigate = new ManagerNavigateViewModel();

                    Logs.LogInfo(string.Format("Open result by queryId:{0}", queryId));
                    mvxNavigate.ShowPreviousViewModels();

                    // Flight is the default unless the identifier also contains "rentalCar". For
                    // example, "searchFoundPrice rentalCar 7" opens the rental-car result for
                    // query 7.
                    var pluginType = Enums.PluginTypes.FLIGHT;
                    if (actionIdentifier.Contains("rentalCar"))
                    {
                        pluginType = Enums.PluginTypes.RENTAL_CAR;
                    }

                    mvxNavigate.ShowResultViewModel(pluginType, queryId);
                }
                catch (Exception e)
                {
                    // A digit run too large for an int ends up here and is only logged.
                    Logs.LogEx(e, "NotificationCenterDelegate ParseIdentifier int.Parse is failed");
                }
            }
        }
        #endregion
    }
}
