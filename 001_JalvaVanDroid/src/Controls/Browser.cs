/*
 * Opens a URL in whichever app handles it, by starting an ACTION_VIEW intent from the activity
 * that ManagerActivity currently tracks.
 */
using Android.Content;
using Android.Net;
using MvvmCrossLib.Droid.Views.Activities;
using JalvaVan.Controls;

namespace JalvaVan.Droid.Controls
{
    public class Browser : IBrowser
    {
        public void OpenUrl(string url)
        {
            var activity = ManagerActivity.CurrentActivity;

            var intent = new Intent(Intent.ActionView);
            intent.SetData(Uri.Parse(url));
            activity.StartActivity(intent);
        }
    }
}
