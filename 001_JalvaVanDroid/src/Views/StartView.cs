/*
 * Main activity for StartViewModel. On creation it registers the notification channel and the
 * repeating background alarm, configures AviaSalesService, and asks for missing permissions
 * through a confirm dialog, all before MvvmCross builds the view. Because the activity is
 * single-top, notification taps arrive in OnNewIntent and are handed to PushNotificationManager.
 * Back first closes the drawer, then lets OnBackPressedAction veto, then pops fragments before
 * leaving.
 */
using System.Collections.Generic;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Core.View;
using Google.Android.Material.Navigation;
using AndroidX.ViewPager.Widget;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;
using Serilog;
using JalvaVan.Droid.PushNotifications;
using JalvaVan.Droid.Services;
using JalvaVan.Droid.Services.BackgroundTask;
using JalvaVan.Helpers;
using JalvaVan.ViewModels;
using JalvaVan.Interfaces;

namespace JalvaVan.Droid.Views
{
    [Activity(Label = "The Travel Begins", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTop, ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class StartView : MvvmCrossLib.Droid.Views.Activities.MainActivity<StartViewModel>, IDialogInterfaceOnClickListener
    {
        #region Declaration

        // Setup permissions
        string[] _permissions = {
            Manifest.Permission.Internet,
            Manifest.Permission.WriteExternalStorage,
            Manifest.Permission.ReadExternalStorage,
            Manifest.Permission.AccessNetworkState
        };

        /// <summary>
        /// Filled by RequestPermissions with the permissions not yet granted. The OK button then
        /// requests exactly this list.
        /// </summary>
        List<string> _requestPermissions = new List<string>();
        /// <summary>
        /// Request code for the permission request. OnRequestPermissionsResult only passes the
        /// results on to the base class.
        /// </summary>
        const int RequestPermissionId = 0;
        public delegate bool BackPressedDelegate();

        /// <summary>
        /// Optional hook consulted on Back after the drawer check. Returning false stops the rest
        /// of the back handling, and null lets it proceed.
        /// </summary>
        public BackPressedDelegate OnBackPressedAction;

        /// <summary>
        /// Holds the most recently created StartView. Because it is static, it outlives that
        /// activity instance.
        /// </summary>
        private static Context _context;

        public new StartViewModel ViewModel
        {
            get => base.ViewModel;
            set => base.ViewModel = value;
        }

        #endregion

        #region Methods onCreate

        /// <summary>
        /// The channel, alarm, service setup and permission check all run before base.OnCreate, so
        /// they are done before MvvmCross sets up the view.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            PushNotificationManager.CreateNotificationChannel();

            SetAlarmForBackgroundServices(this);

            AviaSalesService.ConfigService(this);
            
            RequestPermissions();

            base.OnCreate(bundle);

            _context = this;
        }

        public override void OnAttachFragment(Fragment fragment)
        {
            base.OnAttachFragment(fragment);
        }

        /// <summary>
        /// GetBroadcast with NoCreate returns null when no matching broadcast PendingIntent exists,
        /// so the alarm is set only while none is registered. The interval is
        /// Settings.PeriodSecondRepeatedSearch in seconds, so 600 becomes 600000 ms. The first
        /// alarm fires at once because its start time is now. The product is an int, so the setting
        /// must stay at or below 2147483 seconds. A non-numeric value makes int.Parse throw.
        /// </summary>
        public static void SetAlarmForBackgroundServices(Context context)
        {
            var alarmIntent = new Intent(context.ApplicationContext, typeof(AlarmReceiver));
            var pendingIntent = PendingIntent.GetBroadcast(context.ApplicationContext, 0, alarmIntent, PendingIntentFlags.NoCreate);

            if (pendingIntent == null)
            {
                int secondsAlarmRepeating = int.Parse(Settings.PeriodSecondRepeatedSearch);

                PendingIntent pendingIntentSet = PendingIntent.GetBroadcast(context.ApplicationContext, 0, alarmIntent, 0);

                AlarmManager alarmManager = (AlarmManager)context.GetSystemService(Context.AlarmService);
                alarmManager.SetRepeating(AlarmType.ElapsedRealtimeWakeup, SystemClock.ElapsedRealtime(), secondsAlarmRepeating * 1000, pendingIntentSet);
            }
        }
        #endregion

        /// <summary>
        /// With SingleTop, a tapped notification arrives here when StartView is already on top.
        /// base is not called, and the activity's Intent is not replaced.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            PushNotificationManager.DidReceiveNotificationResponse(intent);
        }

        #region Permissions

        /// <summary>
        /// Each OnCreate checks every entry of _permissions. The dialog appears only when at least
        /// one permission is missing.
        /// </summary>
        void RequestPermissions()
        {
            // Setup temp list for requested permissions
            foreach (string permission in _permissions)
            {
                if (!SelfPermissionGranted(permission))
                {
                    _requestPermissions.Add(permission);
                }
            }

            if (_requestPermissions.Count > 0)
            {
                ShowMessageOKCancel("You need to allow access some permissions for success work The Travel Begins!");
            }
        }

        /// <summary>
        /// Shows alert dialog with OK and Cancel buttons.
        /// </summary>
        /// <param name="message">Message of alert dialog.</param>
        void ShowMessageOKCancel(string message)
        {
            var alertBuilder = new AlertDialog.Builder(this);
            alertBuilder.SetMessage(message);
            alertBuilder.SetPositiveButton("OK", this);
            // Cancel has no listener, so it only closes the dialog and nothing is requested.
            alertBuilder.SetNegativeButton("Cancel", (IDialogInterfaceOnClickListener)null);
            // The dialog cannot be cancelled, so Back or a tap outside cannot dismiss it; one of
            // the buttons has to be pressed.
            alertBuilder.SetCancelable(false);
            alertBuilder.Create();
            alertBuilder.Show();
        }

        /// <summary>
        /// Handle on click OK button in alert dialog when request permissions.
        /// </summary>
        /// <param name="dialog">Alert dialog.</param>
        /// <param name="which">Which.</param>
        public void OnClick(IDialogInterface dialog, int which)
        {
            // Only the OK button uses this activity as its listener, so any call here requests
            // every permission collected in _requestPermissions.
            ActivityCompat.RequestPermissions(this, _requestPermissions.ToArray(), RequestPermissionId);
        }

        /// <summary>
        /// Below Android 6 (M) permissions are granted at install time, so the method returns true.
        /// On 6 and later, apps targeting 6 or newer use the runtime check, while older targets go
        /// through PermissionChecker.
        /// </summary>
        public bool SelfPermissionGranted(string permission)
        {
            bool result = true;

            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                if (ApplicationInfo.TargetSdkVersion >= BuildVersionCodes.M)
                {
                    result = CheckSelfPermission(permission) == Permission.Granted;
                }
                else
                {
                    result = PermissionChecker.CheckSelfPermission(this, permission) == PermissionChecker.PermissionGranted;
                }
            }

            return result;
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        #endregion

        #region Methods onBackPressed

        public override void OnBackPressed()
        {
            // An open drawer takes the press: it is closed and nothing else happens.
            if (DrawerLayout != null && DrawerLayout.IsDrawerOpen(GravityCompat.Start))
            {
                DrawerLayout.CloseDrawers();
                return;
            }
            if (ExistBackPressed())
            {
                var fragmentManager = SupportFragmentManager;
                // Pops one fragment while the back stack has entries. Only an empty stack falls
                // through to the base Back behaviour.
                if (fragmentManager.BackStackEntryCount > 0)
                {
                    fragmentManager.PopBackStack();
                }
                else
                {
                    base.OnBackPressed();
                }
            }
        }

        private bool ExistBackPressed()
        {
            // True when no hook is set or when the hook returns true.
            return OnBackPressedAction == null || OnBackPressedAction();
        }

        #endregion

       
    }
}
