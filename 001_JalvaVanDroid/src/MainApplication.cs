/*
 * Android application class that hands start-up to MvvmCross with Setup and App. After the base
 * start-up, it configures the SQLite database file JalvaVan.db3.
 */
using System;
using Android.App;
using Android.Runtime;
using Android.Widget;
using Firebase;
using MvvmCross.Platforms.Android.Views;
using MvvmCrossLib.DataBase;
using MvvmCrossLib.Droid.DataBase;
using MvvmCrossLib.Helper;
using MvvmCrossLib.Net.Cache;
using JalvaVan.Droid.PushNotifications;
using JalvaVan.Helpers;

namespace JalvaVan.Droid
{
    [ApplicationAttribute]
    public class MainApplication : MvxAndroidApplication<Setup, App>
    {
        public MainApplication()
        {
        }
        /// <summary>
        /// Xamarin calls this constructor when it wraps an existing Java object, and it only passes
        /// the handle on to the base class.
        /// </summary>
        public MainApplication(IntPtr javaReferencem, JniHandleOwnership transfer) : base(javaReferencem, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();

            // Runs after base.OnCreate, so MvvmCross's application start-up has already happened
            // when the database is configured.
            ConfigDatabase();
        }

        void ConfigDatabase()
        {
            SQLiteDbConnection.SQLiteConfig("JalvaVan.db3", "");
        }
    }
}
