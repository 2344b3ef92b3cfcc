/*
 * Base activity for MvvmCross views. It logs creation, hides the title bar, and keeps the view
 * model typed as JalvaVan's BaseViewModel. It also offers helpers to hide the soft keyboard and to
 * test whether a touch falls inside a view. Back presses do nothing unless a subclass overrides
 * OnBackPressed.
 */
using System;
using Android.OS;
using Android.Util;
using Android.Views;
using AndroidX;
using AndroidX.Core.App;
using AndroidX.AppCompat.Widget;
using Android.Views.InputMethods;
using MvvmCrossLib.Droid.Views.Fragments;
using JalvaVan.ViewModels;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;
using JalvaVan.Droid.Services;
using Android;

namespace JalvaVan.Droid.Views
{
    public class BaseView<T> : MvxActivity<T> where T : class,IMvxViewModel
    {
        protected string Tag = "The Travel Begins";

        /// <summary>
        /// Stays null when the view model is not a BaseViewModel, because the "as" cast fails
        /// without throwing.
        /// </summary>
        JalvaVan.ViewModels.BaseViewModel _viewModel;

        protected override void OnCreate(Bundle bundle)
        {
            Log.Debug(Tag, "_____ OnCreate " + GetType().Name);
            base.OnCreate(bundle);
            RequestWindowFeature(WindowFeatures.NoTitle);

            if (ViewModel != null)
            {
                _viewModel = ViewModel as JalvaVan.ViewModels.BaseViewModel;
            }
        }

        protected override void OnRestart()
        {
            base.OnRestart();
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutInt("SavedInstance", 1);
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
        }

        public override void OnRestoreInstanceState(Bundle savedInstanceState, PersistableBundle persistentState)
        {
            base.OnRestoreInstanceState(savedInstanceState, persistentState);
        }

        protected void HideSoftKeyboard()
        {
            // Does nothing when the input method service cannot be obtained or when no view has
            // focus.
            if (!(GetSystemService(InputMethodService) is InputMethodManager inputMethod))
            {
                return;
            }

            var focus = CurrentFocus;
            if (focus != null)
            {
                inputMethod.HideSoftInputFromWindow(focus.WindowToken, 0);
            }
        }

        /// <summary>
        /// Compares the touch's raw screen position with the view's window position and measured
        /// size, and a touch on the edges does not count. For example, a 100x50 view at (10, 20)
        /// accepts x from 11 to 109 and y from 21 to 69.
        /// </summary>
        protected static bool CheckIfViewIsTouched(View view, MotionEvent ev)
        {
            if (view == null)
            {
                return false;
            }
            int[] location = new int[2];
            view.GetLocationInWindow(location);
            int viewWidth = view.MeasuredWidth;
            int viewHeight = view.MeasuredHeight;
            int x = location[0];
            int x1 = x + viewWidth;
            int y = location[1];
            int y1 = y + viewHeight;
            int touchX = (int)Math.Round(ev.RawX);
            int touchY = (int)Math.Round(ev.RawY);
            return touchX > x && touchX < x1 && touchY > y && touchY < y1;
        }

        /// <summary>
        /// Left empty, so Back does nothing in any view that does not override it.
        /// </summary>
        public override void OnBackPressed()
        {
        }
    }
}
