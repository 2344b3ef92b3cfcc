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

        public static UUID FromString(string name) => new UUID(Guid.Parse(name));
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
        public override string ToString() => Local.ToString("ddd MMM dd HH:mm:ss yyyy", CultureInfo.InvariantCulture);
    }

    public class TimeZone : Java.Lang.Object
    {
        TimeZone(TimeZoneInfo zone) => ID = zone.Id;
        public static TimeZone Default => new TimeZone(TimeZoneInfo.Local);
        public string ID { get; }
    }
}
