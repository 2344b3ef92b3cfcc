// Stand-in for Mono.Android's java.util Locale, UUID, Date and TimeZone, over .NET's own types.
using System;
using System.Globalization;

namespace Java.Util
{
    public sealed class Locale : Java.Lang.Object
    {
        readonly CultureInfo culture;

        Locale(CultureInfo culture) => this.culture = culture;

        public static Locale Us { get; } = new Locale(CultureInfo.GetCultureInfo("en-US"));
        public static Locale Default => new Locale(CultureInfo.CurrentCulture.Name == "" ? CultureInfo.GetCultureInfo("en-US") : CultureInfo.CurrentCulture);

        public string Language => culture.TwoLetterISOLanguageName;
        public string Country => culture.Name.Contains('-') ? culture.Name.Substring(culture.Name.LastIndexOf('-') + 1) : "";
        public override string ToString() => culture.Name.Replace('-', '_');
    }

    public sealed class UUID : Java.Lang.Object
    {
        readonly Guid guid;

        UUID(Guid guid) => this.guid = guid;

        /// <summary>Parsed as Android does: five dash-separated hex fields of any length, so
        /// "000011101-0000-1000-8000-00805F9B34FB" is 00011101-0000-1000-8000-00805f9b34fb.</summary>
        public static UUID FromString(string name)
        {
            var f = Array.ConvertAll(name.Split('-'), s => Convert.ToInt64(s, 16));
            if (f.Length != 5)
                throw new Java.Lang.IllegalArgumentException("Invalid UUID: " + name);
            return new UUID(Guid.Parse(((f[0] << 32) | (f[1] << 16) | f[2]).ToString("x16") + ((f[3] << 48) | f[4]).ToString("x16")));
        }
        public override string ToString() => guid.ToString();
        public override bool Equals(object obj) => obj is UUID u && u.guid == guid;
        public override int GetHashCode() => guid.GetHashCode();
    }

    public class Date : Java.Lang.Object
    {
        public Date() : this(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()) { }
        public Date(long date) => Time = date;

        /// <summary>Milliseconds since 1970 (UTC).</summary>
        public long Time { get; set; }
        internal DateTime Local => DateTimeOffset.FromUnixTimeMilliseconds(Time).LocalDateTime;
        /// <summary>
        /// Leaves out the time zone that java.util.Date.toString puts before the year.
        /// </summary>
        public override string ToString() => Local.ToString("ddd MMM dd HH:mm:ss yyyy", CultureInfo.InvariantCulture);
    }

    public class TimeZone : Java.Lang.Object
    {
        /// <summary>
        /// The ID is whatever .NET reports for the local zone, which on Windows is a Windows zone
        /// name rather than the IANA name Java gives.
        /// </summary>
        TimeZone(TimeZoneInfo zone) => ID = zone.Id;
        public static TimeZone Default => new TimeZone(TimeZoneInfo.Local);
        public string ID { get; }
    }
}
