/*
 * Unseen and unread notification counts, both stored as long.
 */
namespace Cylera.Notifications.Model;

public class CustomerNotificationCountResponse
{
    public long UnSeen { get; set; }
    public long UnRead { get; set; }
}
