namespace JalvaVan.Helpers
{
    /// <summary>
    /// A daily time range in "h:mm tt" form; it may run over midnight.
    /// </summary>
    public class TimeRange
    {
        public string StartTime { get; set; }
        public string EndTime { get; set; }
    }
}
