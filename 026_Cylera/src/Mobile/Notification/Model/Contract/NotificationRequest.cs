/*
 * Paging parameters handed to the service's GetNotificaitonsAsync; FromId is nullable, so it may
 * be left out.
 */
namespace Cylera.Mobile.Notification.Model.Contract;

using System;

public class NotificationRequest
{
    public int Offset { get; set; }

    public int Limit { get; set; }

    public Guid? FromId { get; set; }
}
