/*
 * String helpers for display: HTML encoding, a test for ASCII digits, UTF-8 Base64 encoding, and
 * turning a minute count into localized day, hour and minute text. The three short unit names are
 * read from localized resources on every access, and GetFormatDuration appends them to the numbers
 * it computes.
 */
using System;
using System.Net;
using System.Text;
using JalvaVan.Resources.Language;

namespace JalvaVan.Extensions
{
    public static class StringExtensions
    {
        public static string TextShortNameHour
            => AppResource.ResultViewDurationShortNameHours;

        public static string TextShortNameMinute
            => AppResource.ResultViewDurationShortNameMinutes;

        public static string TextShortNameDay
            => AppResource.ResultViewDurationShortNameDays;

        public static string Escape(this string source)
            => WebUtility.HtmlEncode(source);

        /// <summary>
        /// Accepts only the characters '0' through '9', so signs, spaces and other digit scripts
        /// fail; an empty string returns true, and null throws when enumerated.
        /// </summary>
        public static bool IsDigit(this string source)
        {
            foreach (var ch in source)
            {
                if (ch < '0' || ch > '9')
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Not an extension method; it encodes the UTF-8 bytes of the text, so each non-ASCII
        /// character takes several bytes before encoding.
        /// </summary>
        public static string Base64Encode(string plainText)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText));
        }

        /// <summary>
        /// Null or empty input returns an empty string; any other text goes through int.Parse,
        /// which throws on non-numbers. Example: "1565" holds 1 day of 1440, leaving 125, which is
        /// 2 hours and 5 minutes, giving the day, hour and minute parts in that order; "45" takes
        /// the early return as minutes only.
        /// </summary>
        public static string GetFormatDuration(this string duration)
        {
            int oneDayTime = 1440;
            string durationFormat = "";
            if (!string.IsNullOrEmpty(duration))
            {

                int durationInt = int.Parse(duration);
                if (durationInt < 60)
                {
                    return string.Format("{0}{1}", durationInt, TextShortNameMinute);
                }

                int countDay = durationInt / oneDayTime;
                if (countDay >= 1)
                {
                    durationFormat = string.Format("{0}{1} ", countDay, TextShortNameDay);
                    durationInt -= countDay * oneDayTime;
                }

                int countHour = durationInt / 60;
                // The hour part is written whenever the under-60 branch was skipped, even when it
                // is zero, so 1440 yields one day and zero hours; leftover minutes of zero are
                // dropped, so 60 yields one hour alone.
                durationFormat += string.Format("{0}{1}", countHour, TextShortNameHour);
                int countMinute = durationInt - countHour * 60;
                if (countMinute > 0)
                {
                    durationFormat += " " + string.Format("{0}{1}", countMinute, TextShortNameMinute);
                }
            }

            return durationFormat;
        }


    }
}
