/*
 * One notification with its type, payload, sender, optional time, activity id, read and seen
 * flags, and a fallback description.
 */
namespace Cylera.Notifications.Model;

using System;
using Enums;

public class CustomerNotificationResponse
{
    public Guid Id { get; set; }

    public NotificationType Type { get; set; }

    /// <summary>
    /// Typed as the member-less base, so its fields are readable only after casting to a concrete
    /// payload class.
    /// </summary>
    public CustomerNotificationBase Data { get; set; }

    public string SentBy { get; set; }

    public DateTime? Time { get; set; }

    public string ActivityId { get; set; }

    public bool IsRead { get; set; }

    public bool IsSeen { get; set; }

    public string DefaultDescription { get; set; }
}
