/*
 * Static Android view helpers: finding the AppCompat activity behind a view's context, hiding the
 * soft keyboard, resolving resource identifiers by name, and classifying a device as a tablet from
 * its physical screen diagonal.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using AndroidX.AppCompat.App;
using MvvmCrossLib.Helper.Logs;
using System;

namespace JalvaVan.Droid.Helpers
{
    public class Utils
    {
        public static AppCompatActivity GetActivity(View view)
        {
            var context = view.Context;

            // A view's context may be wrapped, for example by a themed wrapper, so the loop
            // unwraps BaseContext until it meets an AppCompatActivity; null means none was found
            // in the chain.
            while (context is ContextWrapper)
            {
                if (context is AppCompatActivity)
                {
                    return (AppCompatActivity)context;
                }

                context = ((ContextWrapper)context).BaseContext;
            }

            return null;
        }

        public static void HideKeyboard(Activity activity)
        {
            var inputMethodManager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
            if (activity.CurrentFocus != null)
            {
                inputMethodManager.HideSoftInputFromWindow(activity.CurrentFocus.WindowToken, HideSoftInputFlags.ImplicitOnly);
                activity.CurrentFocus.ClearFocus();
            }
            else
            {
                // With no focused view there is no window token to hide the keyboard from, so its
                // state is toggled instead.
                inputMethodManager.ToggleSoftInput(ShowFlags.Implicit, HideSoftInputFlags.None);
            }
        }

        public static int GetResourceId(Context context, string pVariableName, string pResourcename = "id", string pPackageName = "JalvaVan.Droid")
        {
            try
            {
                // Looks up the name in the context's own package; GetIdentifier yields 0 when no
                // resource matches, so -1 only signals an exception.
                return context.Resources.GetIdentifier(pVariableName, pResourcename, context.PackageName);
            }
            catch (Exception e)
            {
                Logs.LogEx(e, "Utils GetResourceId is failed");
                return -1;
            }
        }

        public static bool IsTablet(Context context)
        {
            Display display = ((Activity)context).WindowManager.DefaultDisplay;

            DisplayMetrics displayMatrix = new DisplayMetrics();
            display.GetMetrics(displayMatrix);
            // The context must be an Activity because of the cast above. Example: 1080×1920 px at
            // 480 dpi gives 2.25 × 4 inches, a diagonal of about 4.59, which is below 7 and so not
            // a tablet.
            double yInches = (double)displayMatrix.HeightPixels / (int)displayMatrix.DensityDpi;
            double xInches = (double)displayMatrix.WidthPixels / (int)displayMatrix.DensityDpi;

            double diagonal = Math.Sqrt(Math.Pow(xInches, 2) + Math.Pow(yInches, 2));
            if (diagonal < 7)
            {
                return false;
            }
            return true;
        }
    }
}
