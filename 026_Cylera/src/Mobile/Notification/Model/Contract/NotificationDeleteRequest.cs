/*
 * Carries the optional id of the single notification activity to delete.
 */
namespace Cylera.Mobile.Notification.Model.Contract;

using System;

public class NotificationDeleteRequest
{
    public Guid? NotificationActivityId { get; set; }
}
