/*
 * Reminder frequencies for repeated searches: twice a day, daily or weekly.
 */
namespace JalvaVan.Models.BaseSearchObject
{
    public enum RemindTwiceType
    {
        TWICE_A_DAY,
        DAILY,
        WEEKLY
    }
}
