/*
 * Static helpers for converting between DateTime, epoch-based timestamps, time-of-day strings and
 * hour/second values. The timestamp methods count from 1970-01-01. The Android date-picker
 * variants also shift the result by today's local UTC offset. Parsing uses ParseExact with the
 * invariant culture when a format is given, and culture-sensitive DateTime.Parse otherwise. The
 * range checks and ParseRangeDateTime are built on those parsers.
 */
using System;
using System.Globalization;
using MvvmCrossLib.Helper.Logs;

// ReSharper disable InconsistentNaming

namespace JalvaVan.Helpers
{
    public static class DateTimeHelper
    {
        public static int DateToTimestamp(DateTime date)
        {
            // DateTime subtraction ignores Kind, so the count runs from local wall-clock midnight
            // of 1970-01-01, not from the UTC epoch unless the device is set to UTC. An int holds
            // the result only up to early 2038; DateToTimestampSecconds returns the same count as
            // Int64.
            DateTime startDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
            return (int)(date - startDate).TotalSeconds;
        }

        public static Int64 DateToTimestampMillis(DateTime date)
        {
            DateTime startDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
            return (Int64)(date - startDate).TotalMilliseconds;
        }

        public static Int64 DateToTimestampSecconds(DateTime date)
        {
            DateTime startDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
            return (Int64)(date - startDate).TotalSeconds;
        }

        /// <summary>
        /// Takes the date's midnight as UTC, then subtracts the signed local offset, giving the UTC
        /// instant of local midnight. Example: for UTC+2 the offset is 7,200,000 ms and is
        /// subtracted; for UTC−5 the offset is −18,000,000 ms and 18,000,000 ms is added. The
        /// offset is taken for today, not for the given date.
        /// </summary>
        public static Int64 DateToTimestampMillisForAndroidDatePickerDialog(DateTime date)
        {
            DateTime startDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            TimeSpan addTime = new TimeSpan(0, 0, 0);
            TimeSpan timestamp = date.Date + addTime - startDate;
            double timeMilliseconds = timestamp.TotalMilliseconds;

            double offset = OffsetFromUtc();
            if (offset < 0)
            {
                timeMilliseconds += (Int64)Math.Abs(offset);
            }
            else
            {
                timeMilliseconds -= (Int64)Math.Abs(offset);
            }
            return (Int64)timeMilliseconds;
        }

        /// <summary>
        /// Same conversion, but at 23:59:59 so that the whole selected day falls inside the bound.
        /// </summary>
        public static Int64 DateToTimestampMillisForAndroidDatePickerDialogMaxDate(DateTime date)
        {
            DateTime startDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            TimeSpan addTime = new TimeSpan(23, 59, 59);
            TimeSpan timestamp = date.Date + addTime - startDate;
            double timeMilliseconds = timestamp.TotalMilliseconds;

            double offset = OffsetFromUtc();
            if (offset < 0)
            {
                timeMilliseconds += (Int64)Math.Abs(offset);
            }
            else
            {
                timeMilliseconds -= (Int64)Math.Abs(offset);
            }
            return (Int64)timeMilliseconds;
        }

        /// <summary>
        /// Returns the local UTC offset at today's midnight in milliseconds; for example, UTC−5
        /// gives −18,000,000.
        /// </summary>
        private static double OffsetFromUtc()
        {
            DateTime converterTime = DateTime.Now;
            TimeSpan addTime = new TimeSpan(0, 0, 0);
            DateTime newDate = converterTime.Date + addTime;

            TimeSpan offset = TimeZoneInfo.Local.GetUtcOffset(newDate);
            return offset.TotalMilliseconds;
        }

        /// <summary>
        /// Returns today's date at midnight, not the current time of day.
        /// </summary>
        public static DateTime Now()
        {
            return DateTime.Today;
        }

        public static TimeSpan TimeOfDayFromString(string dateTime, string formatTime = "")
        {
            if(!string.IsNullOrEmpty(formatTime))
            {
                return DateTime.ParseExact(dateTime, formatTime, CultureInfo.InvariantCulture).TimeOfDay;
            }
            return DateTime.Parse(dateTime).TimeOfDay;
        }

        /// <summary>
        /// ParseExact uses the invariant culture; the fallback Parse uses the current culture. Both
        /// throw on input that does not match.
        /// </summary>
        public static DateTime DateTimeFromString(string dateTime, string formatTime = "")
        {
            if (!string.IsNullOrEmpty(formatTime))
            {
                return DateTime.ParseExact(dateTime, formatTime, CultureInfo.InvariantCulture);
            }
            return DateTime.Parse(dateTime);
        }

        public static TimeSpan TimeSpanFromString(string time, string formatTime = "")
        {
            return DateTimeFromString(time, formatTime).TimeOfDay;
        }

        /// <summary>
        /// Only the time-of-day part of each bound is used; their dates are discarded.
        /// </summary>
        public static bool IsInTimeRange(string dateTime, DateTime timeRangeFrom, DateTime timeRangeTo)
        {
            TimeSpan timeStart = timeRangeFrom.TimeOfDay;
            TimeSpan timeEnd = timeRangeTo.TimeOfDay;
            return DateTimeHelper.IsInTimeRange(dateTime, timeStart, timeEnd);
        }

        public static bool IsInTimeRange(string dateTime, TimeSpan timeStart, TimeSpan timeEnd)
        {
            TimeSpan date = DateTimeHelper.DateTimeFromString(dateTime).TimeOfDay;
            // When start is later than end, the range crosses midnight. For 22:00–06:00, 23:30 and
            // 05:00 both match while 12:00 does not. Both ends are inclusive.
            if (timeStart <= timeEnd)
            {
                return date >= timeStart && date <= timeEnd;
            }
            else
            {
                return date >= timeStart || date <= timeEnd;
            }
        }

        /// <summary>
        /// Converts a 12-hour time to 24-hour form; for example, "07:30 PM" becomes 19:30 and then
        /// "19:30".
        /// </summary>
        public static string ParseRangeDateTime(string time)
        {
            TimeSpan timefrom = DateTimeFromString(time, Constants.CURRENT_TIME_FORMAT).TimeOfDay;
            return timefrom.ToString(Constants.SERVICES_TIME_FORMAT);
        }

        public static string ParseRangeDateTime(string timeFrom, string timeTo, string dateFormat)
        {
            TimeSpan timeStartFrom = DateTimeFromString(timeFrom, Constants.CURRENT_TIME_FORMAT).TimeOfDay;
            string timeStartString = timeStartFrom.ToString(dateFormat);
            TimeSpan timeEndTo = DateTimeFromString(timeTo, Constants.CURRENT_TIME_FORMAT).TimeOfDay;
            string timeEndString = timeEndTo.ToString(dateFormat);
            // Joins both times and strips any colons. With format "hh\:mm", the inputs "07:30 AM"
            // and "09:15 PM" yield "07302115".
            return (timeStartString + timeEndString).Replace(":", string.Empty);
        }

        public static string HoursFromSeconds(string second)
        {
            try
            {
                float hours = HoursFromSeconds(int.Parse(second));
                return hours.ToString();
            }
            catch (Exception e)
            {
                Logs.LogEx(e, "DateTimeHelper SecondToHour is failed", false);
            }

            // Reached only after a parse failure. The "#.##" format renders zero as an empty
            // string.
            return 0.ToString("#.##");
        }

        public static float HoursFromSeconds(int second)
        {
            // Float division avoids integer truncation; 5400 seconds gives 1.5.
            return second / 3600f;
        }

        public static string SecondsFromHours(string hours)
        {
            try
            {
                // float.Parse follows the current culture, so "1.5" and "1,5" parse differently
                // depending on the device locale. "1.5" hours becomes 5400.
                float second = SecondsFromHours(float.Parse(hours));
                return second.ToString();
            }
            catch (Exception e)
            {
                Logs.LogEx(e, "DateTimeHelper HourToSecond is failed", false);
            }

            return 0.ToString("#.##");
        }

        public static float SecondsFromHours(float hours)
        {
            return hours * 60f * 60f;
        }
    }
}
