/*
 * Creates a push notification from an item, or removes one by request id.
 */
namespace JalvaVan.PushNotifications
{
    public interface IPushNotification
    {
        void Create(PushNotificationItem item);

        void Delete(string requestID);
    }
}
