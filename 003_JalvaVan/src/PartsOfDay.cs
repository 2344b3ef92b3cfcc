/// <summary>
/// Labels for parts of the day, including early and late variants of morning, afternoon and
/// evening.
/// </summary>
public enum PartsOfDay
{
    Morning,
    EarlyMorning,
    LateMorning,
    Afternoon,
    EarlyAfternoon,
    LateAfternoon,
    Evening,
    EarlyEvening,
    Night
}
