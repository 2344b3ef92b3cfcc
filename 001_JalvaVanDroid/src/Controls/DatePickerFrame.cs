/*
 * Shows an Android date picker dialog for a DateTextField and writes the chosen day back to that
 * field. The caller must set Control, Date, MinDate and MaxDate before showing the fragment.
 */
using System;
using System.Globalization;
using Android.App;
using Android.OS;
using Android.Widget;
using MvvmCross;
using MvvmCross.Platforms.Android.Views.Fragments;
using JalvaVan.Helpers;

namespace JalvaVan.Droid.Controls
{
    public class DatePickerFrame : MvxDialogFragment, DatePickerDialog.IOnDateSetListener
    {
        #region Properties
        public DateTextField Control { get; set; }

        public DateTime Date { get; set; }
        public DateTime MinDate { get; set; }
        public DateTime MaxDate { get; set; }
        #endregion

        #region Events
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Android months are zero-based, so a March date opens the dialog at month 2. The
            // bounds are passed to the picker as Unix milliseconds.
            var dialog = new DatePickerDialog(Activity, this, Date.Year, Date.Month - 1, Date.Day);
            dialog.DatePicker.MinDate = new DateTimeOffset(MinDate).ToUnixTimeMilliseconds();
            dialog.DatePicker.MaxDate = new DateTimeOffset(MaxDate).ToUnixTimeMilliseconds();

            return dialog;
        }

        public void OnDateSet(DatePicker view, int year, int month, int dayOfMonth)
        {
            // Converts the picker's zero-based month back, so 0 becomes January. Setting
            // Control.Date then reformats the field's text and notifies its listeners.
            month++;
            var formatedDate = new DateTime(year, month, dayOfMonth);
            Date = formatedDate;
            Control.Date = Date;
        }
        #endregion

        private CultureInfo GetCurrentCultureInfo()
        {
            return Mvx.IoCProvider.Resolve<ICultureInfo>().GetCurrentCultureInfoByLanguageCode(Settings.Language);
        }
    }
}
