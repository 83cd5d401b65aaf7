/*
 * Handler signature for dispatched notifications, receiving one Notification.
 */
namespace UniEventDispatcher
{
    public delegate void OnNotification(Notification notific);
}
