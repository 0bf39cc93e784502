/*
 * Event arguments carrying the count snapshot raised by UnSeenNotificationsCountRefreshed.
 */
namespace Cylera.Mobile.Notification.Model.Service;

using System;
using Cylera.Notifications.Model;

public class SeenNotificationsEventArgs : EventArgs
{
    /// <summary>
    /// The setter is protected, so only the constructor or a subclass can assign it.
    /// </summary>
    public CustomerNotificationCountResponse Count { get; protected set; }

    public SeenNotificationsEventArgs(CustomerNotificationCountResponse count)
    {
        Count = count;
    }
}
