// Stand-in for Android's android.widget DatePicker (the picked date kept as data) and TimePicker
// (Mono.Android).
using System;
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : this(context, null) { }

        public DatePicker(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var today = DateTime.Today;
            (Year, Month, DayOfMonth) = (today.Year, today.Month - 1, today.Day);
        }

        public int Year { get; private set; }
        /// <summary>0-based, as on Android.</summary>
        public int Month { get; private set; }
        public int DayOfMonth { get; private set; }
        /// <summary>Milliseconds since 1970 (UTC).</summary>
        public long MinDate { get; set; } = long.MinValue;
        /// <summary>
        /// Unlike Android's picker, which spans 1900 to 2100 by default and moves the shown date
        /// when a new bound passes it, these bounds start unlimited and setting them leaves the
        /// date as it is.
        /// </summary>
        public long MaxDate { get; set; } = long.MaxValue;

        /// <summary>Sets the date, kept within MinDate..MaxDate as Android keeps it.</summary>
        public void UpdateDate(int year, int month, int dayOfMonth)
        {
            var date = new DateTime(year, 1, 1).AddMonths(month).AddDays(dayOfMonth - 1);
            long ms = new DateTimeOffset(date).ToUnixTimeMilliseconds();
            if (ms < MinDate)
                date = DateTimeOffset.FromUnixTimeMilliseconds(MinDate).LocalDateTime.Date;
            else if (ms > MaxDate)
                date = DateTimeOffset.FromUnixTimeMilliseconds(MaxDate).LocalDateTime.Date;
            (Year, Month, DayOfMonth) = (date.Year, date.Month - 1, date.Day);
        }
    }

    public class TimePicker : FrameLayout
    {
        public TimePicker(Context context) : base(context) { }
    }
}
