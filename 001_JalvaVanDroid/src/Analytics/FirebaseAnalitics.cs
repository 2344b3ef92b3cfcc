/*
 * Sends an analytics event to Firebase. Each parameter value is turned into a string with
 * ToString, stored in a Bundle under its key, and logged under the event name.
 */
using System.Collections.Generic;
using JalvaVan.Analytics;

using Firebase.Analytics;
using Android.OS;
using MvvmCrossLib.Droid.Views.Activities;

namespace JalvaVan.Droid.Analytics
{
    public class FirebaseAnalitics : IFirebaseAnalitics
    {
        public void Send(string name, Dictionary<string, object> parameters)
        {
            var bundle = new Bundle();
            foreach (var pair in parameters)
            {
                // Every value is stored as a string, so numbers reach Firebase as text. A null
                // value throws here, before anything is logged.
                bundle.PutString(pair.Key, pair.Value.ToString());
            }

            // The Firebase instance is looked up on every call, from whatever
            // ManagerActivity.CurrentActivity is at that moment.
            FirebaseAnalytics firebaseAnalytics = Firebase.Analytics.FirebaseAnalytics.GetInstance(ManagerActivity.CurrentActivity);
            firebaseAnalytics.LogEvent(name, bundle);
        }
    }
}
