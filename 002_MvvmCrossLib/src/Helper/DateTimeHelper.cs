/*
 * Returns the current time as milliseconds since the Unix epoch (1970-01-01 UTC), as a double that
 * can carry a fractional part.
 */
using System;

namespace MvvmCrossLib.Helper
{
    public static class DateTimeHelper
    {
        public static double NowMillis()
        {
            return DateTime.Now.ToUniversalTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }
    }
}
