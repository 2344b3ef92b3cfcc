namespace JalvaVan.Models.DateFormat
{
    /// <summary>
    /// A short date format and the very short format that goes with it.
    /// </summary>
    public class DateFormatItem
    {
        public string ShortDateFormat { get; set; }
        public string VeryShortDateFormat { get; set; }
    }
}
