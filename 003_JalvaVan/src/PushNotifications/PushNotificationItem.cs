using System.Collections.Generic;

namespace JalvaVan.PushNotifications
{
    /// <summary>
    /// A local notification: shown after Delay seconds, repeated if IsRepeat; RequestID names it
    /// for deletion, Buttons maps action ids to their titles.
    /// </summary>
    public class PushNotificationItem
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public int Delay { get; set; }
        public bool IsRepeat { get; set; }
        public string RequestID { get; set; }
        public Dictionary<string, string> Buttons { get; set; } = new Dictionary<string, string>();
    }
}
